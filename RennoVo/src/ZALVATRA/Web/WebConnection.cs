using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;
using System.Collections.Specialized;
using RennoVo;


namespace ZALVATRA.Web
{
	public class WebConnection : AbstractWeb
	{
		// Felder
		object m_Agent;
		object m_HttpWebRequest;
		object m_Response;
		System.IO.Stream m_ResultStream;
				
		int m_Timeout;
		int m_DelayTransaction;

		// Methoden
		public WebConnection(Uri _Url) : this(_Url, null, "DefaultAgent")
		{}

		public WebConnection(Uri _Url, NameValueCollection _PostData, string _agent) : base(_Url, _PostData)
		{
			try
			{
				m_Agent = _agent;
				// Defaults are 30000 for the timeout and 1 for the transaction delay; their units
				// are not fixed here.
				this.Timeout = 30000;
				this.DelayTransaction = 1;
				this.Running = false;
			}
			catch(Exception Exception)
			{
				throw Exception;
			}
		}
		
		// Ereignisse
		public event EndHandler OnEnd;
		
		// Eigenschaften
		// Whether a request of this connection is under way.
		public bool Running
		{
			get{return m_Running;}
			set{m_Running = value;}
		}

		// Whether the requests ask the server to keep the connection open (HTTP keep-alive);
		// one setting for all connections.
		public static bool KeepAlive
		{
			get{return m_KeepAlive;}
			set{m_KeepAlive = value;}
		}
		static bool m_KeepAlive = true;

		public System.IO.Stream ResultStream
		{
			get{return m_ResultStream;}
			set{m_ResultStream = value;}
		}

		public int DelayTransaction
		{
			get{return m_DelayTransaction;}
			set{m_DelayTransaction = value;}
		}
		
		public int Timeout
		{
			get{return m_Timeout;}
			// Applies to the result stream only if it already exists; the value is also stored so
			// it can be read back later.
			set
			{
				if(this.ResultStream != null)
					this.ResultStream.ReadTimeout = value;
				
				m_Timeout = value;
			}
		}

		// Methoden
		/// <summary>
		/// Sends the request, keeps its answer (or error) in the arguments and raises OnEnd,
		/// unless the connection was aborted meanwhile.
		/// </summary>
		protected override void Work()
		{
			Running = true;
			base.Work();
			m_HttpWebRequest = null;
			Running = false;
			EndHandler handler = OnEnd;
			if(!m_Abort && handler != null)
				handler(this, m_Arguments);
		}

		/// <summary>
		/// The request with this connection's agent, timeout and keep-alive, and the HTTP account
		/// and proxy of the server profile whose address the URL lies under.
		/// </summary>
		protected override HttpWebRequest CreateRequest()
		{
			HttpWebRequest request = base.CreateRequest();
			request.UserAgent = m_Agent as string;
			request.Timeout = m_Timeout;
			request.ReadWriteTimeout = m_Timeout;
			request.KeepAlive = KeepAlive;
			Server server = GetServer(m_Url);
			if(server != null)
			{
				if(!string.IsNullOrEmpty(server.HTTPUsername))
				{
					request.Credentials = new NetworkCredential(server.HTTPUsername, server.HTTPPassword ?? string.Empty);
					request.PreAuthenticate = true;
				}
				if(server.HTTPProxyUsage)
				{
					IWebProxy proxy;
					if(server.HTTPUseStandardProxy)
						proxy = WebRequest.GetSystemWebProxy();
					else
					{
						Uri proxyUri;
						string host = server.HTTPProxyUrl ?? string.Empty;
						if(Uri.TryCreate(host, UriKind.Absolute, out proxyUri) && proxyUri.Host.Length > 0)
							host = proxyUri.Host;
						WebProxy webProxy = new WebProxy(host, server.HTTPProxyPort > 0 ? server.HTTPProxyPort : 8080);
						webProxy.BypassProxyOnLocal = server.HTTPProxyBypassLocal;
						proxy = webProxy;
					}
					if(server.HTTPProxyAuthentication && !string.IsNullOrEmpty(server.HTTPProxyUsername))
						proxy.Credentials = new NetworkCredential(server.HTTPProxyUsername, server.HTTPProxyPassword ?? string.Empty);
					else if(server.HTTPUseStandardProxy)
						proxy.Credentials = CredentialCache.DefaultCredentials;
					request.Proxy = proxy;
				}
				else
					request.Proxy = null;
			}
			if(DelayTransaction > 0)
				Thread.Sleep(DelayTransaction);
			m_HttpWebRequest = request;
			return request;
		}

		/// <summary>
		/// The server profile that _url lies under: the current one first, then the others.
		/// </summary>
		private static Server GetServer(Uri _url)
		{
			if(_url == null)
				return null;
			List<Server> servers = new List<Server>();
			if(ApplicationBaseClass.CurrentServer != null)
				servers.Add(ApplicationBaseClass.CurrentServer);
			if(ApplicationBaseClass.Servers != null)
				servers.AddRange(ApplicationBaseClass.Servers.Values);
			foreach(Server server in servers)
			{
				Uri responseUri = server.HTTPUri != null ? server.GetServerResponseURI() : null;
				if(responseUri != null && _url.AbsoluteUri.StartsWith(responseUri.AbsoluteUri, StringComparison.OrdinalIgnoreCase))
					return server;
			}
			return null;
		}

		/// <summary>
		/// Stops the connection: the request under way is cancelled and OnEnd is not raised.
		/// </summary>
		public override void Abort()
		{
			base.Abort();
			HttpWebRequest request = m_HttpWebRequest as HttpWebRequest;
			if(request != null)
			{
				try
				{
					request.Abort();
				}
				catch
				{
				}
			}
			Running = false;
		}
	}
}
