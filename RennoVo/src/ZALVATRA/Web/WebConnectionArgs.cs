/*
 * Holds result text, an error, an opaque state object and a data-sent flag as plain get/set
 * properties with no checks.
 */
using System;
using System.Net.Sockets;

namespace ZALVATRA.Web
{
	public class WebConnectionArgs
	{
		// Felder
		string m_ResultString;
		Exception m_Error;
		object m_UserState;
		bool m_DataSent;
		
		// Methoden
		public WebConnectionArgs()
		{}
		
		// Eigenschaften
		public Exception Error
		{
			get{return m_Error;}
			set{m_Error = value;}
		}

		public object UserState
		{
			get{return m_UserState;}
			set{m_UserState = value;}
		}

		public string ResultString
		{
			get{return m_ResultString;}
			set{m_ResultString = value;}
		}

		public bool DataSent
		{
			get{return m_DataSent;}
			set{m_DataSent = value;}
		}
	}
}
