/*
 * Carries the outcome of a download for event handlers: any error, whether it was cancelled and
 * the caller's user token. All three can be set by the code that raises the event. Cancelled
 * starts false, while Error and UserToken start null.
 */
namespace RennoVo.ProductManager
{
    using System;

    public class UpdateDownloaderEventArgs : EventArgs
    {
        private Exception _error;
        private bool _cancelled;
        /// <summary>
        /// Opaque to this class, it is handed back unchanged so a handler can match the event to
        /// its request.
        /// </summary>
        private object _userToken;

        public UpdateDownloaderEventArgs()
        {
            this._cancelled = false;
        }

        public bool Cancelled
        {
            get
            {
                return this._cancelled;
            }
            set
            {
                this._cancelled = value;
            }
        }

        public Exception Error
        {
            get
            {
                return this._error;
            }
            set
            {
                this._error = value;
            }
        }

        public object UserToken
        {
            get
            {
                return this._userToken;
            }
            set
            {
                this._userToken = value;
            }
        }
    }
}
