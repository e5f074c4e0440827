namespace RennoVo
{
    /// <summary>
    /// Names of the server's files and folders that the administration writes.
    /// </summary>
    public static class PropertyCore
    {
        /// <summary>The server's configuration file, which the server reads its settings from.</summary>
        public const string SERVER_MAIN_FILE = "config.inc.php";
        public const string INTERNAL_SITE_ID = "0";
        public const string TEMP_IMAGE_SUBDIR = "images";
        public const string SCRIPT_SELF_DESTRUCT_FILE_NAME = "deinstall.php";
        public const string SCRIPT_SELF_DESTRUCT_REDIRECT_PHP_FILE = "deinstall_gate.php";
        public const string FILENAME_CUSTOM_ACCOUNT_FILE = "account.php";
        public const string FILENAME_CUSTOM_CHAT_FILE = "chat.php";
        public const string FILENAME_CUSTOM_CLIENT_FILE = "client.php";
        public const string FILENAME_CUSTOM_MOBILE_FILE = "mobile.php";
        public const string FILENAME_CUSTOM_IMAGES_LOGO = "logo.png";
        public const string FILENAME_CUSTOM_IMAGES_HEADER = "header.png";
        public const string FILENAME_SERVER_CREDENTIALS_FILE = "serverlogons.csv";
    }
}
