using System.Drawing;

namespace RennoVo
{
    /// <summary>
    /// How a site's chat invitation appears on a page: style, position, effect and shadow.
    /// </summary>
    public class Invitation
    {
        public string StyleId { get; set; } = string.Empty;
        public int DisplayPosition { get; set; }
        public int Margin { get; set; }
        public int SlideSpeed { get; set; }
        public int Effect { get; set; }
        public bool CloseOnClick { get; set; }
        public bool Shadow { get; set; }
        public int ShadowBlur { get; set; }
        public int ShadowPosition { get; set; }
        public Color ShadowColor { get; set; } = Color.Black;
        public bool Background { get; set; }
        public Color BackgroundColor { get; set; } = Color.White;
        public double BackgroundOpacity { get; set; }
    }
}
