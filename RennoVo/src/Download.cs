/*
 * Pairs a path with an id; both are fixed by the constructor and have no setters.
 */
namespace RennoVo
{
    public class Download
    {
        private string m_Path;
        private string m_Id;
        public Download(string _path, string _id)
        {
            m_Path = _path;
            m_Id = _id;
        }
        public string Path
        {
            get { return m_Path; }
        }
        public string Id
        {
            get { return m_Id; }
        }
    }
}
