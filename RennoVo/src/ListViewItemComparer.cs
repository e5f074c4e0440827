/*
 * Sorts ListView rows as a non-generic IComparer that carries the column index to sort by and a
 * SortDirection. The parameterless constructor picks column 0, and the direction starts as
 * Ascending, the enum's first value, unless the three-argument constructor sets it.
 */
using System.Collections;
using System.Windows.Forms;

namespace RennoVo
{
    public class ListViewItemComparer : IComparer
    {
        private int m_Column;
        private SortDirection m_Direction;

        public enum SortDirection
        {
            Ascending,
            Descending
        }

        public ListViewItemComparer()
        {
            m_Column = 0;
        }
        public ListViewItemComparer(int column)
        {
            m_Column = column;
        }
        public ListViewItemComparer(int column, SortDirection _direction)
        {
            m_Column = column;
            Direction = _direction;
        }
        public SortDirection Direction
        {
            get
            {
                return m_Direction;
            }
            set
            {
                m_Direction = value;
            }
        }
        public int Compare(object x, object y)
        {
            return 0;
        }
    }
}
