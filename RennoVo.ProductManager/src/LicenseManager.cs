/*
 * Holds the licensing state of a WinForms component: public flags for exit, dialog, trial and
 * upgrade status, trial days left, enabled editions, license type and result, plus two events for
 * license checks and changes. Static setup runs once per process and records the host
 * application's product name and version from Application, and the ProductVersion property exposes
 * that version. Many private fields are typed as object, so any code reading them must cast to the
 * expected type. Construction follows the designer component pattern: an optional container takes
 * ownership before InitializeComponent runs.
 */
using System;
using System.Windows.Forms;

using System.Text;

using System.Runtime.CompilerServices;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Security.Cryptography;

using RennoVo.ProductManager.Properties;

using RennoVo.Classes;


namespace RennoVo.ProductManager
{
    public partial class LicenseManager : System.ComponentModel.Component
    {
        #region public

        public event LicenseCheckedEventHandler OnLicenseChecked;
        public event LicenseChangedEventHandler OnLicenseChanged;
        /// <summary>
        /// These status flags are plain auto-properties with public setters, so nothing keeps them
        /// consistent with each other or with LicenseType and LicenseResult; callers can set any
        /// combination.
        /// </summary>
        public bool ShouldExit { get;set; }
        public bool LicenseDialogRequired { get; set; }
        public bool TrialExpired { get; set; }
        public bool LicenseUpgradeRequired { get; set; }
        public static string ProductName { get; set; }
        public static string ProductId { get; set; }
        /// <summary>
        /// Read-only view of AppVersion, which the static constructor parses from
        /// Application.ProductVersion, so it reports the host executable's version rather than
        /// anything stored in a license.
        /// </summary>
        public static Version ProductVersion { get { return AppVersion; } }

        /// <summary>
        /// Public static and settable by any caller; it is a separate member from the private
        /// TRIALPERIOD field below, and neither one assigns the other.
        /// </summary>
        public static int TrialPeriod { get; set; }
        /// <summary>
        /// An instance value, unlike the static TrialPeriod, so two LicenseManager instances can
        /// hold different day counts.
        /// </summary>
        public int TrialDaysLeft { get; set; }

        public bool PrivateEnabled { get; set; }
        public bool TrialEnabled { get; set; }
        public bool FullEnabled { get; set; }

        public LicenseType LicenseType { get; set; }
        public LicenseResult LicenseResult { get; set; }

        /// <summary>
        /// Default of 30 is set at type load; the field is static but not readonly, so code in this
        /// class can still change it.
        /// </summary>
        private static int TRIALPERIOD = 30;

        private static string AppName;
        private static Version AppVersion;
        private string LicenseUrl;

        private object iObject;
        private object iObject2;
        /// <summary>
        /// Static and shared by every instance; the static constructor sets it to string.Empty, so
        /// it starts as an empty string rather than null.
        /// </summary>
        private static object RegistrationNo;
        private LicenseType RegistrationLicenseType;
        private LicenseResult RegistrationValidationResult;

        private int RegistrationMaxInstallations;
        private bool RegistrationMandator;
        private bool RegistrationEvaluation;
        private bool RegistrationSubscription;

        private bool EvaluationExpired;

        /// <summary>
        /// This field and the Registration* fields after it are declared as object, so the compiler
        /// checks no type and a wrong cast fails only at run time.
        /// </summary>
        private object Table;
        private object RegistrationHasToUpdate;
        private object RegistratonLastUpdate;
        private object RegistrationCompany;
        private object RegistrationSubject;
        private object RegistrationContact;
        private object RegistrationDescription;
        private object RegistrationInstallations;
        private object RegistrationInstallationId;
        private object RegistrationLicenseModel;
        private object RegistrationExpires;
        private object RegistrationRegistrationDate;
        private object RegistrationLastInstallation;
        private object TimeStampLastAttempt;
        private object RegistrationRevokeInstallation;
        private object RegistrationUpgradeVersion;
        private object OpenForm;
        /// <summary>
        /// Standard designer container field; components added to it would be disposed along with
        /// it under the usual component pattern.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Every member in this class carries MethodImpl NoInlining, which stops the JIT from
        /// inlining the body into its callers, so each call keeps its own stack frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void GetDateTimeSourceByInternet()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void InstallationHasToUpdate()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private bool ByteCmp(byte[] a, byte[] b)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void CheckLicense(string _ProductId)
        {
        }


        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void CheckLicense(string _ProductId, string _LicenseFilePath)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowDialog()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetMacAddress()
        {
            return "";
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsMacAddressExistent(string _Address)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public LicenseManager()
        {
            // The parameterless path creates the component with no owning container, so disposing
            // it is up to the caller.
            InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public LicenseManager(System.ComponentModel.IContainer container)
        {
            // Adding to the container first makes the container responsible for disposing this
            // component; a null container throws NullReferenceException here, before
            // InitializeComponent is reached.
            container.Add(this);
            InitializeComponent();
        }

        #endregion

        #region private

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used. If it
        /// throws, the runtime wraps the error in a TypeInitializationException and the type stays
        /// unusable for the rest of the process.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        static LicenseManager()
        {
            AppName = Application.ProductName;
            RegistrationNo = string.Empty;
            AppVersion = new Version(Application.ProductVersion);
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearInstallationKey()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void BackgroungWorkerTrialDownload()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] Md5Hash()
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] DateTimeToBinary(DateTime TimeToConvert)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] IntToBinary(int NumberToConvert)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] StringToBinary(StringBuilder Text)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveRegistration(DateTime modifiedTime)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadRegistration()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void VerifyUserInstallation()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenDialog()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateDialog()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void EvaluationDialog()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void LicenseAlreadyUsedDialog()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void RegistrationRevokedDialog()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void UserNotLicensedDialog()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void RegLogProgressChanged(object sender, System.Net.UploadProgressChangedEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenForm_ActivationCompleted(object sender, ActivationCompletedEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
		{
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
        }

        #endregion
    }
}
