/*
 * Parses one server reply to a user request and keeps what it finds in the inherited fields. A
 * constructor stores the reply text, or an exception's message, in which case Result becomes
 * ErrorNoResponse. Then one extraction method reads it: GetResponseCode for a status marker with
 * optional XML, ExtractXml for an XML block after a header, GetResponseValue for a plain number,
 * or GetServerVersion for a version string. Each of these methods records the exceptions it
 * catches in Errors. The static properties expose the logon status codes that GetResponseCode may
 * read into ResponseCode.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml;

namespace RennoVo
{
	public class ServerResponseUser : ServerResponseBase
	{
		/// <summary>
		/// Logon status codes, each exposed read-only through one of the static properties below.
		/// </summary>
		private const int m_LogonResponseSucceeded = 1;
		private const int m_LogonResponseAlreadyOnline = 2;
		private const int m_LogonResponseOldPhpVersion = 3;
		private const int m_LogonResponsePasswordChangeNeeded = 5;
		private const int m_LogonResponseAdminInUse = 6;
		private const int m_LogonResponseSafeMode = 7;
		private const int m_LogonResponseInvalidAccount = 8;
		private const int m_LogonResponseOnlyAdmin = 9;
		private const int m_LogonResponseDeactivated = 10;
		private const int m_LogonResponseIdle = 11;
		private const int m_LogonResponseCHMOD = 12;
		private const int m_LogonResponseDB = 13;
		private const int m_LogonResponseSignOffRequest = 4;
		private const int m_LogonResponseHTTPS = 14;

		/// <summary>
		/// Text of the reply after the status code, set by GetResponseCode.
		/// </summary>
		private string m_ResponseText = "";

		public static int LogonResponseSignOffRequest
		{
			get { return m_LogonResponseSignOffRequest; }
		}

		public static int LogonResponseHTTPS
		{
			get { return m_LogonResponseHTTPS; }
		}

		/// <summary>
		/// Status code read by GetResponseCode (or GetResponseValue); 1 means success.
		/// </summary>
		public int ResponseCode
		{
			get { return m_ResponseValue; }
			set { m_ResponseValue = value; }
		}

		/// <summary>
		/// The reply text that follows the status code, e.g. "&lt;!--1--&gt;42" gives "42".
		/// </summary>
		public new string ResponseValue
		{
			get { return m_ResponseText; }
			set { m_ResponseText = value; }
		}

		public static int LogonResponseDB
		{
			get { return m_LogonResponseDB; }
		}

		public static int LogonResponseCHMOD
		{
			get { return m_LogonResponseCHMOD; }
		}

		public static int LogonResponseSafeMode
		{
			get { return m_LogonResponseSafeMode; }
		}

		public static int LogonResponseAdminInUse
		{
			get { return m_LogonResponseAdminInUse; }
		}

		public static int LogonResponseOldPhpVersion
		{
			get { return m_LogonResponseOldPhpVersion; }
		}

		public static int LogonResponseAlreadyOnline
		{
			get { return m_LogonResponseAlreadyOnline; }
		}

		public static int LogonResponseDeactivated
		{
			get { return m_LogonResponseDeactivated; }
		}

		public static int LogonResponseInvalidAccount
		{
			get { return m_LogonResponseInvalidAccount; }
		}

		public static int LogonResponseOnlyAdmin
		{
			get { return m_LogonResponseOnlyAdmin; }
		}

		public static int LogonResponsePasswordChangeNeeded
		{
			get { return m_LogonResponsePasswordChangeNeeded; }
		}

		public static int LogonResponseSucceeded
		{
			get { return m_LogonResponseSucceeded; }
		}

		public static int LogonResponseIdle
		{
			get { return m_LogonResponseIdle; }
		}

		public ServerResponseUser( Exception _response, object _userObject)
		{
			m_Response = _response.Message;
			m_UserObject = _userObject;
			m_Result = ExtractionResult.ErrorNoResponse;
		}

		public ServerResponseUser(string _response, object _userObject)
		{
			m_Response = _response;
			// Result keeps its default until GetResponseCode, or a failing ExtractXml, assigns it.
			m_UserObject = _userObject;
		}

		public ExtractionResult ExtractXml(string _header, string _rootName, bool _ignoreEmpty)
		{
			// Response must not be null, because IndexOf runs outside the try; when the header is
			// absent, _ignoreEmpty decides whether that counts as success.
			string response = Response;
			var headerIndex = response.IndexOf(_header);
			if (headerIndex < 0)
                return !_ignoreEmpty ? ExtractionResult.ErrorUnknown : ExtractionResult.Successful;

			// Keeps the text after the header, then drops anything before the first '<' and after
			// the last '>'; for example, header "X" on "X ok<a/>end" gives " ok<a/>end", then
			// "<a/>end", then "<a/>".
			response = Response.Substring(headerIndex + _header.Length);
			int index = response.IndexOf('<');
			if (index > 0)
			{
				response = response.Substring(index);
			}

			index = response.LastIndexOf('>') + 1;
			if (index > 0 && index < response.Length)
				response = response.Substring(0, index);

			m_Xml = new XmlDocument();

			try
			{
				m_Xml.LoadXml(response);
			}
			catch (Exception e)
			{
				m_Errors.Add(e);
				// Leftover text that does not parse gives ErrorXML, while an empty remainder gives
				// ErrorEmpty.
				m_Result = response.Length > 0 ? ExtractionResult.ErrorXML : ExtractionResult.ErrorEmpty;
				return m_Result;
			}
			return ExtractionResult.Successful;
		}

		public ExtractionResult GetResponseValue()
		{
			var extractionResult = ExtractionResult.Successful;

			try
			{
				// TryParse stores 0 in m_ResponseValue when m_Response is null or is not a whole
				// number, such as "abc".
				if (int.TryParse(m_Response, out m_ResponseValue))
				{
					extractionResult = ExtractionResult.Successful;
				}
				return ExtractionResult.Successful;
			}
			catch (Exception e)
			{
				m_Errors.Add(e);
				extractionResult = ExtractionResult.ErrorUnknown;
			}
			return extractionResult;
		}

		/// <summary>
		/// Reads the status code from the first "&lt;!--N--&gt;" marker of the reply, or from a reply
		/// that is only a number. The rest of the reply is kept as ResponseValue, and an XML block
		/// in it is loaded into Xml (also when no code was found, so error details stay readable).
		/// </summary>
		public ExtractionResult GetResponseCode()
		{
			string response = m_Response ?? "";
			bool codeFound = false;
			// -1 marks that no code was found; the no-code branch below sets it again because a
			// failed TryParse writes 0.
			m_ResponseValue = -1;
			try
			{
				Match codeMatch = Regex.Match(response, "<!--([0-9]+)-->");
				if (codeMatch.Success)
				{
					// A digit run too long for Int32 makes Convert throw OverflowException, which
					// the outer catch turns into ErrorUnknown.
					m_ResponseValue = Convert.ToInt32(codeMatch.Groups[1].Value);
					// Only the first marker is removed, so "<!--1--><user/>" gives code 1 and
					// leaves "<user/>" as the reply text.
					response = response.Remove(codeMatch.Index, codeMatch.Length);
					codeFound = true;
				}
				else if (int.TryParse(response.Trim(), out m_ResponseValue))
				{
					// A reply that is only a number, such as " 8 ", gives code 8 and leaves no
					// reply text.
					response = "";
					codeFound = true;
				}
				else
					m_ResponseValue = -1;

				m_ResponseText = response.Trim();
				// The XML block runs from the first '<' to the last '>' of the trimmed text, so
				// text around it is ignored; with no such pair, Xml is left as it was.
				int start = m_ResponseText.IndexOf('<');
				int end = m_ResponseText.LastIndexOf('>');
				if (start >= 0 && end > start)
				{
					try
					{
						XmlDocument xml = new XmlDocument();
						// With no resolver, the parser does not fetch any external DTDs or
						// entities that the reply refers to.
						xml.XmlResolver = null;
						xml.LoadXml(m_ResponseText.Substring(start, end - start + 1));
						// Xml is replaced only after a successful load, so a block that fails to
						// parse does not overwrite it.
						m_Xml = xml;
					}
					catch (Exception e)
					{
						m_Errors.Add(e);
						// Bad XML fails the call only when a code was found; without a code the
						// error is recorded and the result is decided below.
						if (codeFound)
						{
							m_Result = ExtractionResult.ErrorXML;
							return m_Result;
						}
					}
				}
				// No code with leftover text gives ErrorUnknown, and no code with an empty reply
				// gives ErrorEmpty.
				m_Result = codeFound ? ExtractionResult.Successful : (response.Length > 0 ? ExtractionResult.ErrorUnknown : ExtractionResult.ErrorEmpty);
			}
			catch (Exception e)
			{
				m_Errors.Add(e);
				m_Result = ExtractionResult.ErrorUnknown;
			}
			return m_Result;
		}

		public ExtractionResult GetServerVersion()
		{
			var extractionResult = ExtractionResult.Successful;

			try
			{
				// A null reply throws here, and the catch reports it as ErrorNoResponse.
				string versionResponseString = (m_Response).ToLower();
				// The tag is searched in lowercase, but the text is cut from the original reply so
				// its case is kept; 9 is the length of "<version>".
				int index = versionResponseString.IndexOf("<version>");
				if (index >= 0)
				{
					index += 9;
					versionResponseString = m_Response.Substring(index);
					int endIndex = versionResponseString.IndexOf("</version>", StringComparison.OrdinalIgnoreCase);
					if (endIndex >= 0)
						versionResponseString = versionResponseString.Substring(0, endIndex);
				}
				else
				{
					// Without a version tag the text after the last space is taken, so "Server
					// 5.2.D1" gives "5.2.D1".
					index = versionResponseString.LastIndexOf(" ");
					if (index >= 0)
					{
						index += 1;
						versionResponseString = m_Response.Substring(index);
					}
				}

				// Turns ".D" into ".", so "5.2.D1" becomes "5.2.1".
				versionResponseString = versionResponseString.Replace(".D", ".");
						
				if (versionResponseString.Length > 0)
				{
					// Other trailing text still in the string makes Version throw, which ends up
					// as ErrorNoResponse.
					m_ServerVersion = new Version(versionResponseString);
					extractionResult = ExtractionResult.Successful;
				}
				return ExtractionResult.Successful;
			}
			catch (Exception e)
			{
				m_Errors.Add(e);
				extractionResult = ExtractionResult.ErrorNoResponse;
			}
			return extractionResult;
		}
	}
}
