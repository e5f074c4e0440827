using System;
using System.ComponentModel;

namespace RennoVo.ProductManager
{
    /// <summary>
    /// Raised by LicenseActivator when an activation call has ended: the refusal or failure as
    /// Error, else the activation server's answer.
    /// </summary>
    public class ActivationCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly String m_Answer;

        public ActivationCompletedEventArgs(Exception _Error, Boolean _Cancelled, Object _UserToken, String _Answer)
            : base(_Error, _Cancelled, _UserToken)
        {
            m_Answer = _Answer;
        }

        /// <summary>
        /// The activation server's answer; null when the call was refused, failed or cancelled.
        /// </summary>
        public String Answer
        {
            get { return m_Answer; }
        }
    }
}
