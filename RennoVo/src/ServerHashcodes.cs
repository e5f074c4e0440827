/*
 * Keeps one string per category of server state, along with an error text and an execution time,
 * in instance fields that all start empty. Four end-time values are static, so every instance
 * reads and writes the same copies. Reset returns only some of the instance values to empty.
 * Callers can therefore clear the per-category strings while the combined value, the error text,
 * the execution time and the shared end times carry over.
 */
namespace RennoVo
{
    public class ServerHashcodes
    {
        /// <summary>
        /// Reset does not clear this field, so a value assigned through All persists across Reset
        /// calls until it is set again.
        /// </summary>
        private string m_All = "";
        private string m_Config = "";
        private string m_ExternUsers = "";
        /// <summary>
        /// This backing field is exposed through the InternUsers property, not a property named
        /// Intern.
        /// </summary>
        private string m_Intern = "";
        private string m_InternGroups = "";
        private string m_Banned = "";
        private string m_InternFiles = "";
        private string m_InternVisitcards = "";
        private string m_InternProfilePictures = "";
        private string m_InternWebcamPictures = "";
        private string m_Typing = "";
        /// <summary>
        /// Like m_ExecutionTime below, this field is excluded from Reset and keeps its last
        /// assigned value.
        /// </summary>
        private string m_Errors = "";
        private string m_ExecutionTime = "";
        /// <summary>
        /// These four are static. They start empty once per application domain, and a set through
        /// any instance changes the value every other instance sees. Reset never touches them.
        /// </summary>
        private static string m_ArchiveEndTime = "", m_ResourcesEndTime = "", m_RatingEndTime = "", m_MessagesEndTime = "";

        public static string MessagesEndTime
        {
            get { return m_MessagesEndTime; }
            set { m_MessagesEndTime = value; }
        }

        public static string RatingEndTime
        {
            get { return m_RatingEndTime; }
            set { m_RatingEndTime = value; }
        }

        public static string ArchiveEndTime
        {
            get { return m_ArchiveEndTime; }
            set { m_ArchiveEndTime = value; }
        }

        public static string ResourcesEndTime
        {
            get { return m_ResourcesEndTime; }
            set { m_ResourcesEndTime = value; }
        }

        public string ExecutionTime
        {
            get { return m_ExecutionTime; }
            set { m_ExecutionTime = value; }
        }

        public string Errors
        {
            get { return m_Errors; }
            set { m_Errors = value; }
        }
        public string InternGroups
        {
            get { return m_InternGroups; }
            set { m_InternGroups = value; }
        }
        public string Typing
        {
            get { return m_Typing; }
            set { m_Typing = value; }
        }
        public string InternFiles
        {
            get { return m_InternFiles; }
            set { m_InternFiles = value; }
        }
        public string InternProfilePictures
        {
            get { return m_InternProfilePictures; }
            set { m_InternProfilePictures = value; }
        }
        public string InternWebcamPictures
        {
            get { return m_InternWebcamPictures; }
            set { m_InternWebcamPictures = value; }
        }
        public string InternVisitcards
        {
            get { return m_InternVisitcards; }
            set { m_InternVisitcards = value; }
        }
        public string Banned
        {
            get { return m_Banned; }
            set { m_Banned = value; }
        }
        /// <summary>
        /// Reads and writes m_Intern, the field Reset clears second.
        /// </summary>
        public string InternUsers
        {
            get { return m_Intern; }
            set { m_Intern = value; }
        }
        public string ExternUsers
        {
            get { return m_ExternUsers; }
            set { m_ExternUsers = value; }
        }
        public string Config
        {
            get { return m_Config; }
            set { m_Config = value; }
        }
        public string All
        {
            get { return m_All; }
            set { m_All = value; }
        }

        /// <summary>
        /// Sets ten of the thirteen instance fields back to the empty string. m_All, m_Errors and
        /// m_ExecutionTime are left unchanged, as are the four static end times. For example, after
        /// Errors is set to a message and Reset is called, Errors still returns that message while
        /// Config and Typing return empty strings.
        /// </summary>
        public void Reset()
        {
            m_Config = "";
            m_Intern = "";
            m_Banned = "";
            m_ExternUsers = "";
            m_InternGroups = "";
            m_InternFiles = "";
            m_InternProfilePictures = "";
            m_InternWebcamPictures = "";
            m_InternVisitcards = "";
            m_Typing = "";
        }
    }
}
