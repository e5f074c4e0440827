using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace RennoVo
{
    /// <summary>
    /// The server's web address as the profile dialog builds it from scheme, host and port, and
    /// the check that a RennoVo server answers there.
    /// </summary>
    public static class HTTPServerResource
    {
        /// <summary>
        /// Builds the address from "scheme://host[/path]" and a port; null when the text is no
        /// absolute address with a host.
        /// </summary>
        public static Uri BuildHttpUrl(string _url, int _port)
        {
            Uri uri;
            if (string.IsNullOrEmpty(_url) || !Uri.TryCreate(_url.Trim(), UriKind.Absolute, out uri) || uri.Host.Length == 0)
                return null;
            UriBuilder builder = new UriBuilder(uri);
            builder.Port = _port;
            return builder.Uri;
        }

        /// <summary>
        /// Posts a script test to the server script under _uri (Server.GetServerResponseURI), with
        /// the HTTP credentials when a username is given, and reads the server version from the
        /// answer. True when a RennoVo server answered; otherwise _errorMessage tells why.
        /// </summary>
        public static bool TestConnection(Uri _uri, string _username, string _password, out string _errorMessage)
        {
            Server server = new Server();
            server.HTTPUri = _uri;
            Uri responseUri = server.GetServerResponseURI();
            if (responseUri != null)
            {
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        if (!string.IsNullOrEmpty(_username))
                            client.Credentials = new NetworkCredential(_username, _password);
                        NameValueCollection values = new ServerPostConnection(string.Empty, string.Empty, ServerAction.ScriptTest).GetPostValues();
                        byte[] answer = client.UploadValues(responseUri, "POST", values != null ? values : new NameValueCollection());
                        ServerResponse response = new ServerResponse(Encoding.UTF8.GetString(answer), null);
                        if (response.GetServerVersion() == ExtractionResult.Successful)
                        {
                            _errorMessage = "";
                            return true;
                        }
                    }
                }
                catch (WebException ex)
                {
                    _errorMessage = ex.Message;
                    return false;
                }
                catch
                {
                    // An answer without a version is no RennoVo server.
                }
            }
            _errorMessage = GlobalResources.Language.GetString("no_rennovo_server_detected_continue_anyway");
            return false;
        }
    }
}
