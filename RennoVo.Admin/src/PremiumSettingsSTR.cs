namespace RennoVo
{
    /// <summary>
    /// The settings dialog of the calls premium option (STR) for a server and its site.
    /// </summary>
    public class PremiumSettingsSTR : PremiumSettings
    {
        public PremiumSettingsSTR(PHPServerConfiguration _configuration, PhpConfig _site)
        {
        }
    }
}
