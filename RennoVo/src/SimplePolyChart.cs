/*
 * A WinForms control that plots lanes of points as dots and a row of striped bars, one per scale,
 * on an inner panel. Callers change Lanes and Scales through AddPoint and AppendScale, then call
 * Draw, which invalidates the panel so its Paint handler redraws everything. Dots and bars share
 * one vertical divisor, the current scale's Max, so raising it through AppendScale shrinks
 * everything drawn.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace RennoVo
{
    public class SimplePolyChart : UserControl
    {
        private bool m_Ready = false;
        private List<DrawLane> m_Lanes = new List<DrawLane>();
        private List<DrawScale> m_Scales = new List<DrawScale>();
        /// <summary>
        /// Its Max divides every drawn height; AppendScale replaces it only when a higher value
        /// arrives.
        /// </summary>
        private DrawScale m_CurrentScale = new DrawScale(0, 1, null);
        private Timestamp m_LastUpdate = new Timestamp(DateTime.Now);
        private int m_RefreshTime = 10;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pDraw;
        private System.Windows.Forms.Label lbBackground;
        private System.Windows.Forms.Label lbTimeA;
        private System.Windows.Forms.Label lbTimeC;
        private System.Windows.Forms.Label lbTimeE;
        private System.Windows.Forms.Label lbTimeG;

        /// <summary>
        /// The Paint handler is attached after InitializeComponent because pDraw is created there.
        /// </summary>
        public SimplePolyChart()
        {
            InitializeComponent();
            pDraw.Paint += new PaintEventHandler(pDraw_Paint);
            this.DoubleBuffered = true;
        }
        public int RefreshTime
        {
            get { return m_RefreshTime; }
            set { m_RefreshTime = value; }
        }
        public bool Ready
        {
            get { return m_Ready; }
            set { m_Ready = value; }
        }
        public Timestamp LastUpdate
        {
            get { return m_LastUpdate; }
            set { m_LastUpdate = value; }
        }
        public List<DrawScale> Scales
        {
            get { return m_Scales; }
            set { m_Scales = value; }
        }
        public List<DrawLane> Lanes
        {
            get { return m_Lanes; }
            set { m_Lanes = value; }
        }
        public Image MainBackground
        {
            get { return lbBackground.Image; }
            set { lbBackground.Image = value; }
        }
        public Image FlowBackground
        {
            get { return pDraw.BackgroundImage; }
            set { pDraw.BackgroundImage = value; }
        }
        public void Draw()
        {
            pDraw.Invalidate();
        }
        /// <summary>
        /// Replaces the lane's last point and never adds one, and only when the lane already holds
        /// two or more points; shorter lanes stay as they are, though LastUpdate still moves.
        /// </summary>
        public void AddPoint(Point _point, DrawLane _lane)
        {
            if (_lane.Points.Count >= 2)
            {
                _lane.Points[_lane.Points.Count - 1] = _point;
                lock (m_Lanes)
                {
                    // The lane is stored back at its own position in Lanes; a lane that is not in
                    // Lanes gives index -1 and the assignment throws.
                    m_Lanes[m_Lanes.IndexOf(_lane)] = _lane;
                }
            }
            LastUpdate = new Timestamp(DateTime.Now);
        }
        /// <summary>
        /// The current scale is replaced only when _highPoint exceeds its Max, and it is appended
        /// either way, so a run of lower values appends the same scale object again and again.
        /// </summary>
        public void AppendScale(int _highPoint)
        {
            if (_highPoint > m_CurrentScale.Max)
                m_CurrentScale = new DrawScale(_highPoint, 1, null);

            lock (m_Scales)
                m_Scales.Add(m_CurrentScale);
        }
        private void pDraw_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Any exception while painting ends that pass silently and keeps what was drawn so
            // far.
            try
            {
                Graphics graphics = e.Graphics;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                for (int l = 0; l < Lanes.Count; l++)
                {
                    for (int i = 0; i < Lanes[l].Points.Count; i++)
                    {
                        if (Lanes[l].Points[i] != new Point(-1, -1))
                        {
                            // Scaled height = panel height / HighPoint * Y; with height 198,
                            // HighPoint 10 and Y 5 that gives 99. The lane's point keeps its
                            // value; only the drawn point is scaled.
                            Point point = new Point(Lanes[l].Points[i].X, (int)((double)pDraw.ClientSize.Height / (m_CurrentScale.Max * 100) * (Lanes[l].Points[i].Y * 100)));
                            if (point.Y > pDraw.ClientSize.Height)
                                point = new Point(point.X, pDraw.ClientSize.Height);
                            // Y is flipped so 0 sits at the panel's bottom: a scaled Y of 99 in a
                            // 198-high panel puts the 6-by-6 ellipse's top at 198 - 99 - 4 = 95.
                            graphics.FillEllipse(new SolidBrush(Lanes[l].TopColor), new RectangleF(point.X, pDraw.ClientSize.Height - point.Y - 4, 6, 6));
                        }
                    }
                    // Bars are drawn inside the lane loop, so each lane repaints every bar in its
                    // own colour at alpha 60, with later lanes on top of earlier ones.
                    int x = 0;
                    for (int c = 0; c < Scales.Count; c++)
                    {
                        int height = (int)((double)pDraw.ClientSize.Height / (m_CurrentScale.Max * 100) * (Scales[c].Max * 100));
                        // Each bar is a sixth of the panel width: 300 gives 300 / 30 * 5 = 50, and
                        // bars start at 6, 57, 108 because each step is width + 1.
                        int width = (int)((double)pDraw.ClientSize.Width / 30 * 5);
                        if (height > pDraw.ClientSize.Height)
                            height = pDraw.ClientSize.Height;
                        // The strips are 2 pixels wide and placed 2 apart, so together they fill
                        // the bar solid.
                        for (int i = 0; i < width; i += 2)
                        {
                            graphics.FillRectangle(new SolidBrush(Color.FromArgb(60, Lanes[l].TopColor)), new RectangleF(6 + (x * (width + 1)) + i, pDraw.ClientSize.Height - 4 - height, 2, height + 4));
                        }
                        x++;
                    }

                }
            }
            catch { }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds a background label at the origin, four right-aligned time labels overlapping near
        /// the top, and the 300-by-198 drawing panel at (33, 28) whose client size the Paint
        /// handler scales against.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbBackground = new System.Windows.Forms.Label();
            this.lbTimeA = new System.Windows.Forms.Label();
            this.lbTimeC = new System.Windows.Forms.Label();
            this.lbTimeE = new System.Windows.Forms.Label();
            this.lbTimeG = new System.Windows.Forms.Label();
            this.pDraw = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lbBackground
            // 
            this.lbBackground.AutoSize = true;
            this.lbBackground.BackColor = System.Drawing.Color.Transparent;
            this.lbBackground.Location = new System.Drawing.Point(0, 0);
            this.lbBackground.Margin = new System.Windows.Forms.Padding(0);
            this.lbBackground.Name = "lbBackground";
            this.lbBackground.Size = new System.Drawing.Size(0, 13);
            this.lbBackground.TabIndex = 0;
            // 
            // lbTimeA
            // 
            this.lbTimeA.BackColor = System.Drawing.Color.Transparent;
            this.lbTimeA.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.lbTimeA.Location = new System.Drawing.Point(30, -3);
            this.lbTimeA.Margin = new System.Windows.Forms.Padding(0);
            this.lbTimeA.Name = "lbTimeA";
            this.lbTimeA.Size = new System.Drawing.Size(300, 27);
            this.lbTimeA.TabIndex = 1;
            this.lbTimeA.Text = "?";
            this.lbTimeA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTimeC
            // 
            this.lbTimeC.BackColor = System.Drawing.Color.Transparent;
            this.lbTimeC.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.lbTimeC.Location = new System.Drawing.Point(30, 5);
            this.lbTimeC.Margin = new System.Windows.Forms.Padding(0);
            this.lbTimeC.Name = "lbTimeC";
            this.lbTimeC.Size = new System.Drawing.Size(300, 25);
            this.lbTimeC.TabIndex = 2;
            this.lbTimeC.Text = "?";
            this.lbTimeC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTimeE
            // 
            this.lbTimeE.BackColor = System.Drawing.Color.Transparent;
            this.lbTimeE.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.lbTimeE.Location = new System.Drawing.Point(30, 12);
            this.lbTimeE.Margin = new System.Windows.Forms.Padding(0);
            this.lbTimeE.Name = "lbTimeE";
            this.lbTimeE.Size = new System.Drawing.Size(300, 20);
            this.lbTimeE.TabIndex = 3;
            this.lbTimeE.Text = "?";
            this.lbTimeE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTimeG
            // 
            this.lbTimeG.BackColor = System.Drawing.Color.Transparent;
            this.lbTimeG.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.lbTimeG.Location = new System.Drawing.Point(30, 16);
            this.lbTimeG.Margin = new System.Windows.Forms.Padding(0);
            this.lbTimeG.Name = "lbTimeG";
            this.lbTimeG.Size = new System.Drawing.Size(300, 16);
            this.lbTimeG.TabIndex = 4;
            this.lbTimeG.Text = "NOW";
            this.lbTimeG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pDraw
            // 
            this.pDraw.AutoSize = true;
            this.pDraw.Location = new System.Drawing.Point(33, 28);
            this.pDraw.Name = "pDraw";
            this.pDraw.Size = new System.Drawing.Size(300, 198);
            this.pDraw.TabIndex = 8;
            // 
            // SimplePolyChart
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pDraw);
            this.Controls.Add(this.lbTimeG);
            this.Controls.Add(this.lbTimeE);
            this.Controls.Add(this.lbTimeC);
            this.Controls.Add(this.lbTimeA);
            this.Controls.Add(this.lbBackground);
            this.Name = "SimplePolyChart";
            this.Size = new System.Drawing.Size(333, 227);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
