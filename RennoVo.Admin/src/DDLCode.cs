/*
 * Shows a dialog that builds a script from a resource template and lets the user copy it to the
 * clipboard. The constructor lays out the controls, stores the user groups and fills the code box.
 * Every change to the name box rebuilds the whole text: placeholders take the typed name and the
 * product version, then one block adds two entries per group. The code box is read-only, so its
 * text changes only through these rebuilds.
 */
using RennoVo.Data;
using Native.Loader;
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace RennoVo
{
  public class DDLCode : BaseForm
  {
    /// <summary>
    /// Assigned once in the constructor and enumerated on every rebuild, so the entries follow the
    /// order of its Values collection.
    /// </summary>
    private UserGroupList groups;
    /// <summary>
    /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private TextBox codeTextBox;
    private Button copyButton;
    private Button okButton;
    private Label nameLabel;
    private TextBox nameTextBox;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DDLCode(UserGroupList _groups)
    {
      this.components = null;
      // Must run before UpdateCode, which writes codeTextBox and reads nameTextBox; until this
      // call both fields are null.
      this.InitializeComponent();
      this.groups = _groups;
      // Must run after groups is assigned, because UpdateCode enumerates it to build the per-group
      // entries.
      this.UpdateCode();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CopyButton_Click(object o, EventArgs v)
    {
      try
      {
        // Clipboard failures, such as another process holding the clipboard, are swallowed so the
        // dialog stays usable.
        System.Windows.Forms.Clipboard.SetText(this.codeTextBox.Text);
        // Selecting the text shows what was copied; HideSelection is false, so the highlight stays
        // after focus moves to the button.
        this.codeTextBox.SelectAll();
      }
      catch
      {
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void NameTextBox_TextChanged(object o, EventArgs v)
    {
      // Fires on each keystroke, so the text always matches the current name without a separate
      // refresh step.
      this.UpdateCode();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdateCode()
    {
      // The template is rebuilt from the resource on every call, so repeated typing never stacks
      // earlier substitutions.
      this.codeTextBox.Text = GlobalResources.Scripts.GetString(NativeLoader.ReadEncryptedString(13196)).Replace(NativeLoader.ReadEncryptedString(13216), "").Replace(NativeLoader.ReadEncryptedString(13226), this.nameTextBox.Text).Replace(NativeLoader.ReadEncryptedString(13256), Application.ProductVersion.ToString());
      string groupEntries = "";
      // Resetting to zero on each call keeps the indices the same across rebuilds. For example,
      // with two groups the indices are always 0 to 3.
      int entryIndex = 0;
      // entryIndex increases twice per group, so each group gets two consecutive entry indices: the
      // first group gets 0 and 1, the second 2 and 3.
      foreach (UserGroup userGroup in this.groups.Values)
      {
        // Resource text is read with an explicit culture, so it does not follow the current UI
        // culture.
        groupEntries += NativeLoader.ReadEncryptedString(13288) + this.nameTextBox.Text + NativeLoader.ReadEncryptedString(13318) + entryIndex++ + NativeLoader.ReadEncryptedString(13912) + userGroup.Id + NativeLoader.ReadEncryptedString(13930) + GlobalResources.Emails.GetString(NativeLoader.ReadEncryptedString(14940), new System.Globalization.CultureInfo(NativeLoader.ReadEncryptedString(14972))) + NativeLoader.ReadEncryptedString(14986) + GlobalResources.Emails.GetString(NativeLoader.ReadEncryptedString(14996), new System.Globalization.CultureInfo(NativeLoader.ReadEncryptedString(15036))) + NativeLoader.ReadEncryptedString(15050) + PredefinedMessage.m_DefaultQueueWaitingMessageTime + NativeLoader.ReadEncryptedString(15064);
        // The second entry for the same group uses the next index and different resource keys. It
        // repeats the name, the group Id and the default waiting time.
        groupEntries += NativeLoader.ReadEncryptedString(15072) + this.nameTextBox.Text + NativeLoader.ReadEncryptedString(15102) + entryIndex++ + NativeLoader.ReadEncryptedString(15696) + userGroup.Id + NativeLoader.ReadEncryptedString(15714) + GlobalResources.Emails.GetString(NativeLoader.ReadEncryptedString(16846), new System.Globalization.CultureInfo(NativeLoader.ReadEncryptedString(16878))) + NativeLoader.ReadEncryptedString(16892) + GlobalResources.Emails.GetString(NativeLoader.ReadEncryptedString(16902), new System.Globalization.CultureInfo(NativeLoader.ReadEncryptedString(16942))) + NativeLoader.ReadEncryptedString(16956) + PredefinedMessage.m_DefaultQueueWaitingMessageTime + NativeLoader.ReadEncryptedString(16970);
      }
      // This runs last so the group block is not altered by the earlier replacements; with no
      // groups, the placeholder is replaced by an empty string.
      this.codeTextBox.Text = this.codeTextBox.Text.Replace(NativeLoader.ReadEncryptedString(16978), groupEntries);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing)
    {
      // Only managed disposal with an existing container releases components. Base disposal runs
      // in every case.
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Layout is suspended while each control gets its resource-driven settings. Setting
    /// DialogResult.OK on okButton makes a modal showing close with that result when it is clicked.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (DDLCode));
      this.codeTextBox = new System.Windows.Forms.TextBox();
      this.copyButton = new System.Windows.Forms.Button();
      this.okButton = new System.Windows.Forms.Button();
      this.nameLabel = new System.Windows.Forms.Label();
      this.nameTextBox = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      this.codeTextBox.AccessibleDescription = null;
      this.codeTextBox.AccessibleName = null;
      resources.ApplyResources(this.codeTextBox, NativeLoader.ReadEncryptedString(17016));
      this.codeTextBox.BackColor = System.Drawing.Color.White;
      this.codeTextBox.BackgroundImage = null;
      this.codeTextBox.Font = null;
      this.codeTextBox.HideSelection = false;
      this.codeTextBox.Name = NativeLoader.ReadEncryptedString(17032);
      this.codeTextBox.ReadOnly = true;
      this.copyButton.AccessibleDescription = null;
      this.copyButton.AccessibleName = null;
      resources.ApplyResources(this.copyButton, NativeLoader.ReadEncryptedString(17048));
      this.copyButton.BackgroundImage = null;
      this.copyButton.Font = null;
      this.copyButton.Name = NativeLoader.ReadEncryptedString(17064);
      this.copyButton.UseVisualStyleBackColor = true;
      this.copyButton.Click += new System.EventHandler(this.CopyButton_Click);
      this.okButton.AccessibleDescription = null;
      this.okButton.AccessibleName = null;
      resources.ApplyResources(this.okButton, NativeLoader.ReadEncryptedString(17080));
      this.okButton.BackgroundImage = null;
      this.okButton.DialogResult = DialogResult.OK;
      this.okButton.Font = null;
      this.okButton.Name = NativeLoader.ReadEncryptedString(17092);
      this.okButton.UseVisualStyleBackColor = true;
      this.nameLabel.AccessibleDescription = null;
      this.nameLabel.AccessibleName = null;
      resources.ApplyResources(this.nameLabel, NativeLoader.ReadEncryptedString(17104));
      this.nameLabel.Font = null;
      this.nameLabel.Name = NativeLoader.ReadEncryptedString(17124);
      this.nameTextBox.AccessibleDescription = null;
      this.nameTextBox.AccessibleName = null;
      resources.ApplyResources(this.nameTextBox, NativeLoader.ReadEncryptedString(17144));
      this.nameTextBox.BackgroundImage = null;
      this.nameTextBox.Font = null;
      this.nameTextBox.Name = NativeLoader.ReadEncryptedString(17164);
      this.nameTextBox.TextChanged += new System.EventHandler(this.NameTextBox_TextChanged);
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, NativeLoader.ReadEncryptedString(17184));
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.nameTextBox);
      this.Controls.Add(this.nameLabel);
      this.Controls.Add(this.okButton);
      this.Controls.Add(this.copyButton);
      this.Controls.Add(this.codeTextBox);
      this.Font = null;
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.Name = NativeLoader.ReadEncryptedString(17198);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
