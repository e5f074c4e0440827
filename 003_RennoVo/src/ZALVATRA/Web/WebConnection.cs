using System;
using System.Net.Sockets;
using System.Collections.Specialized;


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
		public bool Running
		{
			// The getter always returns false and the setter discards its value, so assignments
			// here and in Work have no effect.
			get{return false;}
			set{}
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
		protected override void Work()
		{
			Running = false;
		}

		public override void Abort()
		{

		}
	}
}
