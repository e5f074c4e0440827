/*
 * Holds a maximum, a ratio and a background image for a scale, set by the constructor and
 * changeable through properties.
 */
using System.Drawing;

namespace RennoVo
{
    public class DrawScale
    {
        private int m_Max;
        private Image m_Background;
        private double m_Ratio;

        /// <summary>
        /// Stores the arguments as given, with no range checks on max or ratio.
        /// </summary>
        public DrawScale(int _max, double _ratio, Image _background)
        {
            m_Max = _max;
            m_Ratio = _ratio;
            m_Background = _background;
        }
        public double Ratio
        {
            get { return m_Ratio; }
            set { m_Ratio = value; }
        }
        public Image Background
        {
            get { return m_Background; }
            set { m_Background = value; }
        }
        public int Max
        {
            get { return m_Max; }
            set { m_Max = value; }
        }
    }
}
