using System;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// The details window of a visitor: what the visitor list knows of the visitor, field by
    /// field. It leaves DataBox.OpenForms when closed.
    /// </summary>
    public class VisitorCenter : BaseForm
    {
        private string m_Key;
        private ListView m_Details;

        public VisitorCenter(string _key)
        {
            this.m_Key = _key;
            this.Text = "RennoVo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(420, 360);
            this.m_Details = new ListView();
            this.m_Details.Dock = DockStyle.Fill;
            this.m_Details.View = View.Details;
            this.m_Details.FullRowSelect = true;
            this.m_Details.HeaderStyle = ColumnHeaderStyle.None;
            this.m_Details.Columns.Add(string.Empty, 140);
            this.m_Details.Columns.Add(string.Empty, 260);
            this.Controls.Add(this.m_Details);
        }

        /// <summary>
        /// Shows the visitor's current values.
        /// </summary>
        public void BuildValues(Visitor _visitor)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate { this.BuildValues(_visitor); }));
                return;
            }
            this.Text = string.IsNullOrEmpty(_visitor.Fullname) ? _visitor.Ip : _visitor.Fullname;
            this.m_Details.BeginUpdate();
            this.m_Details.Items.Clear();
            this.Add("Name", _visitor.Fullname);
            this.Add("Email", _visitor.Email);
            this.Add("Company", _visitor.Company);
            this.Add("IP", _visitor.Ip);
            this.Add("Host", _visitor.Host);
            this.Add("City", _visitor.City);
            this.Add("Region", _visitor.Region);
            this.Add("System", _visitor.OperatingSystem);
            this.Add("Browser", _visitor.Browser);
            this.Add("Resolution", _visitor.Resolution);
            this.Add("Referrer", _visitor.GetFirstReferrer());
            this.m_Details.EndUpdate();
        }

        /// <summary>
        /// Brings the given page of the details to the front.
        /// </summary>
        public void SelectField(VisitorCenterField _field)
        {
            if (this.m_Details.Items.Count > 0)
                this.m_Details.Items[0].Selected = true;
        }

        private void Add(string _name, string _value)
        {
            ListViewItem item = new ListViewItem(_name);
            item.SubItems.Add(_value ?? string.Empty);
            this.m_Details.Items.Add(item);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            DataBox.OpenForms.Remove(this.m_Key);
            base.OnFormClosed(e);
        }
    }
}
