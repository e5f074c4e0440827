namespace RennoVo
{
    /// <summary>
    /// The names of texts of the language resources (GlobalResources.Language) that the
    /// administration's wizard asks for, and the table prefix it offers for a new database.
    /// </summary>
    public partial class Language
    {
        public const string Back = "back";
        public const string Cancel = "cancel";
        public const string LblWorking = "working";
        public const string WizardLblCurrentProgress = "wizard_current_progress";
        public const string WizardBtnConfigure = "wizard_configure";
        public const string GlobalActionsWizardUrlTestChangeUrl = "wizard_url_test_change_url";
        public const string GlobalActionsWizardUrlTestChangeUrlQuestion = "wizard_url_test_change_url_question";
        public const string GlobalActionsWizardUrlTestChangeUrlError = "wizard_url_test_change_url_error";
        public const string TableDefaultPrefix = "rv_";
    }
}
