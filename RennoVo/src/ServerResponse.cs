/*
 * Wraps one server reply, either its text or the exception that took its place, together with a
 * caller-supplied object, and peels pieces off that text. ExtractXml finds a named XML element,
 * loads it into Xml and cuts Response down to what follows it. GetResponseValue moves the first
 * numeric comment into ResponseValue and deletes it from Response. GetServerVersion chains two
 * ExtractXml attempts to fill ServerVersion. Each step rewrites Response, so the order of calls
 * changes what later steps can find; failures come back as an ExtractionResult and caught
 * exceptions go into Errors.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using System.Web.Configuration;

namespace RennoVo
{
    public class ServerResponse
    {
        #region Constructors
        /// <summary>
        /// The exception goes into the same field as reply text, so Response reads as empty and
        /// every extraction finds nothing to match.
        /// </summary>
        public ServerResponse(System.Exception _response, object _userObject)
        {
            m_Response = _response;
            m_UserObject = _userObject;
        }

        public ServerResponse(string _response, object _userObject)
        {
            m_Response = _response;
            m_UserObject = _userObject;
        }
        #endregion

        #region Logon Response Codes
        /// <summary>
        /// Fixed logon codes, each exposed through a read-only static property of matching name.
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
        #endregion

        #region Objects
        private object m_Response = "";
        /// <summary>
        /// Stays -1 until GetResponseValue parses a number, and is set back to -1 when it finds
        /// none.
        /// </summary>
        private int m_ResponseValue = -1;
        private object m_UserObject = null;
        /// <summary>
        /// Exceptions caught by ExtractXml and GetResponseValue are appended here instead of being
        /// thrown.
        /// </summary>
        private object m_Errors = new List<Exception>();
        private object m_Xml = null;
        private ExtractionResult m_Result = ExtractionResult.Defective;
        /// <summary>
        /// new Version() is 0.0; GetServerVersion resets to this before its fallback attempt.
        /// </summary>
        private object m_ServerVersion = new Version();
        #endregion

        #region Properties
        public Version ServerVersion
        {
            get { return (Version)m_ServerVersion; }
            set { m_ServerVersion = value; }
        }
        public int ResponseValue
        {
            get { return m_ResponseValue; }
            set { m_ResponseValue = value; }
        }
        /// <summary>
        /// The extraction methods here return their result and do not set this property.
        /// </summary>
        public ExtractionResult Result
        {
            get { return ((ExtractionResult)(m_Result)); }
            set { this.m_Result = value; }
        }
        public string Response
        {
            // A response built from an exception holds no reply text.
            get { return m_Response as string ?? string.Empty; }
            set { m_Response = value; }
        }
        public object UserObject
        {
            get { return m_UserObject; }
            set { m_UserObject = value; }
        }
        public List<Exception> Errors
        {
            get { return ((List<Exception>)(m_Errors)); ; }
            set { m_Errors = value; }
        }
        public XmlDocument Xml
        {
            get { return ((XmlDocument)(m_Xml)); }
            set { m_Xml = value; }
        }
        #endregion

        #region Extraction Functions
        /// <summary>
        /// The greedy pattern spans from the first opening tag of _rootName to its last closing
        /// tag. It uses (.|\n) because . alone stops at newlines. With _ignoreEmpty, an element
        /// with no content returns EmptyXml before Xml or Response is touched. On success Response
        /// keeps only the text after the match, and the text before it is dropped.
        /// </summary>
        public RennoVo.ExtractionResult ExtractXml(string _header, string _rootName, bool _ignoreEmpty)
        {
            Match elementMatch = Regex.Match(this.Response, "<" + _rootName + "[^>]*>((.|\n)*)</" + _rootName + ">");
            if (elementMatch.Success)
            {
                try
                {
                    if (_ignoreEmpty)
                    {
                        XmlTextReader r = new XmlTextReader(elementMatch.Value, XmlNodeType.Document, null);
                        r.XmlResolver = null;
                        r.WhitespaceHandling = WhitespaceHandling.None;
                        // The deepest node read tells whether the root holds anything.
                        int depth = 0;
                        while (r.Read()) { depth = Math.Max(depth, r.Depth); }
                        // <api></api>, or <api> </api> with whitespace dropped, never goes past
                        // depth 0 and gives EmptyXml; <api>1</api> reaches depth 1 on its text
                        // node.
                        if (depth < 1)
                            return ExtractionResult.EmptyXml;
                        r.Close();
                    }
                    // If LoadXml throws, Xml is already a new empty document and Response keeps
                    // its old text.
                    this.Xml = new XmlDocument();
                    this.Xml.XmlResolver = null;
                    this.Xml.LoadXml(elementMatch.Value);

                    // Example: "x<api>..</api><!--1-->y" becomes "<!--1-->y" here, and the comment
                    // step below leaves "y".
                    if (this.Response.Length >= elementMatch.Index + elementMatch.Length)
                        this.Response = this.Response.Substring(elementMatch.Index + elementMatch.Length, this.Response.Length - elementMatch.Index - elementMatch.Length);
                    else
                        return ExtractionResult.Defective;

                    // Only a comment right at the start is cut, up to its first "-->"; a numeric
                    // code removed here is gone before GetResponseValue can read it.
                    if (this.Response.StartsWith("<!--"))
                        if (this.Response.IndexOf("-->") > -1)
                            this.Response = this.Response.Substring(this.Response.IndexOf("-->") + 3, this.Response.Length - this.Response.IndexOf("-->") - 3);

                    return RennoVo.ExtractionResult.Successful;
                }
                catch (Exception e)
                {
                    this.Errors.Add(e);
                }
            }
            return RennoVo.ExtractionResult.Defective;
        }
        /// <summary>
        /// Takes the first &lt;!--digits--&gt; anywhere in Response. For "ok&lt;!--2--&gt;",
        /// ResponseValue becomes 2 and Response becomes "ok", and any other copy of &lt;!--2--&gt;
        /// is removed as well.
        /// </summary>
        public RennoVo.ExtractionResult GetResponseValue()
        {
            Match tagMatch = null;
            try
            {
                tagMatch = Regex.Match(this.Response, "<!--[0-9]+-->");
                if (tagMatch.Success)
                {
                    // A number too large for an int makes Convert.ToInt32 throw OverflowException,
                    // which ends as Terminated with ResponseValue unchanged.
                    this.ResponseValue = Convert.ToInt32(tagMatch.Value.Replace("<!--", "").Replace("-->", ""));
                    this.Response = this.Response.Replace("<!--" + this.ResponseValue + "-->", "");
                    return RennoVo.ExtractionResult.Successful;
                }
                this.ResponseValue = -1;
                return RennoVo.ExtractionResult.Defective;
            }
            catch (Exception e)
            {
                Errors.Add(e);
                return RennoVo.ExtractionResult.Terminated;
            }
        }
        /// <summary>
        /// Tries a non-empty client_version element first, then an api element holding a version
        /// child. An empty client_version returns EmptyXml at once, with no fallback and
        /// ServerVersion unchanged; only a Defective first attempt leads to the api attempt.
        /// </summary>
        public RennoVo.ExtractionResult GetServerVersion()
        {
            ExtractionResult result = this.ExtractXml("<ip_address>", "client_version", true);
            if (result == ExtractionResult.Successful)
            {
                try
                {
                    // Version needs at least major.minor, so "2.1.0" parses while "2" or other
                    // text throws, and the result turns into Defective.
                    this.ServerVersion = new Version((this.Xml.SelectSingleNode("//client_version")).InnerText);
                }
                catch { result = ExtractionResult.Defective; }
            }
            else if (result != ExtractionResult.EmptyXml)
            {
                // After this reset, any failure of the fallback leaves ServerVersion at 0.0.
                this.ServerVersion = new Version();
                result = this.ExtractXml("<version>", "api", false);
                if (result == ExtractionResult.Successful)
                {
                    try
                    {
                        // A missing version child makes SelectSingleNode return null; the
                        // exception that follows is caught and gives Defective.
                        this.ServerVersion = new Version(this.Xml.SelectSingleNode("//api/version").InnerText);
                    }
                    catch { result = ExtractionResult.Defective; }
                }
            }
            return result;
        }
        #endregion
    }
}
