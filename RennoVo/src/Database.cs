using System.Data;
using System.Data.Common;

namespace RennoVo
{
    /// <summary>
    /// Direct read access to the server's MySQL database, through the MySQL ADO.NET provider
    /// registered on the machine (invariant name MySql.Data.MySqlClient); without one, Select
    /// throws. Table names get the database prefix in front.
    /// </summary>
    public class Database
    {
        private const string m_ProviderName = "MySql.Data.MySqlClient";

        private string m_Host;
        private string m_User;
        private string m_Password;
        private string m_Name;
        private string m_Prefix;

        public Database(string _host, string _user, string _password, string _name, string _prefix)
        {
            m_Host = _host;
            m_User = _user;
            m_Password = _password;
            m_Name = _name;
            m_Prefix = _prefix ?? "";
        }

        /// <summary>
        /// Returns every row of the (prefixed) table.
        /// </summary>
        public DataTable Select(string _table)
        {
            DbProviderFactory factory = DbProviderFactories.GetFactory(m_ProviderName);
            DbConnectionStringBuilder builder = factory.CreateConnectionStringBuilder();
            builder["Server"] = m_Host;
            builder["User Id"] = m_User;
            builder["Password"] = m_Password;
            builder["Database"] = m_Name;

            using (DbConnection connection = factory.CreateConnection())
            {
                connection.ConnectionString = builder.ConnectionString;
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    // A table name cannot be a parameter; backticks in it are doubled so it stays
                    // one quoted identifier.
                    command.CommandText = "SELECT * FROM `" + (m_Prefix + _table).Replace("`", "``") + "`";
                    DataTable table = new DataTable(_table);
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        table.Load(reader);
                    }
                    return table;
                }
            }
        }
    }
}
