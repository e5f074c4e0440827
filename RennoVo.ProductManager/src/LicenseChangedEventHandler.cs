namespace RennoVo.ProductManager
{
    public delegate void LicenseChangedEventHandler(object sender, LicenseChangedEventArgs e);
}
