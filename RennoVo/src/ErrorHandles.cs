/*
 * Turns exceptions from web requests, FTP transfers and file access, along with numbered
 * application errors, into dialogs and process exit codes. Most paths end in a modal ErrorForm
 * built with the shared language resources; HandleWebError and HandleDefinedError show a
 * MessageBox with localized text instead, and pass an error to HandleSystemError when they cannot
 * classify it or when showing it throws. Several handlers store the failure category in
 * Environment.ExitCode before showing anything: 202 for protocol errors and denied requests, 204
 * and 205 for a missing directory or file, and 100 plus the status for FTP errors. A later
 * Environment.Exit can then report that category.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RennoVo
{
    public static class ErrorHandles
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string HandleWebError(Exception _ex, string _addition, bool _showMessageBox)
        {
            // A null addition is replaced by an empty string before it is extended or passed on.
            if (_addition == null)
            {
                _addition = "";
            }
            try
            {
                // Starts as OK, so when no message box is requested a classified web error still
                // returns "OK".
                DialogResult dialogResult = DialogResult.OK;
                string text;
                // Only three groups of WebException status get their own localized text: timeout,
                // proxy name resolution failure, and unknown error together with name resolution
                // failure.
                if (_ex is WebException && ((WebException)_ex).Status == WebExceptionStatus.Timeout)
                {
                    text = GlobalResources.Language.GetString("ERRMSG_REQUEST_TIMEOUT");
                }
                else if (_ex is WebException && ((WebException)_ex).Status == WebExceptionStatus.ProxyNameResolutionFailure)
                {
                    text = GlobalResources.Language.GetString("ERRMSG_PROXYNAMERESOLUTIONFAILURE");
                }
                else if (_ex is WebException && (((WebException)_ex).Status == WebExceptionStatus.UnknownError || ((WebException)_ex).Status == WebExceptionStatus.NameResolutionFailure))
                {
                    text = GlobalResources.Language.GetString("ERRMSG_UNKOWN_WEB_ERROR");
                }
                else
                {
                    // Anything that is not a WebException carrying an HttpWebResponse with status
                    // 300 (Ambiguous) counts as unclassified. It goes to the generic error form,
                    // and the caller gets null.
                    if (!(_ex is WebException) || ((WebException)_ex).Response == null || !(((WebException)_ex).Response is HttpWebResponse) || ((HttpWebResponse)((WebException)_ex).Response).StatusCode != HttpStatusCode.Ambiguous)
                    {
                        ErrorHandles.HandleSystemError(_ex, false, false, _addition);
                        return null;
                    }
                    // An HTTP 300 reply is treated as a denied request. It sets exit code 202 and
                    // appends the full body of the server's response to the addition after a blank
                    // line.
                    Environment.ExitCode = 202;
                    text = GlobalResources.Language.GetString("ERRMSG_REQUEST_DENIED");
                    _addition = string.Concat(new string[]
                    {
                        _addition,
                        Environment.NewLine,
                        Environment.NewLine,
                        "Response: ",
                        Environment.NewLine,
                        new StreamReader(((WebException)_ex).Response.GetResponseStream()).ReadToEnd()
                    });
                }
                if (_showMessageBox)
                {
                    string typeSuffix = "";
                    try
                    {
                        // The exception's type name is added for every case except a proxy name
                        // resolution failure. For example, a timeout with exit code 0 shows "0 - "
                        // followed by the timeout text and " (WebException)".
                        if (!(_ex is WebException) || ((WebException)_ex).Status != WebExceptionStatus.ProxyNameResolutionFailure)
                        {
                            typeSuffix = " (" + _ex.GetType().Name + ")";
                        }
                    }
                    catch (Exception)
                    {
                    }
                    dialogResult = MessageBox.Show(Environment.ExitCode.ToString() + " - " + text + typeSuffix, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return dialogResult.ToString();
            }
            catch (OutOfMemoryException)
            {
            }
            catch (Exception ex)
            {
                ErrorHandles.HandleSystemError(ex, false, false, _addition);
            }
            // Reached after an out-of-memory exception, which is swallowed with no dialog, or
            // after the failure was handed to HandleSystemError.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void HandleProtocolError(Exception _ex, ResourceManager _lang)
        {
            try
            {
                // Every protocol error is recorded as exit code 202 and then shown through the
                // generic error form with announce set.
                Environment.ExitCode = 202;
                ErrorHandles.HandleSystemError(_ex, true, false, null);
            }
            catch (OutOfMemoryException)
            {
            }
            catch (Exception ex)
            {
                // If showing that form throws, the new exception is shown instead, this time
                // without announce.
                ErrorHandles.HandleSystemError(ex, false, false, null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void HandleSystemError(Exception _ex, bool _announce, bool _debug, string _addition)
        {
            // A null exception shows nothing.
            if (_ex != null)
            {
                try
                {
                    // Any exception thrown by the exception's own ToString is discarded here, and
                    // the form is still shown.
                    _ex.ToString();
                }
                catch (Exception)
                {
                }
                // ShowDialog is modal, so the caller is blocked until the user closes the form.
                new ErrorForm(_ex, GlobalResources.Language, _addition).ShowDialog();
                _ex = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void HandleFtpError(Exception _ex, bool _announce, bool _debug)
        {
            if (_ex != null)
            {
                try
                {
                    _ex.ToString();
                }
                catch (Exception)
                {
                }
                // This checks the exact type, so a subclass of FtpException gets 202. A status
                // whose numeric value is 3 gives exit code 103.
                if (_ex.GetType() == typeof(Rebex.Net.FtpException))
                {
                    Environment.ExitCode = 100 + (int)((Rebex.Net.FtpException)_ex).Status;
                }
                else
                {
                    Environment.ExitCode = 202;
                }
                new ErrorForm(_ex, GlobalResources.Language, null).ShowDialog();
                _ex = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void HandleFileError(Exception ex, ResourceManager _lang, bool _closeApplication)
        {
            string addition = null;
            try
            {
                // A missing directory reports its message with exit code 204. A missing file
                // reports its file name with exit code 205.
                if (ex is DirectoryNotFoundException)
                {
                    addition = ex.Message;
                    Environment.ExitCode = 204;
                }
                else if (ex is FileNotFoundException)
                {
                    addition = ((FileNotFoundException)ex).FileName;
                    Environment.ExitCode = 205;
                }
            }
            catch (OutOfMemoryException)
            {
                // Out-of-memory is rethrown. Any other failure while reading the details is
                // ignored, and the form is shown with whatever was gathered.
                throw;
            }
            catch (Exception)
            {
            }
            // For any other exception type there is no addition, and ExitCode keeps its earlier
            // value.
            new ErrorForm(ex, GlobalResources.Language, addition).ShowDialog();
            if (_closeApplication)
            {
                // The process ends with the code set above, or with whatever exit code was already
                // in place.
                Environment.Exit(Environment.ExitCode);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void HandleDefinedError(DefinedErrorType _type, Exception _ex, ResourceManager _lang, object _addition)
        {
            try
            {
                // Without a resource manager, a fixed English message is shown instead of a
                // localized one.
                if (_lang == null)
                {
                    MessageBox.Show("An error occured. Please ensure .Net Framework 4.0 is installed. Error code: 2", "Error 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    int errorNumber = (int)_type;
                    // The key is "Error" followed by the enum's number, so a value of 7 looks up
                    // "Error7". Passing false for tryParents means parent cultures are not
                    // searched.
                    string text = _lang.GetResourceSet(CultureInfo.CurrentCulture, false, false).GetString("Error" + errorNumber);
                    if (text == null)
                    {
                        // Falls back to the invariant culture's set when the current culture has
                        // no text for the key.
                        text = _lang.GetResourceSet(CultureInfo.InvariantCulture, false, false).GetString("Error" + errorNumber);
                    }
                    if (text == null)
                    {
                        MessageBox.Show("An error occured. Please ensure .Net Framework 4.0 is installed. Error code: 2", "Error 2", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        // When an exception is given, its details replace the addition, and the
                        // addition is not shown.
                        if (_ex != null)
                        {
                            text += "\r\n";
                            string[] details = new string[5];
                            object message = _ex.Message;
                            details[0] = ((message != null) ? message.ToString() : null);
                            object stackTrace = _ex.StackTrace;
                            details[1] = ((stackTrace != null) ? stackTrace.ToString() : null);
                            object message2 = _ex.Message;
                            details[2] = ((message2 != null) ? message2.ToString() : null);
                            object data = _ex.Data;
                            details[3] = ((data != null) ? data.ToString() : null);
                            string source = _ex.Source;
                            details[4] = ((source != null) ? source.ToString() : null);
                            // string.Concat treats null array elements as empty strings.
                            text += string.Concat(details);
                        }
                        else if (_addition != null)
                        {
                            text = text + "\r\n" + _addition.ToString();
                        }
                        // The same text is shown to the user, then written to the application log
                        // and to the trace listeners.
                        MessageBox.Show(text, "An error occured", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        Helper.WriteLog(text);
                        System.Diagnostics.Trace.TraceError(text);
                    }
                }
            }
            catch (OutOfMemoryException)
            {
                throw;
            }
            catch (Exception e)
            {
                // A failure while building or showing the message goes to the generic error form.
                ErrorHandles.HandleSystemError(e, false, false, null);
            }
        }

        static ErrorHandles()
        {
        }
    }
}
