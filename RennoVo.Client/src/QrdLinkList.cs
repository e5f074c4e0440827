/*
 * Shows a modal dialog that lists QrdItem entries in a two-column ListView, each row holding the
 * item's title and its value for the current server, and returns the row the user picks. The
 * caller builds the dialog with the item list, calls Populate with an order, and reads
 * SelectedItem after an OK result. Clicking a column header saves the new order in the global
 * config and repopulates. OK and double-click both need exactly one selected row before the dialog
 * closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RennoVoClient.References;
using RennoVo;

namespace RennoVo
{
    public class QrdLinkList : BaseForm
    {
        private List<QrdItem> _items;
        private IContainer components;
        private GroupBox gbList;
        private Button btAbort;
        private Button btOk;
        private ListView lvLinks;
        private ColumnHeader chUrl;
        private ColumnHeader chLabel;

        public QrdItem SelectedItem
        {
            get
            {
                // This assumes a row is selected, which btOk_Click ensures before returning OK. If
                // nothing is selected, indexing the empty selection throws.
                return (QrdItem) lvLinks.SelectedItems[0].Tag;
            }
        }

        public QrdLinkList(List<QrdItem> _items)
        {
            components = null;
            InitializeComponent();
            // The list is kept by reference and read on every Populate call, so no rows show until
            // Populate runs.
            this._items = _items;
        }

        public void Populate(LinkOrderDirection _direction)
        {
            // Clearing first lets each column click rebuild the rows without duplicating them.
            lvLinks.Items.Clear();
            foreach (QrdItem item in _items)
            {
                ListViewItem litem = new ListViewItem(item.Title);
                litem.Tag = item;
                // The second subitem is the value for the server current at populate time, shown
                // in the second column.
                litem.SubItems.Add(item.GetValue(ApplicationBaseClass.CurrentServer));
                lvLinks.Items.Add(litem);
            }
            // SortLinks is given the column to order by, 0 the title and 1 the address; assigning
            // a sorter makes the ListView re-sort immediately.
            if (_direction == LinkOrderDirection.Title)
                lvLinks.ListViewItemSorter = new SortLinks(0);
            else
                lvLinks.ListViewItemSorter = new SortLinks(1);
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // With no row or several rows selected, a notice is shown and the dialog stays open.
            if (lvLinks.SelectedItems.Count != 1)
            {
                MessageBox.Show(null, GlobalResources.Language.GetString("SelectElement")+"  ", GlobalResources.Language.GetString("Message"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }

        private void LvLinksOnDoubleClick(object sender, EventArgs eventArgs)
        {
            // Double-click goes through the same single-selection check as the OK button.
            btOk_Click(this, null);
        }

        private void LvLinksOnColumnClick(object sender, ColumnClickEventArgs columnClickEventArgs)
        {
            // The clicked column picks the order: column 0 by title, any other column by
            // address, stored in the config before repopulating.
            if(columnClickEventArgs.Column == 0)
            {
                GlobalClass.Config.LinkOrderDirection = LinkOrderDirection.Title;
            }
            else
            {
                GlobalClass.Config.LinkOrderDirection = LinkOrderDirection.URL;
            }
            Populate(GlobalClass.Config.LinkOrderDirection);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QrdLinkList));
            gbList = new GroupBox();
            lvLinks = new ListView();
            chLabel = new ColumnHeader();
            chUrl = new ColumnHeader();
            btAbort = new Button();
            btOk = new Button();
            gbList.SuspendLayout();
            SuspendLayout();
            // 
            // gbList
            // 
            resources.ApplyResources(gbList, "gbList");
            gbList.Controls.Add(lvLinks);
            gbList.Name = "gbList";
            gbList.TabStop = false;
            // 
            // lvLinks
            // 
            lvLinks.Columns.AddRange(new ColumnHeader[] { chLabel, chUrl });
            resources.ApplyResources(lvLinks, "lvLinks");
            lvLinks.FullRowSelect = true;
            lvLinks.GridLines = true;
            lvLinks.Name = "lvLinks";
            lvLinks.UseCompatibleStateImageBehavior = false;
            lvLinks.View = View.Details;
            lvLinks.DoubleClick += new EventHandler(LvLinksOnDoubleClick);
            lvLinks.ColumnClick += new ColumnClickEventHandler(LvLinksOnColumnClick);
            // 
            // chLabel
            // 
            resources.ApplyResources(chLabel, "chLabel");
            // 
            // chUrl
            // 
            resources.ApplyResources(chUrl, "chUrl");
            // 
            // btAbort
            // 
            resources.ApplyResources(btAbort, "btAbort");
            btAbort.DialogResult = DialogResult.Cancel;
            btAbort.Name = "btAbort";
            btAbort.UseVisualStyleBackColor = true;
            // 
            // btOk
            // 
            resources.ApplyResources(btOk, "btOk");
            btOk.Name = "btOk";
            btOk.UseVisualStyleBackColor = true;
            btOk.Click += new EventHandler(btOk_Click);
            // 
            // QrdLinkList
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btOk);
            Controls.Add(btAbort);
            Controls.Add(gbList);
            MinimizeBox = false;
            Name = "QrdLinkList";
            gbList.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
