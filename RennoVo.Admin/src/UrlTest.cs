using System;
using System.Text;

namespace RennoVo
{
    /// <summary>
    /// Tests an address for the server's script: the server answers its ScriptTest there.
    /// </summary>
    public class UrlTest : BaseForm
    {
        private readonly System.Windows.Forms.Label m_Result = new System.Windows.Forms.Label();

        public UrlTest(Server _server, string _url, string _username)
        {
            HTTPUrl = _server.HTTPUri;
            m_Result.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(m_Result);
            Shown += delegate { Test(_url); };
        }

        public bool Validated { get; private set; }

        /// <summary>
        /// The address tested; the profile may take it over.
        /// </summary>
        public Uri HTTPUrl { get; private set; }

        private void Test(string _url)
        {
            try
            {
                Server server = new Server();
                server.HTTPUri = new Uri(_url.Contains("://") ? _url : Uri.UriSchemeHttp + "://" + _url);
                ServerResponseUser response = new ServerResponseUser(Encoding.UTF8.GetString(Protocol.CreateConnector().UploadValues(server.GetServerResponseURI(), new ServerPostConnection(string.Empty, string.Empty, ServerAction.ScriptTest).GetPostValues())), null);
                response.GetResponseCode();
                Validated = response.Result == ExtractionResult.Successful && response.ResponseCode == ServerResponseUser.LogonResponseSucceeded;
                HTTPUrl = server.HTTPUri;
            }
            catch (Exception ex)
            {
                m_Result.Text = ex.Message;
                return;
            }
            m_Result.Text = Validated.ToString();
        }
    }
}
