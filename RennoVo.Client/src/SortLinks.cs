using System;
using System.Collections;
using System.Windows.Forms;

namespace RennoVoClient.References
{
    /// <summary>
    /// Orders the rows of a link list (QrdLinkList) by the text of one column: 0 the title, 1
    /// the address.
    /// </summary>
    public class SortLinks : IComparer
    {
        private int m_Column;

        public SortLinks(int _column)
        {
            this.m_Column = _column;
        }

        public int Compare(object _x, object _y)
        {
            ListViewItem x = (ListViewItem)_x;
            ListViewItem y = (ListViewItem)_y;
            return string.Compare(x.SubItems[this.m_Column].Text, y.SubItems[this.m_Column].Text, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
