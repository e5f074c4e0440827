namespace RennoVo
{
    /// <summary>
    /// How the web application reaches the server: the order of the wizard's protocol list.
    /// </summary>
    public enum FileTransferType { FTP, FTPS, SFTP }
}
