using System;
using System.Xml;

namespace RennoVo
{
	public class ServerResponseUser : ServerResponseBase
	{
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

		/// <summary>
		/// A failed request is kept as its exception message and marked ErrorNoResponse.
		/// </summary>
		public ServerResponseUser( Exception _response, object _userObject)
		{
			m_Response = _response.Message;
			m_UserObject = _userObject;
			m_Result = ExtractionResult.ErrorNoResponse;
		}

		public ServerResponseUser(string _response, object _userObject)
		{
			m_Response = _response;
			m_UserObject = _userObject;
		}

		/// <summary>
		/// Takes the XML that follows _header: anything before the first '&lt;' and after the last
		/// '&gt;' is dropped before parsing.
		/// </summary>
		public ExtractionResult ExtractXml(string _header, string _rootName, bool _ignoreEmpty)
		{
			string response = Response;
			var headerIndex = response.IndexOf(_header);
			// When the header is missing, _ignoreEmpty decides whether that counts as success or
			// ErrorUnknown; Xml is not touched in that case.
			if (headerIndex < 0)
                return !_ignoreEmpty ? ExtractionResult.ErrorUnknown : ExtractionResult.Success;

			// Searches Response again rather than the local copy; both are the same string here.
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
				// Failed parsing with nothing left to parse reports ErrorEmpty, otherwise
				// ErrorXML; the exception goes into Errors.
				m_Result = response.Length > 0 ? ExtractionResult.ErrorXML : ExtractionResult.ErrorEmpty;
				return m_Result;
			}
			return ExtractionResult.Success;
		}

		/// <summary>
		/// Reads the whole reply as an integer code, compared against the LogonResponse constants.
		/// </summary>
		public ExtractionResult GetResponseValue()
		{
			var extractionResult = ExtractionResult.Success;

			try
			{
				// TryParse does not throw, and a reply that is not a number sets ResponseValue to
				// 0.
				if (int.TryParse(m_Response, out m_ResponseValue))
				{
					extractionResult = ExtractionResult.Success;
				}
				return ExtractionResult.Success;
			}
			catch (Exception e)
			{
				m_Errors.Add(e);
				extractionResult = ExtractionResult.ErrorUnknown;
			}
			return extractionResult;
		}

		public ExtractionResult GetServerVersion()
		{
			var extractionResult = ExtractionResult.Success;

			try
			{
				string versionResponseString = (m_Response).ToLower();
				// The search runs on a lowercased copy but the cut is made from the original, so
				// the version keeps its case.
				int index = versionResponseString.IndexOf("<version>");
				if (index >= 0)
				{
					// 9 is the length of "<version>".
					index += 9;
					versionResponseString = m_Response.Substring(index);
				}
				else
				{
					// Without a version tag the last space-separated word is taken, e.g. "Server
					// 5.2.1" gives "5.2.1".
					index = versionResponseString.LastIndexOf(" ");
					if (index >= 0)
					{
						index += 1;
						versionResponseString = m_Response.Substring(index);
					}
				}

				// A ".D" before a part is dropped, e.g. "5.2.D3" becomes "5.2.3" so Version can
				// parse it.
				versionResponseString = versionResponseString.Replace(".D", ".");
						
				if (versionResponseString.Length > 0)
				{
					// Trailing text such as "</version>" is still in the string and makes Version
					// throw, which ends up as ErrorNoResponse.
					m_ServerVersion = new Version(versionResponseString);
					extractionResult = ExtractionResult.Success;
				}
				return ExtractionResult.Success;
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
