using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RennoVo.ProductManager
{
    public class GradientPanel : Panel
    {
        /// <summary>
        /// Angle is in degrees, clockwise from the x-axis. At 90 the start colour is at the top and
        /// the end colour at the bottom.
        /// </summary>
        private int angle = 90;

        private Color m_StartColor = Color.White;

        private Color m_EndColor = Color.White;

        private IContainer components;

        public GradientPanel()
        {
            this.InitializeComponent();
        }

        public int Angle
        {
            get
            {
                return this.angle;
            }
            set
            {
                this.angle = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Both colours default to White, so the panel paints plain white until one is set.
        /// </summary>
        public Color StartColor
        {
            set
            {
                this.m_StartColor = value;
                this.Invalidate();
            }
        }

        public Color EndColor
        {
            set
            {
                this.m_EndColor = value;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle bounds = this.ClientRectangle;
            // LinearGradientBrush throws on a zero-width or zero-height rectangle, for example
            // when the panel is collapsed.
            if (bounds.Width > 0 && bounds.Height > 0)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(bounds, this.m_StartColor, this.m_EndColor, (float)this.angle))
                    e.Graphics.FillRectangle(brush, bounds);
            }
            // Calling the base after the fill lets Paint handlers draw over the gradient.
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = (IContainer)new System.ComponentModel.Container();
        }
    }
}
