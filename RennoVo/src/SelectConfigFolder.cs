/*
 * Shows a dialog that proposes a folder taken from the application's startup folder, lets the user
 * replace it through a folder browser, and returns it through Path. The constructor fills the
 * read-only text box, the "..." button can overwrite it, and OK copies the text plus a backslash
 * into Path. Callers should read Path only after ShowDialog returns OK, since Cancel leaves it
 * unchanged.
 */
using System.ComponentModel;
using System;
using System.Windows.Forms;
using System.Drawing;

namespace RennoVo
{
	/// <summary>
	/// Dialog for choosing the server folder; Path is only set when OK is clicked and always ends
	/// with a backslash.
	/// </summary>
	public class SelectConfigFolder : Form
	{
		private IContainer components;
		private Button btSelectServerDir;
		private TextBox tbServerDir;
		private Label label1;
		private Button btCancel;
		private Button btOk;
		private GroupBox gbTarget;
		/// <summary>
		/// Backing store for Path; null until OK is clicked, unless a caller sets Path first.
		/// </summary>
		private string m_Path;

		public SelectConfigFolder()
		{
			InitializeComponent();

            // A UNC path (starting with "\\") is offered as it is, only without the trailing
            // backslash.
            if (Application.StartupPath.StartsWith("\\\\"))
			{
				tbServerDir.Text = Application.StartupPath.TrimEnd('\\');
			}
			else
			{
                // Otherwise the application folder is taken to end in the config or server folder
                // name, and that suffix is cut off to reach the parent folder.
                if (Application.StartupPath.EndsWith(System.IO.Path.GetFileName(Application.StartupPath)))
				{
                    // For example, "D:\Apps\RennoVo" loses "RennoVo" and becomes "D:\Apps\", then
                    // is trimmed to "D:\Apps".
                    tbServerDir.Text = Application.StartupPath.Substring(0, Application.StartupPath.Length - System.IO.Path.GetFileName(Application.StartupPath).Length).TrimEnd('\\');
				}
				else
				{
                    tbServerDir.Text = Application.StartupPath.Substring(0, Application.StartupPath.Length - System.IO.Path.GetFileName(Application.StartupPath).Length).TrimEnd('\\');
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectConfigFolder));
			btSelectServerDir = new Button();
			tbServerDir = new TextBox();
			label1 = new Label();
			btCancel = new Button();
			btOk = new Button();
			gbTarget = new GroupBox();
			SuspendLayout();
			// 
			// btSelectServerDir
			// 
			btSelectServerDir.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
			btSelectServerDir.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			btSelectServerDir.Location = new Point(417, 13);
			btSelectServerDir.Name = "btSelectServerDir";
			btSelectServerDir.Size = new Size(29, 22);
			btSelectServerDir.TabIndex = 5;
			btSelectServerDir.Text = "...";
			btSelectServerDir.UseVisualStyleBackColor = true;
			btSelectServerDir.Click += btSelectServerDir_Click;
			// 
			// tbServerDir
			// 
			tbServerDir.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
														| AnchorStyles.Right)));
			tbServerDir.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			tbServerDir.Location = new Point(9, 15);
			tbServerDir.Name = "tbServerDir";
			tbServerDir.ReadOnly = true;
			tbServerDir.Size = new Size(402, 20);
			tbServerDir.TabIndex = 4;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			label1.Location = new Point(7, 13);
			label1.Name = "label1";
			label1.Size = new Size(0, 13);
			label1.TabIndex = 6;
			// 
			// btCancel
			// 
			btCancel.DialogResult = DialogResult.Cancel;
			btCancel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			btCancel.Location = new Point(289, 91);
			btCancel.Name = "btCancel";
			btCancel.Size = new Size(75, 26);
			btCancel.TabIndex = 7;
			// 
			// btOk
			// 
			btOk.BackColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(212)))));
			btOk.DialogResult = DialogResult.OK;
			btOk.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			btOk.ForeColor = Color.White;
			btOk.Location = new Point(370, 91);
			btOk.Name = "btOk";
			btOk.Size = new Size(75, 26);
			btOk.TabIndex = 8;
			btOk.UseVisualStyleBackColor = false;
			btOk.Click += btOk_Click;
			// 
			// gbTarget
			// 
			gbTarget.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
														| AnchorStyles.Right)));
			gbTarget.Location = new Point(5, 49);
			gbTarget.Name = "gbTarget";
			gbTarget.Size = new Size(441, 1);
			gbTarget.TabIndex = 9;
			gbTarget.TabStop = false;
			// 
			// SelectConfigFolder
			// 
			AcceptButton = btOk;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btCancel;
			ClientSize = new Size(455, 124);
			ControlBox = false;
			Controls.Add(gbTarget);
			Controls.Add(btOk);
			Controls.Add(btCancel);
			Controls.Add(label1);
			Controls.Add(btSelectServerDir);
			Controls.Add(tbServerDir);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = ((Icon)(resources.GetObject("$this.Icon")));
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "SelectConfigFolder";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "RennoVo Configuration";
			ResumeLayout(false);
			PerformLayout();
		}

		public string Path
		{
			get { return m_Path; }
			set { m_Path = value; }
		}

		private void btOk_Click(object sender, EventArgs e)
		{
			// The text box keeps no trailing backslash, so appending one gives a single separator,
			// except at a drive root the browser returns as "C:\".
			Path = tbServerDir.Text + "\\";
		}

		private void btSelectServerDir_Click(object sender, EventArgs e)
		{
			// The description text comes from the language resources; cancelling the browser keeps
			// the current text.
			var folderDialog = new FolderBrowserDialog {Description = GlobalResources.Language.GetString("SelectFolder")};
			if (folderDialog.ShowDialog(this) == DialogResult.OK)
				tbServerDir.Text = folderDialog.SelectedPath;
		}
	}
}
