using System;
using System.IO;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using RennoVo.GUI;

namespace RennoVo
{
    public class ServerLogonList : Dictionary<object, ServerLogon>
    {
        /// <summary>
        /// Constructor of the server logon object.
        /// </summary>
        public ServerLogonList()
        {
        }

        /// <summary>
        /// Constructor of the server logon object. Imports all account data configurations from a given file.
        /// </summary>
        /// <param name="_xmlFile">file path</param>
        public ServerLogonList(string _xmlFile)
        {
            this.Import(_xmlFile);
        }

        /// <summary>
        /// Imports all account data configurations from a given file.
        /// </summary>
        /// <param name="_xmlFile">file path</param>
        public void Import(string _xmlFile)
        {
            FileInfo fileInfo = new FileInfo(_xmlFile);
            this.Clear();
            if (fileInfo.Exists)
            {
                FileStream input = File.Open(fileInfo.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                StreamReader streamReader = new StreamReader(input);
                string csv = streamReader.ReadToEnd();
                streamReader.Close();
                List<string[]> list = UITools.ParseCSV(csv);
                if (list.Count > 1)
                {
                    for (int j = 1; j < list.Count; j++)
                    {
                        string[] row = list[j];
                        if (row.Length == 5)
                        {
                            ServerLogon serverLogon = new ServerLogon();
                            serverLogon.ServerName = row[0];
                            if (!string.IsNullOrEmpty(serverLogon.ServerName))
                            {
                                serverLogon.Username = row[1];
                                if (!string.IsNullOrEmpty(serverLogon.Username))
                                {
                                    try
                                    {
                                        serverLogon.Password = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(row[2]), null, DataProtectionScope.CurrentUser));
                                    }
                                    catch
                                    {
                                        // A file written before the passwords were encrypted holds them as they are.
                                        serverLogon.Password = row[2];
                                    }
                                    serverLogon.SaveLogin = row[3] == "1";
                                    serverLogon.LastAccess = UITools.GetDateTime(row[4]);
                                    if (!this.ContainsKey(serverLogon.ServerName))
                                    {
                                        this.Add(serverLogon.ServerName, serverLogon);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Exports the saved user logon rows to a CSV file, each password encrypted for the
        /// current user (Windows data protection) and Base64 encoded.
        /// </summary>
        /// <param name="_xmlFile">target file path</param>
        public void Export(string _xmlFile)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine("Server;Username;Password;SaveLogin;LastAccess");
            foreach (ServerLogon value in this.Values)
            {
                if (value.SaveLogin)
                {
                    stringBuilder.AppendLine(value.ServerName + ";" + value.Username + ";" + Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(value.Password), null, DataProtectionScope.CurrentUser)) + ";" + (!value.SaveLogin ? "0" : "1") + ";" + UITools.GetString(value.LastAccess));
                }
            }
            FileStream stream = File.Open(_xmlFile, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            StreamWriter streamWriter = new StreamWriter(stream, Encoding.UTF8);
            streamWriter.Write(stringBuilder.ToString());
            streamWriter.Close();
        }
    }
}
