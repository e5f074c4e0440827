using System;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVo.Classes
{
    /// <summary>
    /// Panel with a footer strip at the bottom that shows Title and SubTitle on the left and the
    /// Close button on the right. The strip is kept free by the bottom padding, so docked children
    /// fill only the area above it.
    /// </summary>
    public class WarningPanel : Panel
    {
        private const int FooterHeight = 40;

        private Button m_Close;

        private string m_Title = string.Empty;

        private string m_SubTitle = string.Empty;

        private bool m_UsePredefinedColors;

        private Color m_WarningBackColor = Color.FromArgb(0xf2, 0xf2, 0xf2);

        private Color m_TitleColor = Color.FromArgb(0x40, 0x40, 0x40);

        private Color m_SubTitleColor = Color.FromArgb(0x90, 0x90, 0x90);

        public WarningPanel()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.Padding = new Padding(0, 0, 0, WarningPanel.FooterHeight);
            this.m_Close = new Button();
            this.m_Close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_Close.Cursor = Cursors.Hand;
            this.m_Close.FlatStyle = FlatStyle.System;
            this.m_Close.Name = "m_Close";
            this.m_Close.Size = new Size(90, 23);
            this.m_Close.Text = "Close";
            this.m_Close.UseVisualStyleBackColor = true;
            this.Controls.Add(this.m_Close);
            this.PlaceCloseButton();
        }

        /// <summary>
        /// The button in the footer strip; hosts attach their own Click handler to it.
        /// </summary>
        public Button Close
        {
            get
            {
                return this.m_Close;
            }
        }

        public string Title
        {
            get
            {
                return this.m_Title;
            }
            set
            {
                this.m_Title = value == null ? string.Empty : value;
                this.Invalidate();
            }
        }

        public string SubTitle
        {
            get
            {
                return this.m_SubTitle;
            }
            set
            {
                this.m_SubTitle = value == null ? string.Empty : value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// True paints the footer in the colours given to SetNewWarningColors (or their
        /// defaults); false paints it in the panel's own BackColor and ForeColor.
        /// </summary>
        public bool UsePredefinedColors
        {
            get
            {
                return this.m_UsePredefinedColors;
            }
            set
            {
                this.m_UsePredefinedColors = value;
                this.Invalidate();
            }
        }

        public void SetNewWarningColors(Color _BackColor, Color _TitleColor, Color _SubTitleColor)
        {
            this.m_WarningBackColor = _BackColor;
            this.m_TitleColor = _TitleColor;
            this.m_SubTitleColor = _SubTitleColor;
            this.Invalidate();
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            this.PlaceCloseButton();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle footer = new Rectangle(0, this.ClientSize.Height - WarningPanel.FooterHeight, this.ClientSize.Width, WarningPanel.FooterHeight);
            if (footer.Width <= 0 || footer.Height <= 0)
                return;
            Color backColor = this.m_UsePredefinedColors ? this.m_WarningBackColor : this.BackColor;
            Color titleColor = this.m_UsePredefinedColors ? this.m_TitleColor : this.ForeColor;
            Color subTitleColor = this.m_UsePredefinedColors ? this.m_SubTitleColor : this.ForeColor;
            // A transparent BackColor would leave the strip unpainted, so it falls back to white.
            if (backColor.A == 0)
                backColor = Color.White;
            using (SolidBrush brush = new SolidBrush(backColor))
                e.Graphics.FillRectangle(brush, footer);
            using (Font titleFont = new Font(this.Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, this.m_Title, titleFont, new Point(footer.Left + 10, footer.Top + 4), titleColor);
                TextRenderer.DrawText(e.Graphics, this.m_SubTitle, this.Font, new Point(footer.Left + 10, footer.Top + 20), subTitleColor);
            }
        }

        private void PlaceCloseButton()
        {
            this.m_Close.Location = new Point(this.ClientSize.Width - this.m_Close.Width - 10, this.ClientSize.Height - (WarningPanel.FooterHeight + this.m_Close.Height) / 2);
        }
    }
}
