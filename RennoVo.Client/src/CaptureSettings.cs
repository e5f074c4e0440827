/*
 * A modal dialog that shows the auto-capture flag, capture interval in seconds and data-set count
 * in a checkbox and two spinners, then returns the edited values through read-only properties. OK
 * and Cancel close it with the matching dialog result.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using RennoVo.Lib;

namespace RennoVo
{
	public class CaptureSettings : BaseForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox gbMain;
		private System.Windows.Forms.Button btOk;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Label lbMaxDataSets;
		private System.Windows.Forms.CheckBox cbAutoCapture;
		private System.Windows.Forms.NumericUpDown nudInterval;
		private System.Windows.Forms.Label lbSeconds;
		private System.Windows.Forms.NumericUpDown nudDataSets;
		private System.Windows.Forms.Label lbCaptureInterval;

		public int CaptureDataSets
		{
			get { return (int)nudDataSets.Value; }
		}

		public bool AutoCapture
		{
			get { return cbAutoCapture.Checked; }
		}

		public int CaptureInterval
		{
			get { return (int)nudInterval.Value; }
		}

		public CaptureSettings(bool _autoCapture, int _interval, int _dataSets)
		{
			InitializeComponent();
			// With a current server, the interval floor becomes that server's client poll
			// frequency instead of the designer minimum of 1.
			if (ApplicationBaseClass.CurrentServer != null)
				nudInterval.Minimum = ApplicationBaseClass.CurrentServer.PHPConfig.PollFrequencyClients;
			cbAutoCapture.Checked = _autoCapture;
			// Setting a spinner Value below its Minimum throws, so a low interval is raised to the
			// floor; for example, 5 with a floor of 10 shows 10.
			if (_interval < nudInterval.Minimum)
				nudInterval.Value = nudInterval.Minimum;
			else
				nudInterval.Value = _interval;
			nudDataSets.Value = _dataSets;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit Dispose, not from the finalizer.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CaptureSettings));
			this.gbMain = new System.Windows.Forms.GroupBox();
			this.nudInterval = new System.Windows.Forms.NumericUpDown();
			this.lbSeconds = new System.Windows.Forms.Label();
			this.nudDataSets = new System.Windows.Forms.NumericUpDown();
			this.lbCaptureInterval = new System.Windows.Forms.Label();
			this.lbMaxDataSets = new System.Windows.Forms.Label();
			this.cbAutoCapture = new System.Windows.Forms.CheckBox();
			this.btCancel = new System.Windows.Forms.Button();
			this.btOk = new System.Windows.Forms.Button();
			this.gbMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudInterval)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDataSets)).BeginInit();
			this.SuspendLayout();
			// 
			// gbMain
			// 
			this.gbMain.AccessibleDescription = null;
			this.gbMain.AccessibleName = null;
			resources.ApplyResources(this.gbMain, "gbMain");
			this.gbMain.BackgroundImage = null;
			this.gbMain.Controls.Add(this.nudInterval);
			this.gbMain.Controls.Add(this.lbSeconds);
			this.gbMain.Controls.Add(this.nudDataSets);
			this.gbMain.Controls.Add(this.lbCaptureInterval);
			this.gbMain.Controls.Add(this.lbMaxDataSets);
			this.gbMain.Controls.Add(this.cbAutoCapture);
			this.gbMain.Font = null;
			this.gbMain.Name = "gbMain";
			this.gbMain.TabStop = false;
			// 
			// nudInterval
			// 
			this.nudInterval.AccessibleDescription = null;
			this.nudInterval.AccessibleName = null;
			resources.ApplyResources(this.nudInterval, "nudInterval");
			this.nudInterval.Font = null;
			this.nudInterval.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.nudInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudInterval.Name = "nudInterval";
			this.nudInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// lbSeconds
			// 
			this.lbSeconds.AccessibleDescription = null;
			this.lbSeconds.AccessibleName = null;
			resources.ApplyResources(this.lbSeconds, "lbSeconds");
			this.lbSeconds.Font = null;
			this.lbSeconds.Name = "lbSeconds";
			// 
			// nudDataSets
			// 
			this.nudDataSets.AccessibleDescription = null;
			this.nudDataSets.AccessibleName = null;
			resources.ApplyResources(this.nudDataSets, "nudDataSets");
			this.nudDataSets.Font = null;
			this.nudDataSets.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
			this.nudDataSets.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudDataSets.Name = "nudDataSets";
			this.nudDataSets.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// lbCaptureInterval
			// 
			this.lbCaptureInterval.AccessibleDescription = null;
			this.lbCaptureInterval.AccessibleName = null;
			resources.ApplyResources(this.lbCaptureInterval, "lbCaptureInterval");
			this.lbCaptureInterval.Font = null;
			this.lbCaptureInterval.Name = "lbCaptureInterval";
			// 
			// lbMaxDataSets
			// 
			this.lbMaxDataSets.AccessibleDescription = null;
			this.lbMaxDataSets.AccessibleName = null;
			resources.ApplyResources(this.lbMaxDataSets, "lbMaxDataSets");
			this.lbMaxDataSets.Font = null;
			this.lbMaxDataSets.Name = "lbMaxDataSets";
			// 
			// cbAutoCapture
			// 
			this.cbAutoCapture.AccessibleDescription = null;
			this.cbAutoCapture.AccessibleName = null;
			resources.ApplyResources(this.cbAutoCapture, "cbAutoCapture");
			this.cbAutoCapture.BackgroundImage = null;
			this.cbAutoCapture.Font = null;
			this.cbAutoCapture.Name = "cbAutoCapture";
			this.cbAutoCapture.UseVisualStyleBackColor = true;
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
			// CaptureSettings
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.btOk);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.gbMain);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CaptureSettings";
			this.gbMain.ResumeLayout(false);
			this.gbMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudInterval)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDataSets)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
