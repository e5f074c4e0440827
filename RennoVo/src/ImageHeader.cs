/*
 * Draws a clickable header control: a rounded rectangle filled with a vertical gradient, outlined
 * in a border colour, with a title string drawn on top. While the mouse is over it, a second pair
 * of gradient colours and a separate text colour are used. The mouse enter and leave handlers set
 * Hover, and its setter invalidates the control, so OnPaint redraws with the matching colours.
 * Every appearance property setter also invalidates, so each change shows on the next paint.
 * InternMessage, also in this file, is a plain message record that turns itself into one XML
 * element with Base64-encoded values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RennoVo
{
	[Localizable( true)]
	public class ImageHeader : UserControl
	{
		#region Fields

		/// <summary>
		/// Created in InitializeComponent as a Container and disposed by Dispose only when
		/// disposing is true.
		/// </summary>
		private object components = null;

		HeaderForm m_HeaderForm = HeaderForm.RoundedAll;
		/// <summary>
		/// A multiplier, not a literal diameter: GetRoundedRect multiplies its radius argument by
		/// this, so with OnPaint's 3.1 and the default 20 each corner arc is 62 units across.
		/// </summary>
		private float m_Diameter = 20;
		private object m_Title = "";
		private bool m_Hover = false;
		/// <summary>
		/// Each change of Hover ends with this holding the same value as Hover.
		/// </summary>
		private bool m_HoverActive = false;
		private Point m_TitleLocation = new Point(0, 0);
		private TextDirection m_TextDirection = TextDirection.Normal;
		private Color m_StartColor = Color.Blue;
		private Color m_EndColor = Color.Green;
		private Color m_HoverStartColor = Color.Blue;
		private Color m_HoverEndColor = Color.Green;
		private Color m_BorderColor = Color.Green;
		private Color m_MouseOverTextColor = Color.Red;

		#endregion
		#region Constructor

		public ImageHeader()
		{
			// Hover follows the pointer only through these two handlers, which set the property
			// and so cause a repaint.
			this.MouseLeave += new EventHandler(ImageHeader_MouseLeave);
			this.MouseEnter += new EventHandler(ImageHeader_MouseEnter);

			this.Cursor = Cursors.Hand;

			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				((IDisposable)(this.components)).Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ResumeLayout(false);
		}

		#endregion
		#region Properties

		[Localizable( false)]
		public bool Hover
		{
			get
			{
				return this.m_Hover;
			}

			set
			{
				// Only a real change of state repaints, so a repeated enter or leave with the same
				// value does nothing.
				if (m_Hover != value)
				{
					m_Hover = value;

					if (!Hover || !m_HoverActive)
					{
						// Assigning the same value re-enters this setter, which returns at once
						// because m_Hover already equals value.
						this.Hover = m_Hover;
						this.m_HoverActive = true;
					}

					// Together with the branch above, this leaves m_HoverActive true after a
					// change to true and false after a change to false.
					if (!Hover)
					{
						this.m_HoverActive = false;
					}

					this.Invalidate();
				}
			}
		}

		[Localizable( false)]
		public Color MouseOverTextColor
		{
			get
			{
				return this.m_MouseOverTextColor;
			}

			set
			{
				this.m_MouseOverTextColor = value;
				this.Invalidate();
			}
		}

		[Localizable( false)]
		public Color BorderColor
		{
			get
			{
				return this.m_BorderColor;
			}

			set
			{
				this.m_BorderColor = value;
				this.Invalidate();
			}
		}

		[Localizable( false)]
		public Color StartColor
		{
			get
			{
				return this.m_StartColor;
			}

			set
			{
				this.m_StartColor = value;
				this.Invalidate();
			}
		}

		[Localizable( false)]
		public Color EndColor
		{
			get
			{
				return this.m_EndColor;
			}

			set
			{
				this.m_EndColor = value;
				this.Invalidate();
			}
		}

		[Localizable( false)]
		public Color HoverStartColor
		{
			get
			{
				return this.m_HoverStartColor;
			}

			set
			{
				this.m_HoverStartColor = value;
				this.Invalidate();
			}
		}

		[Localizable( false)]
		public Color HoverEndColor
		{
			get
			{
				return this.m_HoverEndColor;
			}

			set
			{
				this.m_HoverEndColor = value;
				this.Invalidate();
			}
		}

		[Localizable( false)]
		public TextDirection TextDirection
		{
			get
			{
				return this.m_TextDirection;
			}

			set
			{
				this.m_TextDirection = value;
				this.Invalidate();
			}
		}

		[Localizable( false)]
		public Point TitleLocation
		{
			get
			{
				return this.m_TitleLocation;
			}

			set
			{
				this.m_TitleLocation = value;
				this.Invalidate();
			}
		}

		[Localizable( true)]
		public string Title
		{
			get
			{
				// Convert.ToString turns a null title into an empty string, so painting never
				// receives null.
				return Convert.ToString(this.m_Title);
			}

			set
			{
				this.m_Title = value;
				this.Invalidate();
			}
		}

		[Localizable( false)]
		public HeaderForm HeaderForm
		{
			get
			{
				return this.m_HeaderForm;
			}
			set
			{
				this.m_HeaderForm = value;
				Invalidate();
			}
		}

		[Localizable( false)]
		public float Diameter
		{
			get
			{
				return this.m_Diameter;
			}
			set
			{
				this.m_Diameter = value;
				Invalidate();
			}
		}

		#endregion
		#region Methods

		/// <summary>
		/// GetRoundedRect
		/// </summary>
		private GraphicsPath GetRoundedRect(RectangleF baseRect, float radius)
		{

			//  if corner radius is less than or equal to zero, 

			//  return the original rectangle 

			if (radius <= 0.0F)
			{
				GraphicsPath mPath = new GraphicsPath();
				mPath.AddRectangle(baseRect);
				mPath.CloseFigure();
				return mPath;
			}

			//  create the arc for the rectangle sides and declare 

			//  a graphics path object for the drawing 

			float diameter = radius * this.m_Diameter;
			// The arc box is a square, diameter on each side, starting at the rectangle's top-left
			// corner; each later corner moves only the coordinate that changes.
			SizeF sizeF = new SizeF(diameter, diameter);
			RectangleF arc = new RectangleF(baseRect.Location, sizeF);
			GraphicsPath path = new GraphicsPath();

			//  top left arc   

			path.AddArc(arc, 180, 90);

			//  top right arc   
			arc.X = baseRect.Right - diameter;
			// Angles are degrees clockwise from the positive x axis: 180–270 is top-left, 270–360
			// top-right, 0–90 bottom-right and 90–180 bottom-left, so the arcs join into one
			// outline in drawing order.
			path.AddArc(arc, 270, 90);

			//  bottom right arc  
			arc.Y = baseRect.Bottom - diameter;
			path.AddArc(arc, 0, 90);

			//  bottom left arc 
			arc.X = baseRect.Left;
			path.AddArc(arc, 90, 90);

			// CloseFigure joins the last arc back to the first with a straight left edge.
			path.CloseFigure();
			return path;
		}
		#endregion

		private void ImageHeader_MouseLeave(object sender, EventArgs e)
		{
			Hover = false;
		}

		private void ImageHeader_MouseEnter(object sender, EventArgs e)
		{
			Hover = true;
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint(e);

			Graphics graphics = e.Graphics;

			graphics.CompositingQuality = CompositingQuality.AssumeLinear;
			graphics.SmoothingMode = SmoothingMode.AntiAlias;

			// The brush's own rectangle sets the span of the gradient; an angle of 90 runs it from
			// the start colour at the top to the end colour at the bottom.
			Rectangle rect = new Rectangle(0, 2, this.Width - 2, this.Height - 2);
			Brush brush;

			if (!Hover)
			{
				brush = new LinearGradientBrush(rect, this.m_StartColor, this.m_EndColor, 90.0F);
			}
			else
			{
				brush = new LinearGradientBrush(rect, this.m_HoverStartColor, this.m_HoverEndColor, 90.0F);
			}

			RectangleF rectangleF = new RectangleF(0.5f, 4.5f, Width, Height);

			// Passing 3.1 as the radius makes each corner arc 3.1 × Diameter across: 62 with the
			// default Diameter of 20.
			GraphicsPath graphicsPath = GetRoundedRect(rectangleF, 3.1f);
			graphics.FillPath(brush, graphicsPath);
			graphics.DrawPath(new Pen(new SolidBrush(this.m_BorderColor)), graphicsPath);

			// The text brush replaces the gradient brush: the mouse-over colour while hovering,
			// otherwise the control's ForeColor.
			brush = new SolidBrush(Hover ? this.m_MouseOverTextColor : this.ForeColor);
			Point titleLocation = new Point(this.TitleLocation.X, this.TitleLocation.Y);

			// Any value other than Normal draws the title with DirectionVertical, starting from
			// TitleLocation.
			if (this.TextDirection == TextDirection.Normal)
			{
				graphics.DrawString(Convert.ToString(this.Title), this.Font, brush, titleLocation);
			}
			else
			{
				graphics.DrawString(Convert.ToString(this.Title), this.Font, brush, titleLocation.X, titleLocation.Y, new StringFormat(StringFormatFlags.DirectionVertical));
			}
		}
	}

	public class InternMessage
	{
		/// <summary>
		/// These fields are objects read back through Convert.ToString, so a property never set
		/// reads as an empty string; the constructor does not set ID, so it stays empty until
		/// assigned.
		/// </summary>
		private object m_Text;
		private object m_ReceiverId;
		private object m_Title;
		private object m_Special;
		private object m_ID;

		public InternMessage(string _text, string _receiver, string _title, string _special)
		{
			this.m_Text = _text;
			this.m_ReceiverId = _receiver;
			this.m_Title = _title;
			this.m_Special = _special;
		}

		#region Public Methods

		public string Text
		{
			get
			{
				return Convert.ToString(this.m_Text);
			}
			set
			{
				this.m_Text = value;
			}
		}

		public string ReceiverId
		{
			get
			{
				return Convert.ToString(this.m_ReceiverId);
			}
			set
			{
				this.m_ReceiverId = value;
			}
		}

		public string Title
		{
			get
			{
				return Convert.ToString(this.m_Title);
			}
			set
			{
				this.m_Title = value;
			}
		}

		public string Special
		{
			get
			{
				return Convert.ToString(this.m_Special);
			}
			set
			{
				this.m_Special = value;
			}
		}

		public string ID
		{
			get
			{
				return Convert.ToString(this.m_ID);
			}
			set
			{
				this.m_ID = value;
			}
		}

		/// <summary>
		/// The message as one &lt;message .../&gt; element for the post queue: id, receiver,
		/// title and special as Base64 attributes, the text Base64 encoded as its content.
		/// </summary>
		public string ToQueueXml()
		{
			// The element is created by a throwaway document and never appended to it; OuterXml
			// still renders that single element with its attributes and content.
			System.Xml.XmlDocument document = new System.Xml.XmlDocument();
			System.Xml.XmlElement element = document.CreateElement("message");
			element.SetAttribute("id", Base64.Encode(this.ID));
			element.SetAttribute("receiver", Base64.Encode(this.ReceiverId));
			element.SetAttribute("title", Base64.Encode(this.Title));
			element.SetAttribute("special", Base64.Encode(this.Special));
			element.InnerText = Base64.Encode(this.Text);
			return element.OuterXml;
		}

		#endregion
	}
}
