using System.ComponentModel;

namespace RennoVo.Global.Types
{
    public delegate void DownloadFileCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
}
