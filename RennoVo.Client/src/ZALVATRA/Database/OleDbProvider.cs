using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace ZALVATRA.Database.OleDb
{
    /// <summary>
    /// The client's local store: one database file, opened on SQLite (Mono.Data.Sqlite), which
    /// takes the code's SQL as it is, '?' markers and [bracketed] names included.
    /// </summary>
    public class OleDbProvider : IDisposable
    {
        private SqliteConnection m_Connection;

        public OleDbProvider(FileInfo _file)
        {
            if (!_file.Directory.Exists)
                _file.Directory.Create();
            m_Connection = new SqliteConnection("Data Source=" + _file.FullName + ";Version=3;");
            m_Connection.Open();
        }

        public DbConnection Connection
        {
            get { return m_Connection; }
        }

        /// <summary>
        /// Runs a query and returns its reader; the caller closes it.
        /// </summary>
        public DbDataReader Query(string _sql)
        {
            return Query(_sql, null);
        }

        public DbDataReader Query(string _sql, IEnumerable<DbParameter> _parameters)
        {
            DbCommand command = CreateCommand(_sql, _parameters);
            return command.ExecuteReader();
        }

        /// <summary>
        /// Runs a statement and returns the number of rows it changed.
        /// </summary>
        public int NQuery(string _sql)
        {
            return NQuery(_sql, null);
        }

        public int NQuery(string _sql, IEnumerable<DbParameter> _parameters)
        {
            using (DbCommand command = CreateCommand(_sql, _parameters))
                return command.ExecuteNonQuery();
        }

        /// <summary>
        /// A parameter for a '?' marker; markers are bound by position.
        /// </summary>
        public static DbParameter CreateParameter(string _name, object _value)
        {
            return new SqliteParameter(_name, _value);
        }

        private DbCommand CreateCommand(string _sql, IEnumerable<DbParameter> _parameters)
        {
            DbCommand command = m_Connection.CreateCommand();
            command.CommandText = _sql;
            if (_parameters != null)
                foreach (DbParameter parameter in _parameters)
                    command.Parameters.Add(parameter);
            return command;
        }

        public void Close()
        {
            if (m_Connection != null)
                m_Connection.Close();
        }

        public void Dispose()
        {
            if (m_Connection != null)
            {
                m_Connection.Dispose();
                m_Connection = null;
            }
        }
    }
}
