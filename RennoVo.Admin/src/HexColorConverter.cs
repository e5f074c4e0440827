using System.Drawing;

namespace RennoVo
{
    /// <summary>
    /// Colors as the web writes them: "#RRGGBB".
    /// </summary>
    public static class HexColorConverter
    {
        public static string ColorToHex(Color _color)
        {
            return "#" + _color.R.ToString("X2") + _color.G.ToString("X2") + _color.B.ToString("X2");
        }

        public static Color HexToColor(string _hex)
        {
            return ColorTranslator.FromHtml(_hex);
        }
    }
}
