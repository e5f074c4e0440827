/*
 * Holds the shared state of a parsed server reply: the raw reply text, a number read from it, the
 * loaded XML, an extraction result, the server version, a caller-supplied object and the
 * exceptions met while parsing. Subclasses fill these fields directly, and the constructor only
 * creates the empty error list.
 */
using System.Collections.Generic;
using System;
using System.Xml;

namespace RennoVo
{
	public class ServerResponseBase
	{
		protected string m_Response;
		protected int m_ResponseValue;
		protected object m_UserObject;
		protected List<Exception> m_Errors;
		protected XmlDocument m_Xml;
		protected ExtractionResult m_Result;
		protected Version m_ServerVersion;

		public ServerResponseBase()
		{
			m_Errors = new List<Exception>();
		}
		
		public Version ServerVersion
		{
			get { return m_ServerVersion; }
			set { m_ServerVersion = value; }
		}

		public int ResponseValue
		{
			get { return m_ResponseValue; }
			set { m_ResponseValue = value; }
		}

		public ExtractionResult Result
		{
			get { return m_Result; }
			set { m_Result = value; }
		}

		public string Response
		{
			set { m_Response = value; }
			get { return m_Response; }
		}

		public object UserObject
		{
			get { return m_UserObject; }
			set { m_UserObject = value; }
		}

		public List<Exception> Errors
		{
			get { return m_Errors; }
			set { m_Errors = value; }
		}

		public XmlDocument Xml
		{
			get { return m_Xml; }
			set { m_Xml = value; }
		}
	}
}
