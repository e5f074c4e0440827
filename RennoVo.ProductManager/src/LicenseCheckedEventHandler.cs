namespace RennoVo.ProductManager
{
    public delegate void LicenseCheckedEventHandler(object sender, LicenseCheckedEventArgs e);
}
