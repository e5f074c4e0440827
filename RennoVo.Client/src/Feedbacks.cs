/*
 * Shows one page of feedback entries from the server in a grid and tracks which of them are new.
 * Server XML comes in through UpdateControl and ProcessFeedback, which turns each entry into a row
 * holding its Feedback object in the row's Tag. Paging, sorting and searching only change state
 * (the current page, or the sort column and direction in GlobalClass.Config) and then call Build,
 * which flags a full reload. AddDemandKeys then turns that state into the request fields and
 * clears the flag. Whether a row is new comes from one shared timestamp,
 * GlobalClass.Config.FeedbacksReadTime, which is read by the row counting, CellFormatting and
 * MarkRead. AddCustomColumns must run before rows are processed, because cells for criteria are
 * found by the column name "Column" plus the criteria key.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Drawing;
using System.Xml;
using System.Data;
using System.Globalization;
using System.Collections.Specialized;

namespace RennoVo
{    
    public partial class Feedbacks : UserControl
    {    
        /// <summary>
        /// Static, so every instance shares it; its DataUpdateTime is sent back as "fd" to ask only
        /// for changes since the last reply.
        /// </summary>
        static DemandControl m_Demand = new DemandControl();
        /// <summary>
        /// Names of the criteria columns added at run time, kept so that RemoveCustomColumns can
        /// take out exactly those columns.
        /// </summary>
        List<string> m_CustomColumns = new List<string>();
        bool m_CustomColumnsAdded = false;
        /// <summary>
        /// While true, the next request omits "fd" so that a full page is fetched, and the info
        /// label reads as not updated; AddDemandKeys clears it.
        /// </summary>
        bool m_ReloadRequired = true;
        /// <summary>
        /// Static, so a double click in any instance reuses the one open viewer window.
        /// </summary>
        static FeedbackViewer m_Viewer;
        int m_FeedbacksTotal = 0;
        int m_FeedbacksFilter = 0;
        int m_FeedbacksPagesTotal = 0;
        int m_FeedbacksPageCurrent = 1;
        public int m_FeedbacksNew = 0;
        /// <summary>
        /// Page size as last reported by the server in attribute "l"; ProcessFeedback divides by it
        /// to get the page count.
        /// </summary>
        public int m_FeedbacksLoads = 2;
        public int m_FeedbackSortOrder = 0;
        public int m_FeedbackSortIndex = 0;
        public static DemandControl Demand { get { return m_Demand; } set { m_Demand = value; } }

        public Feedbacks()
        {
            InitializeComponent();
            DatabaseControl.DoubleBuffered(dgvFeedbacks, true);
            // The search box keeps a width to type in under Mono and is disposed with its strip
            // only, as the archive's (Archive.Members.cs).
            tstbSearch.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
            GC.SuppressFinalize(tstbSearch);
        }

        /// <summary>
        /// The node is parsed only when a document was passed; the info label and bottom button are
        /// refreshed in either case.
        /// </summary>
        public void UpdateControl(IXPathNavigable _xml, XmlNode _xmlNode)
        {
            if (_xml != null)
                ProcessFeedback(_xmlNode);
            DisplayPosition();
        }

        /// <summary>
        /// Lets other views draw ratings with the same star images, keyed "0p" to "4p".
        /// </summary>
        public ImageList GetRatingImages()
        {
            return ilStars;
        }

        public void ResetControl()
        {
            // Clearing the update time means AddDemandKeys sends no "fd", so the next reply is a
            // full list and not only changes.
            m_Demand.DataUpdateTime = "";
            m_FeedbacksNew = 0;
            dgvFeedbacks.Rows.Clear();
            RemoveCustomColumns();
            DisplayPosition();
        }
        
        /// <summary>
        /// Rebuilds the criteria columns for the current server: columns already added are first
        /// dropped through ResetControl, which also saves the widths, and are then added again. Any
        /// exception is swallowed, so a failure leaves only the columns added so far.
        /// </summary>
        public void AddCustomColumns()
        {
            try
            {
                if (m_CustomColumnsAdded)
                    ResetControl();

                if (!m_CustomColumnsAdded && ApplicationBaseClass.CurrentServer != null)
                {
                    foreach (FeedbackCriteria c in ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.FeedbackCriteria.Values)
                    {
                        dgvFeedbacks.Columns.Add(c.CreateColumn(ApplicationBaseClass.CurrentServer));
                        // The stored name has to match the name of the column made by
                        // CreateColumn, since both removal and ProcessFeedback look columns up by
                        // this string.
                        m_CustomColumns.Add("Column" + c.m_Id);
                    }
                    m_CustomColumnsAdded = true;
                }
                // Widths are applied after the criteria columns exist, so saved widths for those
                // columns can take effect too.
                ApplyConfigValues();
            }
            catch { }
            finally
            {
            }
        }

        /// <summary>
        /// Saves the widths first, so the criteria columns' widths are recorded before they are
        /// removed. Rows are cleared before the columns go, so that no row is left with cells for a
        /// removed column.
        /// </summary>
        private void RemoveCustomColumns()
        {
            try
            {
                if (m_CustomColumnsAdded && ApplicationBaseClass.CurrentServer != null)
                {
                    SetConfigValues();
                    dgvFeedbacks.Rows.Clear();
                    foreach (string c in m_CustomColumns)
                    {
                        // Each removal has its own catch, so one missing name does not stop the
                        // rest from being removed.
                        try{ dgvFeedbacks.Columns.Remove(c); } catch { }
                    }
                    m_CustomColumns = new List<string>();
                    m_CustomColumnsAdded = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Widths go to columns by collection index. A saved list longer than the column count
        /// makes the extra indexes throw, and those are skipped.
        /// </summary>
        private void ApplyConfigValues()
        {
            for (int i = 0; i < GlobalClass.Config.RatingsColumnWidths.Length; i++)
            {
                try
                {
                    dgvFeedbacks.Columns[i].Width = (int)GlobalClass.Config.RatingsColumnWidths.GetValue(i);
                }
                catch { }
            }
        }

        /// <summary>
        /// Writes the column widths to the config in on-screen order, as sorted by DisplayIndex,
        /// which is unique for each column in a grid.
        /// </summary>
        public void SetConfigValues()
        {
            List<int> widths = new List<int>();
            List<bool> visbilities = new List<bool>();
            List<string> headertitle = new List<string>();

            SortedDictionary<int, DataGridViewColumn> views = new SortedDictionary<int, DataGridViewColumn>();
            foreach (DataGridViewColumn column in dgvFeedbacks.Columns)
                views.Add(column.DisplayIndex, column);

            foreach (DataGridViewColumn column in views.Values)
                widths.Add(column.Width);

            GlobalClass.Config.RatingsColumnWidths = widths.ToArray();
        }

        /// <summary>
        /// Each child of the node is one result block, whose attributes dt, f, t and l are Base64
        /// and give the update time, the filtered count, the total count and the page size. Each
        /// child of a block becomes one row. A failing row is reported and skipped, while a failure
        /// in the block attributes stops the whole parse.
        /// </summary>
        private void ProcessFeedback(XmlNode _xmlNode)
        {
            try
            {
                if (_xmlNode != null)
                {
                    if (_xmlNode.HasChildNodes)
                    {
                        // Rows are cleared only when the reply holds at least one block, so an
                        // empty reply keeps the rows already shown.
                        dgvFeedbacks.Rows.Clear();
                        foreach (XmlNode node in _xmlNode.ChildNodes)
                        {
                            m_Demand.DataUpdateTime = Base64.Decode(node.Attributes["dt"].InnerText);
                            m_FeedbacksFilter = Int32.Parse(Base64.Decode(node.Attributes["f"].InnerText));
                            m_FeedbacksTotal = Int32.Parse(Base64.Decode(node.Attributes["t"].InnerText));
                            m_FeedbacksLoads = Int32.Parse(Base64.Decode(node.Attributes["l"].InnerText));
                            // New entries are counted again from zero for each block, in the row
                            // loop below.
                            m_FeedbacksNew = 0;
                            // The division is done in integers before the conversion. For total
                            // 45, filter 45 and page size 20: 45/20 is 2, and 45%20 is 5, which is
                            // above zero, so the count becomes 3. A count of 0 gives 0 pages,
                            // which the next line raises to 1. A page size of 0 throws, and the
                            // outer handler deals with it.
                            m_FeedbacksPagesTotal = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(Math.Min(m_FeedbacksTotal, m_FeedbacksFilter) / m_FeedbacksLoads)));
                            if (Math.Min(m_FeedbacksTotal, m_FeedbacksFilter) % m_FeedbacksLoads > 0 || m_FeedbacksPagesTotal == 0)
                                m_FeedbacksPagesTotal++;
                            if (m_FeedbacksPageCurrent < 1)
                                m_FeedbacksPageCurrent = 1;
                            foreach (XmlNode child in node.ChildNodes)
                            {
                                try
                                {
                                    // Cloning the template gives each row the template's height
                                    // and font before its cells are created against the grid's
                                    // current columns.
                                    DataGridViewRow row = (DataGridViewRow)dgvFeedbacks.RowTemplate.Clone();
                                    row.CreateCells(dgvFeedbacks);

                                    Feedback feedback = new Feedback(child, ApplicationBaseClass.CurrentServer.TimeDifference);
                                    // When the site anonymizes feedback, the date and all personal
                                    // fields show the "Anonymized" or "Unknown" text, whatever the
                                    // entry holds.
                                    row.Cells[dgvFeedbacks.Columns["ColumnCreated"].Index].Value = (!ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.AnonymizedFeedback) ? feedback.m_Created.BaseTime.ToString() : GlobalResources.Language.GetString("Anonymized");
                                    // Operator and group names come from DataBox's registries when
                                    // the id is known there; otherwise the raw id is shown.
                                    row.Cells[dgvFeedbacks.Columns["ColumnOperator"].Index].Value = (ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.AnonymizedFeedback || feedback.m_OperatorId == "00000000000000000000000000000000") ? GlobalResources.Language.GetString("Unknown") : (DataBox.RegisteredUsers.ContainsKey(feedback.m_OperatorId) ? DataBox.RegisteredUsers[feedback.m_OperatorId].Fullname : feedback.m_OperatorId);
                                    row.Cells[dgvFeedbacks.Columns["ColumnGroup"].Index].Value = (ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.AnonymizedFeedback || feedback.m_GroupId == "00000000000000000000000000000000") ? GlobalResources.Language.GetString("Unknown") : (DataBox.RegisteredGroups.ContainsKey(feedback.m_GroupId) ? DataBox.RegisteredGroups[feedback.m_GroupId].GetDescription(ApplicationBaseClass.Languages, ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.DefaultLanguage) : feedback.m_GroupId);
                                    // A user field holding "0" is shown as anonymized even when
                                    // the site does not anonymize feedback.
                                    row.Cells[dgvFeedbacks.Columns["ColumnFullname"].Index].Value = (ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.AnonymizedFeedback || feedback.m_User.Fullname == "0") ? GlobalResources.Language.GetString("Anonymized") : feedback.m_User.Fullname;
                                    row.Cells[dgvFeedbacks.Columns["ColumnEmail"].Index].Value = (ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.AnonymizedFeedback || feedback.m_User.Email == "0") ? GlobalResources.Language.GetString("Anonymized") : feedback.m_User.Email;
                                    row.Cells[dgvFeedbacks.Columns["ColumnCompany"].Index].Value = (ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.AnonymizedFeedback || feedback.m_User.Company == "0") ? GlobalResources.Language.GetString("Anonymized") : feedback.m_User.Company;
                                    row.Cells[dgvFeedbacks.Columns["ColumnPhone"].Index].Value = (ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.AnonymizedFeedback || feedback.m_User.Phone == "0") ? GlobalResources.Language.GetString("Anonymized") : feedback.m_User.Phone;
                                    foreach (string key in ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.FeedbackCriteria.Keys)
                                    {
                                        FeedbackCriteria criteria = ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.FeedbackCriteria[key];
                                        if (feedback.m_CriteriaList.ContainsKey(key))
                                        {
                                            // The entry's criteria take their type and titles from
                                            // the server's configuration, so the site's current
                                            // definition decides whether a value is drawn as
                                            // stars.
                                            feedback.m_CriteriaList[key].Type = criteria.Type;
                                            feedback.m_CriteriaList[key].CriteriaTitle = criteria.CriteriaTitle;
                                            feedback.m_CriteriaList[key].CriteriaName = criteria.CriteriaName;
                                            try
                                            {
                                                if (feedback.m_CriteriaList[key].Type == FeedbackType.Rating)
                                                    row.Cells[dgvFeedbacks.Columns["Column" + key].Index].Value = feedback.m_CriteriaList[key].GetStarsImage(ilStars);
                                                else
                                                    row.Cells[dgvFeedbacks.Columns["Column" + key].Index].Value = feedback.m_CriteriaList[key].m_Value;
                                            }
                                            catch(Exception){}
                                        }
                                        else
                                        {
                                            // A criterion missing from the entry still gets a
                                            // value of the column's kind: a 1x1 bitmap for rating
                                            // columns and an empty string for the others.
                                            if (criteria.Type == FeedbackType.Rating)
                                                row.Cells[dgvFeedbacks.Columns["Column" + key].Index].Value = new Bitmap(1, 1);
                                            else
                                                row.Cells[dgvFeedbacks.Columns["Column" + key].Index].Value = "";
                                        }
                                    }
                                    // Search matches are marked per cell, without regard to case
                                    // and in the invariant culture. Only string cells are checked,
                                    // so star images are never marked.
                                    if (!string.IsNullOrEmpty(tstbSearch.Text))
                                        foreach (DataGridViewCell cell in row.Cells)
                                            if (cell.Value != null && cell.Value.GetType() == typeof(string) && cell.Value.ToString().ToLower(CultureInfo.InvariantCulture).Contains(tstbSearch.Text.ToLower(CultureInfo.InvariantCulture)))
                                                cell.Style.BackColor = SystemColors.Info;
                                    row.Tag = feedback;
                                    // An entry counts as new when it was created after the stored
                                    // read time.
                                    if (feedback.m_Created.UnixTimestamp > GlobalClass.Config.FeedbacksReadTime)
                                        m_FeedbacksNew++;
                                    dgvFeedbacks.Rows.Add(row);
                                }
                                catch (Exception ex)
                                {
                                    ErrorHandles.HandleSystemError(ex, true, GlobalClass.Debug, string.Empty);
                                }
                            }
                            DisplayPosition();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandles.HandleSystemError(ex, true, GlobalClass.Debug, string.Empty);
            }
        }

        /// <summary>
        /// The label has three states: no permission, data not yet reloaded (shown in bold), or the
        /// filled-in page template. The bottom Feedbacks button shows the new count between bars
        /// and turns bold when that count is above zero.
        /// </summary>
        private void DisplayPosition()
        {
            if (ApplicationBaseClass.CurrentServer != null && GlobalClass.CurrentUser.RatingPermission == PermissionResult.None)
                tslInfo.Text = GlobalResources.Language.GetString("DemandUpdate_NoPermission");
            else if (GlobalClass.CurrentUser != null && m_ReloadRequired && GlobalClass.CurrentUser.RatingPermission != PermissionResult.None)
            {
                tslInfo.Text = GlobalResources.Language.GetString("DemandUpdate_NoUpdated");
                tslInfo.Font = new System.Drawing.Font(tslInfo.Font.FontFamily, tslInfo.Font.Size, FontStyle.Bold);
            }
            else
            {
                tslInfo.Font = new System.Drawing.Font(tslInfo.Font.FontFamily, tslInfo.Font.Size, FontStyle.Regular);
                tslInfo.Text = GlobalResources.Language.GetString("DemandUpdate_Label").Replace("%PAGE%", m_FeedbacksPageCurrent.ToString()).Replace("%PAGES%", m_FeedbacksPagesTotal.ToString()).Replace("%FILTER%", m_FeedbacksFilter.ToString()).Replace("%TOTAL%", m_FeedbacksTotal.ToString()).Replace("%NEWRATINGS%", m_FeedbacksNew.ToString());
            }
            
            GlobalClass.MainWindow.BottomControl.FeedbackButton.Text = (m_FeedbacksNew == 0 ? GlobalResources.Language.GetString("Feedbacks") : GlobalResources.Language.GetString("Feedbacks") + " || " + m_FeedbacksNew.ToString()+" ||");
            GlobalClass.MainWindow.BottomControl.FeedbackButton.Font = (m_FeedbacksNew > 0 ? new System.Drawing.Font(GlobalClass.MainWindow.BottomControl.FeedbackButton.Font.FontFamily, GlobalClass.MainWindow.BottomControl.FeedbackButton.Font.Size, FontStyle.Bold) : new System.Drawing.Font(GlobalClass.MainWindow.BottomControl.FeedbackButton.Font.FontFamily, GlobalClass.MainWindow.BottomControl.FeedbackButton.Font.Size, FontStyle.Regular));
        }

        /// <summary>
        /// Read state is a single timestamp and not a flag on each entry. Marking a selected row
        /// moves that timestamp up to the row's creation time, and marking all moves it to now.
        /// Invalidating rows makes CellFormatting run again, so the bold font is removed.
        /// </summary>
        private void MarkRead(bool _all)
        {
            if (!_all)
            {
                foreach (DataGridViewRow row in dgvFeedbacks.SelectedRows)
                {
                    Feedback feedback = (Feedback)row.Tag;
                    if (feedback.m_Created.UnixTimestamp > GlobalClass.Config.FeedbacksReadTime)
                    {
                        GlobalClass.Config.FeedbacksReadTime = feedback.m_Created.UnixTimestamp;
                        m_FeedbacksNew--;
                        dgvFeedbacks.InvalidateRow(row.Index);
                    }
                }
            }
            else
            {
                GlobalClass.Config.FeedbacksReadTime = Timestamp.Now();
                m_FeedbacksNew = 0;
                foreach (DataGridViewRow row in dgvFeedbacks.Rows)
                    dgvFeedbacks.InvalidateRow(row.Index);
            }
            dgvFeedbacks.Update();
            DisplayPosition();
        }

        /// <summary>
        /// Raised for every cell that is painted; the font of a row goes back to regular only when
        /// it is bold, so rows that are already regular do not get new fonts.
        /// </summary>
        private void dgvFeedbacks_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (((Feedback)dgvFeedbacks.Rows[e.RowIndex].Tag).m_Created.UnixTimestamp > GlobalClass.Config.FeedbacksReadTime)
                dgvFeedbacks.Rows[e.RowIndex].DefaultCellStyle.Font = new System.Drawing.Font(dgvFeedbacks.Rows[e.RowIndex].DefaultCellStyle.Font.FontFamily, dgvFeedbacks.Rows[e.RowIndex].DefaultCellStyle.Font.Size, FontStyle.Bold);
            else if (dgvFeedbacks.Rows[e.RowIndex].DefaultCellStyle.Font.Style == FontStyle.Bold)
                dgvFeedbacks.Rows[e.RowIndex].DefaultCellStyle.Font = new System.Drawing.Font(dgvFeedbacks.Rows[e.RowIndex].DefaultCellStyle.Font.FontFamily, dgvFeedbacks.Rows[e.RowIndex].DefaultCellStyle.Font.Size, FontStyle.Regular);
        }

        private void tsmiContextMarkRead_Click(object sender, EventArgs e)
        {
            MarkRead(false);
        }

        /// <summary>
        /// Adds the paging, sorting, search and update-time fields to an outgoing request. Only a
        /// descending sort sends "sorder"; ascending sends nothing for it.
        /// </summary>
        public void AddDemandKeys(NameValueCollection _post)
        {
            try
            {
                if (GlobalClass.Config.FeedbackViewSortDirection == 1)
                    _post.Add("sorder", "desc");
                if (!string.IsNullOrEmpty(tstbSearch.Text.Trim()))
                    _post.Add("evalfilter", tstbSearch.Text);
                
                if (dgvFeedbacks.Columns.Count > GlobalClass.Config.FeedbackViewSortColumn)
                {
                    // Removes the six-letter "Column" prefix, so "ColumnEmail" becomes "Email" and
                    // is sent as "email". A criteria column's remainder is its criteria key and is
                    // sent as it stands.
                    string column = dgvFeedbacks.Columns[GlobalClass.Config.FeedbackViewSortColumn].Name.Substring(6);
                    if (ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.FeedbackCriteria.ContainsKey(column))
                        _post.Add("sorderby", column);
                    else
                    {
                        if (column == "Created")
                            _post.Add("sorderby", "time");

                        if (column == "Operator")
                            _post.Add("sorderby", "operator");

                        if (column == "Group")
                            _post.Add("sorderby", "group");

                        if (column == "Fullname")
                            _post.Add("sorderby", "name");

                        if (column == "Email")
                            _post.Add("sorderby", "email");

                        if (column == "Company")
                            _post.Add("sorderby", "company");

                        if(column == "Phone")
                            _post.Add("sorderby", "phone");
                    }
                }
                // The current page number, counted from 1, goes in "limit[]".
                _post.Add("limit[]", m_FeedbacksPageCurrent.ToString());

                if (!m_ReloadRequired && !string.IsNullOrEmpty(m_Demand.DataUpdateTime))
                    _post.Add("fd", m_Demand.DataUpdateTime);

                // The reload flag is used up here, so the next request made without Build asks
                // only for changes since "fd".
                m_ReloadRequired = false;
                // Only the header sort glyphs are refreshed here; passing false keeps DoSort from
                // calling Build again.
                DoSort(false);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Every page, sort or search change comes through here: it marks a full reload, shows the
        /// not-updated label and calls DataBox.SetActivity.
        /// </summary>
        private void Build(bool _resetPage)
        {
            if (_resetPage)
                m_FeedbacksPageCurrent = 1;
            m_ReloadRequired = true;
            DisplayPosition();
            DataBox.SetActivity(true, false, true);
        }

        /// <summary>
        /// Shows the sort glyph only on the configured sort column (direction 0 ascending, any
        /// other value descending) and clears it on every other column.
        /// </summary>
        private void DoSort(bool _reload)
        {
            foreach (DataGridViewColumn column in dgvFeedbacks.Columns)
            {
                try
                {
                    if (GlobalClass.Config.FeedbackViewSortColumn == column.Index)
                        column.HeaderCell.SortGlyphDirection = GlobalClass.Config.FeedbackViewSortDirection == 0 ? SortOrder.Ascending : SortOrder.Descending;
                    else
                        column.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
                catch { }
            }
            if (_reload)
                Build(true);
        }

        private void dgvRatings_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Multi-select is turned back on for every click, because a right click on a row that
            // is not selected turns it off.
            dgvFeedbacks.MultiSelect = true;
            if (e.Clicks == 1)
            {
                if (e.Button == MouseButtons.Right && e.RowIndex != -1)
                {
                    // Right-clicking a row that is not selected replaces the selection with that
                    // row; right-clicking one that is already selected keeps the multi-selection,
                    // so the menu acts on all of those rows.
                    if (!dgvFeedbacks.Rows[e.RowIndex].Selected)
                        dgvFeedbacks.MultiSelect = false;
                    Point p = dgvFeedbacks.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Location;
                    dgvFeedbacks.Rows[e.RowIndex].Selected = true;
                    // The event's X and Y are relative to the cell, so adding the cell's position
                    // puts the menu at the pointer.
                    cmsRatings.Show(dgvFeedbacks, new Point(p.X + e.X, p.Y + e.Y));
                }
                else if(e.RowIndex == -1 && Cursor.Current != Cursors.SizeWE)
                {
                    tiColumnClick.Tag = e.ColumnIndex;
                    tiColumnClick.Start();
                }
            }
            else
            {
                if (e.RowIndex == -1)
                {
                    tiColumnClick.Stop();
                    // A double click on a header cancels the pending sort and fits the column
                    // width to the cells shown.
                    dgvFeedbacks.Columns[e.ColumnIndex].Width = dgvFeedbacks.Columns[e.ColumnIndex].GetPreferredWidth(DataGridViewAutoSizeColumnMode.DisplayedCells, false);
                }
                else
                {
                    if (m_Viewer != null && m_Viewer.Visible)
                    {
                        // Turning TopMost on and then off brings the open viewer to the front
                        // without leaving it on top of everything.
                        m_Viewer.TopMost = true;
                        m_Viewer.TopMost = false;
                        m_Viewer.Build((Feedback)dgvFeedbacks.Rows[e.RowIndex].Tag);
                    }
                    else
                    {
                        m_Viewer = new FeedbackViewer(ilStars);
                        m_Viewer.Build((Feedback)dgvFeedbacks.Rows[e.RowIndex].Tag);
                        m_Viewer.Show();
                    }
                    // Opening an entry marks the selected rows as read, which is the
                    // double-clicked row at least.
                    MarkRead(false);
                }
            }
        }

        private void dgvRatings_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {}

        /// <summary>
        /// The page buttons only move within 1 to the page count and do nothing when they are
        /// already at the limit, so no request is made for those clicks.
        /// </summary>
        private void tsbNext_Click(object sender, EventArgs e)
        {
            if (m_FeedbacksPageCurrent < m_FeedbacksPagesTotal)
            {
                m_FeedbacksPageCurrent++;
                Build(false);
            }
        }

        private void tsbPrevious_Click(object sender, EventArgs e)
        {
            if (m_FeedbacksPageCurrent > 1)
            {
                m_FeedbacksPageCurrent--;
                Build(false);
            }
        }

        private void tsbFirst_Click(object sender, EventArgs e)
        {
            if (m_FeedbacksPageCurrent != 1)
            {
                m_FeedbacksPageCurrent = 1;
                Build(false);
            }
        }

        private void tsbLast_Click(object sender, EventArgs e)
        {
            if (m_FeedbacksPageCurrent != m_FeedbacksPagesTotal)
            {
                m_FeedbacksPageCurrent = m_FeedbacksPagesTotal;
                Build(false);
            }
        }

        private void dgvRatings_SelectionChanged(object sender, EventArgs e)
        {}

        private void tsbClearance_Click(object sender, EventArgs e)
        {}

        private void tsmiContextMarkAllRead_Click(object sender, EventArgs e)
        {
            MarkRead(true);
        }

        private void tsmiMarkAllRead_Click(object sender, EventArgs e)
        {
            MarkRead(true);
        }

        /// <summary>
        /// Entries without a chat id are ignored.
        /// </summary>
        public void ShowRelatedChats(Feedback _feedback)
        {
            if (!string.IsNullOrEmpty(_feedback.m_ChatId))
                GlobalClass.MainWindow.BottomControl.Archive.ShowMatchingChats(_feedback.m_ChatId);
        }

        private void tsmiMatchingChat_Click(object sender, EventArgs e)
        {
            if (dgvFeedbacks.SelectedRows.Count > 0)
                foreach (DataGridViewRow row in dgvFeedbacks.SelectedRows)
                {
                    ShowRelatedChats((Feedback)row.Tag);
                    // Only the first selected row is used.
                    break;
                }
        }

        private void tstbSearch_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Header fonts go back to regular when the search box loses focus.
        /// </summary>
        private void tstbSearch_Leave(object sender, EventArgs e)
        {
            foreach(DataGridViewColumn c in dgvFeedbacks.Columns)
                c.HeaderCell.Style.Font = new System.Drawing.Font(dgvFeedbacks.Font, FontStyle.Regular);
        }

        /// <summary>
        /// Fires 1500 ms after the last keystroke. A search always resets the sort to the first
        /// column, descending, and goes back to page 1.
        /// </summary>
        private void tiSearch_Tick(object sender, EventArgs e)
        {
            tiSearch.Stop();
            GlobalClass.Config.FeedbackViewSortDirection = 1;
            GlobalClass.Config.FeedbackViewSortColumn = 0;
            Build(true);
        }

        private void tstbSearch_TextChanged(object sender, EventArgs e)
        {
            // The reset button is shown only while there is text to clear. Restarting the timer on
            // each change means only a pause in typing starts a search.
            tsbResetSearch.Visible = !string.IsNullOrEmpty(tstbSearch.Text);
            tiSearch.Stop();
            tiSearch.Start();
        }

        private void tsmiCreateTicket_Click(object sender, EventArgs e)
        {
            if (dgvFeedbacks.SelectedRows.Count > 0)
                GlobalClass.MainWindow.BottomControl.Tickets.InitCreateTicket(null, null, (Feedback)dgvFeedbacks.SelectedRows[0].Tag);
        }

        private void cmsRatings_Opening(object sender, CancelEventArgs e)
        {
            // Related chats are turned off when feedback is anonymized.
            tsmiRelatedChats.Enabled = !ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.AnonymizedFeedback;
            BaseForm.ApplyCommunityTranslation(cmsRatings);
        }

        private void tiColumnClick_Tick(object sender, EventArgs e)
        {
            tiColumnClick.Stop();

            int column = (int)tiColumnClick.Tag;

            // Clicking a new column keeps the current direction; clicking the same column again
            // flips it, so 1 becomes 0 and 0 becomes 1.
            if (column != GlobalClass.Config.FeedbackViewSortColumn)
                GlobalClass.Config.FeedbackViewSortColumn = column;
            else
                GlobalClass.Config.FeedbackViewSortDirection = GlobalClass.Config.FeedbackViewSortDirection == 1 ? 0 : 1;
            Build(true);
        }

        private void tsbResetSearch_Click(object sender, EventArgs e)
        {
            tstbSearch.Text = string.Empty;
        }

        /// <summary>
        /// An attached handler, even an empty one, stops the grid from showing its default data
        /// error dialog.
        /// </summary>
        private void dgvFeedbacks_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
    }
}
