namespace RennoVo
{
    /// <summary>
    /// Where the files that the programs hand to the server lie there, relative to the server's
    /// web folder.
    /// </summary>
    public static class DataExchange
    {
        private const string m_CarrierLogoFile = "carrier_logo.gif";
        private const string m_InvitationLogoFile = "invitation_logo.png";

        /// <summary>
        /// The chat window logo, saved as GIF, beside the banners.
        /// </summary>
        public static string CreateCarrierLogoPath()
        {
            return PhpConfig.WebDirectoryBanners + "/" + m_CarrierLogoFile;
        }

        /// <summary>
        /// The invitation logo, saved as PNG, beside the banners.
        /// </summary>
        public static string CreateInvitationLogoPath()
        {
            return PhpConfig.WebDirectoryBanners + "/" + m_InvitationLogoFile;
        }
    }
}
