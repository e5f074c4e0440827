using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// Picks one knowledge-base item (of the main window's Qrd) of the kinds asked for: Text is
    /// an item of text, Image, Media and File are file items. OK is taken only with an item
    /// selected; SelectedItem is the item picked.
    /// </summary>
    public class QRDResourceSelector : BaseForm
    {
        private ListView m_Items;
        private Button m_Ok;
        private Button m_Cancel;

        public QRDResourceSelector(List<RennoVo.Lib.Qrd.QrdItemType> _types, string _title, QRDResourceRequestorType _requestor, bool _multiSelect, bool _showFolders)
        {
            this.Text = string.IsNullOrEmpty(_title) ? "RennoVo" : _title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(360, 300);
            this.m_Items = new ListView();
            this.m_Items.View = View.List;
            this.m_Items.MultiSelect = _multiSelect;
            this.m_Items.HideSelection = false;
            this.m_Items.Location = new Point(12, 12);
            this.m_Items.Size = new Size(336, 240);
            foreach (QrdItem item in GlobalClass.MainWindow.RightControl.Qrd.Items)
                if (!item.IsDiscarded && QRDResourceSelector.IsOffered(item.Type, _types, _showFolders))
                {
                    ListViewItem row = new ListViewItem(item.Title);
                    row.Name = item.Id;
                    row.Tag = item;
                    this.m_Items.Items.Add(row);
                }
            this.m_Items.DoubleClick += new EventHandler(this.OnOkClick);
            this.m_Ok = new Button();
            this.m_Ok.Text = "OK";
            this.m_Ok.Location = new Point(192, 264);
            this.m_Ok.Click += new EventHandler(this.OnOkClick);
            this.m_Cancel = new Button();
            this.m_Cancel.Text = "Cancel";
            this.m_Cancel.DialogResult = DialogResult.Cancel;
            this.m_Cancel.Location = new Point(273, 264);
            this.Controls.Add(this.m_Items);
            this.Controls.Add(this.m_Ok);
            this.Controls.Add(this.m_Cancel);
            this.AcceptButton = this.m_Ok;
            this.CancelButton = this.m_Cancel;
        }

        /// <summary>
        /// The item picked; null when none is selected.
        /// </summary>
        public QrdItem SelectedItem
        {
            get { return this.m_Items.SelectedItems.Count > 0 ? (QrdItem)this.m_Items.SelectedItems[0].Tag : null; }
        }

        /// <summary>
        /// Selects the item of the given id (one the selector offers).
        /// </summary>
        public void SelectItem(string _id, TreeNode _node)
        {
            foreach (ListViewItem row in this.m_Items.Items)
                row.Selected = row.Name == _id;
        }

        private static bool IsOffered(QrdItemType _type, List<RennoVo.Lib.Qrd.QrdItemType> _types, bool _showFolders)
        {
            if (_type == QrdItemType.Folder)
                return _showFolders;
            if (_type == QrdItemType.HTMLResource)
                return _types.Contains(RennoVo.Lib.Qrd.QrdItemType.Text);
            if (_type == QrdItemType.FileInternal || _type == QrdItemType.FileExternal)
                return _types.Contains(RennoVo.Lib.Qrd.QrdItemType.File) || _types.Contains(RennoVo.Lib.Qrd.QrdItemType.Image) || _types.Contains(RennoVo.Lib.Qrd.QrdItemType.Media);
            return false;
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            if (this.SelectedItem == null)
                return;
            this.DialogResult = DialogResult.OK;
        }
    }
}
