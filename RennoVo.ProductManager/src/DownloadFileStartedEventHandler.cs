namespace RennoVo.Global.Types
{
    /// <summary>
    /// Raised once a download list starts, with the sum of its items' FileSize.
    /// </summary>
    public delegate void DownloadFileStartedEventHandler(int _TotalSize);
}
