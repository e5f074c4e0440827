using System;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// How a rating criterion is answered: with stars or with text.
    /// </summary>
    public enum FeedbackType : int
    {
        Rating,
        Text
    }

    /// <summary>
    /// One criterion of the visitors' ratings (for example "friendliness"), as the site
    /// configuration defines it, and the value one rating gave it.
    /// </summary>
    public class FeedbackCriteria
    {
        public string m_Id = string.Empty;
        public string m_Value = string.Empty;
        private FeedbackType m_Type = FeedbackType.Rating;
        private string m_CriteriaTitle = string.Empty;
        private string m_CriteriaName = string.Empty;

        public FeedbackType Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public string CriteriaTitle
        {
            get { return m_CriteriaTitle; }
            set { m_CriteriaTitle = value ?? string.Empty; }
        }

        public string CriteriaName
        {
            get { return m_CriteriaName; }
            set { m_CriteriaName = value ?? string.Empty; }
        }

        /// <summary>
        /// The stars of the value: the image of the list at the number of stars given (0 to the
        /// last image).
        /// </summary>
        public Image GetStarsImage(ImageList _stars)
        {
            int stars;
            if (!int.TryParse(m_Value, out stars))
                stars = 0;
            if (_stars == null || _stars.Images.Count == 0)
                return new Bitmap(1, 1);
            return _stars.Images[Math.Max(0, Math.Min(stars, _stars.Images.Count - 1))];
        }

        /// <summary>
        /// The ratings list's column of this criterion: stars or text, named "Column" + id.
        /// </summary>
        public DataGridViewColumn CreateColumn(Server _server)
        {
            DataGridViewColumn column;
            if (m_Type == FeedbackType.Rating)
            {
                DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
                imageColumn.ImageLayout = DataGridViewImageCellLayout.Normal;
                column = imageColumn;
            }
            else
                column = new DataGridViewTextBoxColumn();
            column.Name = "Column" + m_Id;
            column.HeaderText = string.IsNullOrEmpty(m_CriteriaTitle) ? m_CriteriaName : m_CriteriaTitle;
            column.SortMode = DataGridViewColumnSortMode.Programmatic;
            return column;
        }

        /// <summary>
        /// A row of the rating viewer: the criterion's title and its value (stars or text).
        /// </summary>
        public DataGridViewRow GetRow(ImageList _stars)
        {
            DataGridViewRow row = new DataGridViewRow();
            row.Cells.Add(new DataGridViewTextBoxCell());
            row.Cells[0].Value = string.IsNullOrEmpty(m_CriteriaTitle) ? m_CriteriaName : m_CriteriaTitle;
            if (m_Type == FeedbackType.Rating)
            {
                row.Cells.Add(new DataGridViewImageCell());
                row.Cells[1].Value = GetStarsImage(_stars);
            }
            else
            {
                row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells[1].Value = m_Value;
            }
            return row;
        }
    }
}
