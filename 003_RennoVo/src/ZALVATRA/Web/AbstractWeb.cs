using System;
using System.Collections.Specialized;
using System.Net;
using System.Threading;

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
        }
        public virtual void StartAsync(object _UserObject)
        {
        }
        protected virtual void Work()
        {
        }
        protected virtual string GetResponse(HttpWebRequest _HttpWebRequest)
        {
            return "";
        }
        public virtual void Abort()
        {
        }
    }
}
