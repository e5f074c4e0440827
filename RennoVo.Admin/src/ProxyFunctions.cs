using System.Net;

namespace RennoVo
{
    /// <summary>
    /// Applies a profile's HTTP proxy settings to the program's web requests.
    /// </summary>
    public static class ProxyFunctions
    {
        public static void SetGlobalProxySettings(Server _server)
        {
            if (!_server.HTTPProxyUsage)
            {
                WebRequest.DefaultWebProxy = null;
                return;
            }
            if (_server.HTTPUseStandardProxy)
            {
                WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
                return;
            }
            WebProxy proxy = new WebProxy(_server.HTTPProxyUrl, _server.HTTPProxyPort);
            proxy.BypassProxyOnLocal = _server.HTTPProxyBypassLocal;
            if (_server.HTTPProxyAuthentication)
                proxy.Credentials = new NetworkCredential(_server.HTTPProxyUsername, _server.HTTPProxyPassword);
            WebRequest.DefaultWebProxy = proxy;
        }
    }
}
