using System.Collections.Generic;
using System.IO;

namespace RennoVo
{
    /// <summary>
    /// The link generator: the code that puts a server's chat links and images on a website,
    /// from the images the wizard downloaded.
    /// </summary>
    public class LinkCenter : BaseForm
    {
        private readonly Queue<FileInfo> m_Images;
        private readonly Server m_Server;
        private readonly Authentication m_Authentication;

        public LinkCenter(Queue<FileInfo> _images, Server _server, Authentication _authentication)
        {
            m_Images = _images;
            m_Server = _server;
            m_Authentication = _authentication;
            Text = _server.Id;
        }
    }
}
