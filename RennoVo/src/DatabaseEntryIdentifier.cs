/*
 * Pairs a system id with an entry id; both are set once by the constructor and exposed read-only.
 */
namespace RennoVo
{
    public class DatabaseEntryIdentifier
    {
        private string m_SystemId;
        private string m_EntryId;

        public DatabaseEntryIdentifier(string _systemId, string _entryId)
        {
            m_SystemId = _systemId;
            m_EntryId = _entryId;
        }

        public string SystemId
        {
            get { return m_SystemId; }
        }
        public string EntryId
        {
            get { return m_EntryId; }
        }
    }
}
