namespace RennoVo.ProductManager
{
    public delegate void UpdateSearcherEventHandler(object sender, UpdateSearcherEventArgs e);
}
