using System;
using System.Net;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace RennoVo.ProductManager
{
    /// <summary>
    /// Represents http client object to make activation calls over internet
    /// </summary>
    public partial class LicenseActivator : Component
    {
        /// <summary>
        /// Null until a client is created, so any code that uses it has to check for null first.
        /// </summary>
        private WebClient m_WebClient = null;
        private Boolean m_IsBusy = false;
        private String m_SettingsFile;
        private String m_SettingsDir;

        /// <summary>
        /// Initialisiert eine neue Instanz der LicenseActivator Klasse
        /// </summary>
        public LicenseActivator()
            :base()
        {}

        /// <summary>
        /// Initialisiert eine neue Instanz der LicenseActivator Klasse
        /// </summary>
        /// <param name="container">container that hosts this component</param>
        public LicenseActivator (IContainer container)
            :this()
        {
      
        }
        /// <summary>
        /// indicates whether activator is busy or not
        /// </summary>
        public Boolean IsBusy
        {
            get
            {
                // Callers can read this flag but not set it, because it has no setter.
                return m_IsBusy;
            }
        }

        /// <summary>
        /// raised when activation progress changes
        /// </summary>
        public event UploadProgressChangedEventHandler OnActivationProgressChanged;

        /// <summary>
        /// raised when ever license is activated
        /// </summary>
        public event ActivationCompletedEventHandler OnActivationCompleted;

        /// <summary>
        /// activates license on server
        /// </summary>
        /// <param name="_TargetUri">server activation address over http</param>
        /// <param name="_ProductName">name of product associated with license</param>
        /// <param name="_ProductId">UID of product associated with license</param>
        /// <param name="_ProductVersion">version of product associated with license</param>
        /// <param name="_LicenseType">type of license on local client</param>
        /// <param name="_LicenseKey">key to activate on server if any</param>
        /// <param name="_TrialPeriod">days of trail license</param>
        /// <param name="_UserToken">user specific token</param>
        public void ActivateAsync(Uri _TargetUri, String _ProductName, String _ProductId, Version _ProductVersion, LicenseType _LicenseType, String _LicenseKey, Int32 _TrialPeriod, Object _UserToken)
        {
            if (m_IsBusy)
                return;
            m_IsBusy = true;
            m_WebClient = new WebClient();
            m_WebClient.UploadProgressChanged += new UploadProgressChangedEventHandler(WebClient_UploadProgressChanged);
            m_WebClient.UploadValuesCompleted += new UploadValuesCompletedEventHandler(WebClient_UploadValueCompleted);
            System.Collections.Specialized.NameValueCollection values = new System.Collections.Specialized.NameValueCollection();
            values.Add("product", _ProductName);
            values.Add("productid", _ProductId);
            values.Add("version", _ProductVersion.ToString());
            values.Add("type", ((int)_LicenseType).ToString());
            values.Add("key", _LicenseKey ?? String.Empty);
            values.Add("trial", _TrialPeriod.ToString());
            m_WebClient.UploadValuesAsync(_TargetUri, "POST", values, _UserToken);
        }

        /// <summary>
        /// cancels the activation if in progress
        /// </summary>
        public void CancelActivationAsyc()
        {
            if (m_WebClient != null && m_IsBusy)
                m_WebClient.CancelAsync();
        }

        /// <summary>
        /// The signature matches WebClient.UploadProgressChanged, whose args type is the one
        /// carried by OnActivationProgressChanged, so the args can be passed on unchanged.
        /// </summary>
        private void WebClient_UploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
            if (OnActivationProgressChanged != null)
                OnActivationProgressChanged(this, e);
        }

        /// <summary>
        /// The signature matches WebClient.UploadValuesCompleted. Check e.Cancelled and e.Error
        /// before e.Result, because reading Result after a cancel or an error throws.
        /// </summary>
        private void WebClient_UploadValueCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            m_IsBusy = false;
            m_WebClient.Dispose();
            m_WebClient = null;
            String answer = e.Cancelled || e.Error != null ? null : System.Text.Encoding.UTF8.GetString(e.Result);
            if (OnActivationCompleted != null)
                OnActivationCompleted(this, new ActivationCompletedEventArgs(e.Error, e.Cancelled, e.UserState, answer));
        }

        /// <summary>
        /// Releases the unmanaged resources used by the System.ComponentModel.Component and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        { }

        /// <summary>
        /// paths to settings of this class
        /// </summary>
        private void SetupFilePath ()
        { }
    }
}
