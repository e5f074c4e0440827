/*
 * Holds one lane of points with a bottom and a top color, and an integer NullSet, all changeable
 * through properties.
 */
using System.Collections.Generic;
using System.Drawing;

namespace RennoVo
{
    public class DrawLane
    {
        int m_NullSet = 0;
        private List<Point> m_Points = new List<Point>();

        private Color m_TopColor;
        private Color m_BottomColor;

        /// <summary>
        /// The bottom color comes first in the arguments, the top color second.
        /// </summary>
        public DrawLane(Color _bottomColor, Color _topColor)
        {
            m_TopColor = _topColor;
            m_BottomColor = _bottomColor;
        }

        public Color TopColor
        {
            get { return m_TopColor; }
            set { m_TopColor = value; }
        }

        public Color BottomColor
        {
            get { return m_BottomColor; }
            set { m_BottomColor = value; }
        }

        public int NullSet
        {
            get { return m_NullSet; }
            set { m_NullSet = value; }
        }

        public List<Point> Points
        {
            get { return m_Points; }
            // The list can be replaced; GetLastPoint then reads the new one.
            set { m_Points = value; }
        }

        /// <summary>
        /// Returns the last point in the list; on an empty list the index is -1 and the list throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public Point GetLastPoint()
        {
            return m_Points[m_Points.Count - 1];
        }
    }
}
