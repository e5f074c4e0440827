/*
 * A modal dialog that edits one color, shown both as hex text and as the background of a button.
 * Picking from the system color dialog writes hex text, and each text change parses that hex back
 * into the button and SelectedColor, so the text box is the single path through which edits reach
 * the color. The OK and Cancel buttons close the form through their DialogResult.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace RennoVo
{
	/// <summary>
	/// Zusammenfassung für ColorSelector.
	/// </summary>
	public class ColorSelector : BaseForm
	{
        private Color m_SelectedColor;
		public Color SelectedColor
		{
			get{ return m_SelectedColor; }
			set{ m_SelectedColor = value; }
		}
		private System.Windows.Forms.GroupBox gbColor;
		private System.Windows.Forms.Button btColor;
		private System.Windows.Forms.Label lbHEX;
		private System.Windows.Forms.TextBox tbHEX;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btOk;
		private System.ComponentModel.IContainer components;

		public ColorSelector(Color _current)
		{
            components = null;
			InitializeComponent();
            m_SelectedColor = _current;
            // Assigning the text raises tbHEX_TextChanged, which paints btColor with the starting
            // color.
            tbHEX.Text = HexColorConverter.ColorToHex(m_SelectedColor);
			m_HowToFind = "866_UltraV4_F_RennoVo_Server_Admin_Strategy";
		}
		private void btSelector_Click(object sender, System.EventArgs e)
		{
			ColorDialog cd = new ColorDialog();
            cd.Color = m_SelectedColor;
			if(cd.ShowDialog(this)!= DialogResult.OK)
				return;
            m_SelectedColor = cd.Color;
			tbHEX.Text = HexColorConverter.ColorToHex(m_SelectedColor);
		}

		private void tbHEX_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Six characters without a leading '#', e.g. "FF8000", become "#FF8000"; that
				// assignment fires this handler again, which then parses the prefixed text.
				if(tbHEX.Text.Length == 6 && tbHEX.Text.Substring(0,1) != "#")
				{
					tbHEX.Text = "#" + tbHEX.Text;
					return;
				}
				// If HexToColor throws on unfinished input, the empty catch keeps the previous
				// color.
				btColor.BackColor = HexColorConverter.HexToColor(tbHEX.Text);
                m_SelectedColor = btColor.BackColor;
			}
			catch{}
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt dieser Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorSelector));
			this.gbColor = new System.Windows.Forms.GroupBox();
			this.btColor = new System.Windows.Forms.Button();
			this.lbHEX = new System.Windows.Forms.Label();
			this.tbHEX = new System.Windows.Forms.TextBox();
			this.btCancel = new System.Windows.Forms.Button();
			this.btOk = new System.Windows.Forms.Button();
			this.gbColor.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbColor
			// 
			this.gbColor.AccessibleDescription = null;
			this.gbColor.AccessibleName = null;
			resources.ApplyResources(this.gbColor, "gbColor");
			this.gbColor.BackgroundImage = null;
			this.gbColor.Controls.Add(this.btColor);
			this.gbColor.Controls.Add(this.lbHEX);
			this.gbColor.Controls.Add(this.tbHEX);
			this.gbColor.Font = null;
			this.gbColor.Name = "gbColor";
			this.gbColor.TabStop = false;
			// 
			// btColor
			// 
			this.btColor.AccessibleDescription = null;
			this.btColor.AccessibleName = null;
			resources.ApplyResources(this.btColor, "btColor");
			this.btColor.BackgroundImage = null;
			this.btColor.Font = null;
			this.btColor.Name = "btColor";
			this.btColor.UseVisualStyleBackColor = true;
			this.btColor.Click += new System.EventHandler(this.btSelector_Click);
			// 
			// lbHEX
			// 
			this.lbHEX.AccessibleDescription = null;
			this.lbHEX.AccessibleName = null;
			resources.ApplyResources(this.lbHEX, "lbHEX");
			this.lbHEX.Font = null;
			this.lbHEX.Name = "lbHEX";
			// 
			// tbHEX
			// 
			this.tbHEX.AccessibleDescription = null;
			this.tbHEX.AccessibleName = null;
			resources.ApplyResources(this.tbHEX, "tbHEX");
			this.tbHEX.BackgroundImage = null;
			this.tbHEX.Font = null;
			this.tbHEX.Name = "tbHEX";
			this.tbHEX.TextChanged += new System.EventHandler(this.tbHEX_TextChanged);
			// 
			// btCancel
			// 
			this.btCancel.AccessibleDescription = null;
			this.btCancel.AccessibleName = null;
			resources.ApplyResources(this.btCancel, "btCancel");
			this.btCancel.BackgroundImage = null;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Font = null;
			this.btCancel.Name = "btCancel";
			this.btCancel.UseVisualStyleBackColor = true;
			// 
			// btOk
			// 
			this.btOk.AccessibleDescription = null;
			this.btOk.AccessibleName = null;
			resources.ApplyResources(this.btOk, "btOk");
			this.btOk.BackgroundImage = null;
			this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOk.Font = null;
			this.btOk.Name = "btOk";
			this.btOk.UseVisualStyleBackColor = true;
			// 
			// ColorSelector
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.btOk);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.gbColor);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ColorSelector";
			this.gbColor.ResumeLayout(false);
			this.gbColor.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion Vom Komponenten-Designer generierter Code
	}
}
