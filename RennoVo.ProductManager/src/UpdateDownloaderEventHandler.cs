namespace RennoVo.ProductManager
{
    public delegate void UpdateDownloaderEventHandler(object sender, UpdateDownloaderEventArgs e);
}
