using System.Drawing;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// The server configuration's editor of a site's chat invitation: style, position, effect,
    /// shadow and background.
    /// </summary>
    public class InvitationSettings : UserControl
    {
        private readonly ComboBox m_Style = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly NumericUpDown m_Position = new NumericUpDown();
        private readonly NumericUpDown m_Margin = new NumericUpDown();
        private readonly NumericUpDown m_SlideSpeed = new NumericUpDown();
        private readonly NumericUpDown m_Effect = new NumericUpDown();
        private readonly CheckBox m_Shadow = new CheckBox { Text = "Shadow" };
        private readonly NumericUpDown m_ShadowBlur = new NumericUpDown();
        private readonly NumericUpDown m_ShadowPosition = new NumericUpDown();
        private readonly CheckBox m_Background = new CheckBox { Text = "Background" };

        public InvitationSettings()
        {
            CloseOnClick = new CheckBox { Text = "Close on click" };
            BackgroundOpacity = new NumericUpDown { DecimalPlaces = 2, Maximum = 1, Increment = 0.1m };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            panel.Controls.AddRange(new Control[] { m_Style, m_Position, m_Margin, m_SlideSpeed, m_Effect, CloseOnClick, m_Shadow, m_ShadowBlur, m_ShadowPosition, m_Background, BackgroundOpacity });
            Controls.Add(panel);
        }

        public CheckBox CloseOnClick { get; private set; }
        public NumericUpDown BackgroundOpacity { get; private set; }
        public Color ShadowColor { get; set; }
        public Color BackgroundColor { get; set; }

        public void SetStyles(string[] _styles)
        {
            m_Style.Items.Clear();
            m_Style.Items.AddRange(_styles);
        }

        public string Style
        {
            get { return m_Style.SelectedItem == null ? string.Empty : m_Style.SelectedItem.ToString(); }
            set { m_Style.SelectedItem = value; }
        }

        public int Position { get { return (int)m_Position.Value; } set { m_Position.Value = value; } }
        public int OverlayMargin { get { return (int)m_Margin.Value; } set { m_Margin.Value = value; } }
        public int SlideSpeed { get { return (int)m_SlideSpeed.Value; } set { m_SlideSpeed.Value = value; } }
        public int SelectedOverlayEffect { get { return (int)m_Effect.Value; } set { m_Effect.Value = value; } }
        public bool Shadow { get { return m_Shadow.Checked; } set { m_Shadow.Checked = value; } }
        public int ShadowBlur { get { return (int)m_ShadowBlur.Value; } set { m_ShadowBlur.Value = value; } }
        public int ShadowPosition { get { return (int)m_ShadowPosition.Value; } set { m_ShadowPosition.Value = value; } }
        public bool Background { get { return m_Background.Checked; } set { m_Background.Checked = value; } }
    }
}
