using System.Drawing;

namespace RennoVo
{
    /// <summary>
    /// Fills the client's chat display settings into chat HTML.
    /// </summary>
    public static class PluginApi
    {
        /// <summary>
        /// Replaces the placeholders "&lt;!--ChatFontFace--&gt;", "&lt;!--ChatFontSize--&gt;",
        /// "&lt;!--MyNameColor--&gt;", "&lt;!--MyTextColor--&gt;", "&lt;!--MyDateColor--&gt;",
        /// "&lt;!--ChatPartnerNameColor--&gt;" and "&lt;!--ChatPartnerDateColor--&gt;" with the
        /// configuration's values (colours as HTML colours, e.g. "#FF0000"); without a
        /// configuration the text is returned unchanged.
        /// </summary>
        public static string ParseVariables(string _text, ClientConfiguration _config)
        {
            if (_text == null || _config == null)
                return _text;
            return _text
                .Replace("<!--ChatFontFace-->", _config.ChatFontFace ?? "")
                .Replace("<!--ChatFontSize-->", _config.ChatFontSize ?? "")
                .Replace("<!--MyNameColor-->", ColorTranslator.ToHtml(_config.MyNameColor))
                .Replace("<!--MyTextColor-->", ColorTranslator.ToHtml(_config.MyTextColor))
                .Replace("<!--MyDateColor-->", ColorTranslator.ToHtml(_config.MyDateColor))
                .Replace("<!--ChatPartnerNameColor-->", ColorTranslator.ToHtml(_config.ChatPartnerNameColor))
                .Replace("<!--ChatPartnerDateColor-->", ColorTranslator.ToHtml(_config.ChatPartnerDateColor));
        }
    }
}
