using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace ZALVATRA.Web
{
    /// <summary>
    /// Base for HTTP requests run on a background thread, with optional POST data.
    /// </summary>
    public abstract class AbstractWeb
    {

        protected WebConnectionArgs m_Arguments;
        protected Thread m_BackgroundWorker;
        /// <summary>
        /// Cooperative stop flag, set by Abort and checked by the worker.
        /// </summary>
        protected bool m_Abort;
        protected bool m_Running;
        protected Uri m_Url;
        protected NameValueCollection m_PostData;
        
        /// <summary>
        /// Static, so the default proxy is configured once and shared by all instances.
        /// </summary>
        protected static bool m_DefaultProxySet;

        protected AbstractWeb()
        {
        }
        protected AbstractWeb(Uri _Url, NameValueCollection _PostData)
        {
            m_Url = _Url;
            m_PostData = _PostData;
        }
        public virtual void StartAsync()
        {
            StartAsync(null);
        }
        /// <summary>
        /// Runs the request on a background thread; _UserObject comes back as the arguments'
        /// UserState.
        /// </summary>
        public virtual void StartAsync(object _UserObject)
        {
            m_Arguments = new WebConnectionArgs();
            m_Arguments.UserState = _UserObject;
            m_Abort = false;
            m_Running = true;
            m_BackgroundWorker = new Thread(new ThreadStart(Work));
            m_BackgroundWorker.IsBackground = true;
            m_BackgroundWorker.Name = "AbstractWeb " + (m_Url != null ? m_Url.Host : string.Empty);
            m_BackgroundWorker.Start();
        }
        /// <summary>
        /// Sends the request and keeps its answer text, or the error, in the arguments.
        /// </summary>
        protected virtual void Work()
        {
            try
            {
                HttpWebRequest request = CreateRequest();
                SendPostData(request);
                m_Arguments.ResultString = GetResponse(request);
            }
            catch (Exception ex)
            {
                m_Arguments.Error = ex;
            }
            finally
            {
                m_Running = false;
            }
        }
        /// <summary>
        /// The request for m_Url: a POST when post data is given, else a GET. Connections without
        /// their own proxy go through the system's proxy, which is looked up once per process.
        /// </summary>
        protected virtual HttpWebRequest CreateRequest()
        {
            if (!m_DefaultProxySet)
            {
                m_DefaultProxySet = true;
                try
                {
                    IWebProxy proxy = WebRequest.GetSystemWebProxy();
                    if (proxy != null)
                        proxy.Credentials = CredentialCache.DefaultCredentials;
                    WebRequest.DefaultWebProxy = proxy;
                }
                catch
                {
                }
            }
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(m_Url);
            request.Method = m_PostData != null ? "POST" : "GET";
            if (m_PostData != null)
                request.ContentType = "application/x-www-form-urlencoded";
            return request;
        }
        /// <summary>
        /// Writes the post data as a URL-encoded (UTF-8) form body; every value of a key goes as a
        /// pair of its own.
        /// </summary>
        protected void SendPostData(HttpWebRequest _HttpWebRequest)
        {
            if (m_PostData == null)
                return;
            StringBuilder body = new StringBuilder();
            foreach (string key in m_PostData.AllKeys)
            {
                if (key == null)
                    continue;
                string[] values = m_PostData.GetValues(key) ?? new string[] { string.Empty };
                foreach (string value in values)
                {
                    if (body.Length > 0)
                        body.Append('&');
                    body.Append(HttpUtility.UrlEncode(key)).Append('=').Append(HttpUtility.UrlEncode(value ?? string.Empty));
                }
            }
            byte[] data = Encoding.ASCII.GetBytes(body.ToString());
            _HttpWebRequest.ContentLength = data.Length;
            using (Stream stream = _HttpWebRequest.GetRequestStream())
                stream.Write(data, 0, data.Length);
            m_Arguments.DataSent = true;
        }
        /// <summary>
        /// The answer's text, in the character set the server names (UTF-8 when it names none).
        /// </summary>
        protected virtual string GetResponse(HttpWebRequest _HttpWebRequest)
        {
            using (HttpWebResponse response = (HttpWebResponse)_HttpWebRequest.GetResponse())
            {
                Encoding encoding = Encoding.UTF8;
                try
                {
                    // CharacterSet reads ISO-8859-1 for any text without a charset, so only a
                    // charset the server names is taken.
                    if (response.ContentType != null && response.ContentType.IndexOf("charset=", StringComparison.OrdinalIgnoreCase) >= 0 && !string.IsNullOrEmpty(response.CharacterSet))
                        encoding = Encoding.GetEncoding(response.CharacterSet);
                }
                catch (ArgumentException)
                {
                }
                using (Stream stream = response.GetResponseStream())
                using (StreamReader reader = new StreamReader(stream, encoding))
                    return reader.ReadToEnd();
            }
        }
        public virtual void Abort()
        {
            m_Abort = true;
        }
    }
}
