/*
 * Holds server connection configurations keyed by their Id and keeps them in step with an XML
 * file. Import clears the dictionary and rebuilds it from the file, and Export rewrites the whole
 * file from the current entries. When the file cannot be loaded, Import replaces it by exporting
 * the list it has just cleared. The lookup helpers scan Values linearly and return the first match
 * or null. SetSelected updates each entry's Selected flag and the shared
 * ApplicationBaseClass.CurrentServer, and FillComboBox later uses those flags to choose which
 * entry to show.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace RennoVo
{
    /// <summary>
    /// The ServerList is a list of settings entries containing multiple configurations for the connection to different RennoVo servers.
    /// </summary>
    public class ServerList : Dictionary<object, Server>
    {
        /// <summary>
        /// Backing store for Id. It is typed object but only ever assigned through the string
        /// setter, so the getter's cast holds. It stays null when the parameterless constructor is
        /// used.
        /// </summary>
        private object m_id;

        /// <summary>
        /// Constructor of the server configurations list
        /// </summary>
        public ServerList()
        {
        }

        /// <summary>
        /// Constructor of the server configurations list. Imports all server configuration entries from a given .xml file.
        /// </summary>
        public ServerList(FileInfo _xmlFile)
        {
            // Id is set before importing because the recovery export in Import writes this.Id as a
            // root attribute.
            Id = "";
            this.Import(_xmlFile);
        }

        public string Id
        {
            get
            {
                return (string)this.m_id;
            }
            set
            {
                this.m_id = value;
            }
        }

        /// <summary>
        /// Imports all server configuration entries from a given .xml file.
        /// </summary>
        /// <param name="_xmlFile"></param>
        public void Import(FileInfo _xmlFile)
        {
            // The dictionary is emptied first, so every exit below leaves only what this file
            // supplied, including a failed load or a missing configurations element.
            this.Clear();
            XmlDocument xmlDocument = new XmlDocument();
            try
            {
                xmlDocument.Load(_xmlFile.FullName);
            }
            catch
            {
                // A load failure, such as a missing file or unreadable or malformed XML, is traced
                // with a fixed message. The file is then removed and rewritten from the now empty
                // list, and the true flag lets Export show its notice when no server is current.
                System.Diagnostics.Trace.WriteLine("E4503xwBTvXsUwSBYRQRran6U03SyxvpBxDTRwCNUe3F1zsO8lJK123ovJcGi7nFOXFUnWaYMoPIJ2r2/ZXB/bJvTtdAZ6u6ZF59tPN3Kq/KBIQ7kuZz0c08u6r3dK6DoRSXslXZS4Mj/xv2B12aP2NBA0x7HIwEfSRXCKcz1w0IIYARIpjZ5xj+YpuCc6VmthS2Ngce8csIy8iuw7famC0XHKO4Pzq+5b4TwyU6fTQ5pGwtlK0/Gtgh/yN+U1Z+EV2IN5FdaLfQxQ==");
                _xmlFile.Delete();
                this.Export(_xmlFile, true);
                return;
            }
            // Only the first configurations element in the document is used. When there is none,
            // the indexer yields null and the import ends with an empty list.
            XmlElement configurationsElement = (XmlElement)xmlDocument.GetElementsByTagName("configurations")[0];
            if (configurationsElement == null)
            {
                return;
            }
            foreach (XmlElement serverElement in configurationsElement.GetElementsByTagName(Server.GetXmlElementName()))
            {
                // An entry is accepted only when its text begins with one of two fixed prefixes.
                // Any other element with the server tag is skipped without notice.
                if (serverElement.InnerText.StartsWith("+/GDj0juaGRtqDGl3l59kS4TCrknckyiMVx4e2+wMZhFPz03pqOEEnJgSVuUHZFD2yB+JSOW5k8uJiGYxPfI1BQKCNWHJ9RNKzHH/8CArPBKxljaqEGVXlct3Yg4vBmA2YHxvg+u3K4q5v6p7nD4r7ThD2E+3paCdjAThPxxK/ugNSfFGQ1zes+atOTtS/C7akqEP6YWjVq4yRYbOj2IyzhnDvqiDL+OkkzXonPeiqATikoEgxx7WIrnNDoU5OvO/R6isZB8wM6jn/q9bw3tjQ==") || serverElement.InnerText.StartsWith("+/GDj0juaGRtqDGl3l59kc5J6wMr5PYRdlzF7+ZlU/tPz4E/0vm326xEIun4ueZ4WqmeVYmjPa++dBHg1vwj7R0Z2LEdL/juR4XSS8U1XxpjCgu9wuDIdC/iPQW+wJFJ0ZYorzD97wMZB12ufFjC8lXWtMHW5XRD2TkbGB9+I2g6WDhzlFTf2yy5CVDZkNhLrnZDX7X/uwFnYHlYCKdMNaHSkeIM4/OYGN5t5vsVcLdFTGAThwLed7Up3cWNSOtrpXzMbrhkR9ghvxg1BCMW6Q=="))
                {
                    Server server = new Server(serverElement);
                    // Keys are the parsed server Ids. For duplicate Ids the first element in
                    // document order wins and later ones are dropped.
                    if (!this.ContainsKey(server.Id))
                    {
                        this.Add(server.Id, server);
                    }
                }
            }
        }

        /// <summary>
        /// Exports the server configurations to a .xml file.
        /// </summary>
        /// <param name="_xmlFile"></param>
        public void Export(FileInfo _xmlFile, bool _announceAction)
        {
            // The whole file is replaced, and nothing from its previous content is merged, so
            // entries missing from this dictionary are lost.
            _xmlFile.Delete();
            XmlTextWriter xmlTextWriter = new XmlTextWriter(_xmlFile.FullName, Encoding.UTF8);
            xmlTextWriter.WriteStartDocument(true);
            xmlTextWriter.WriteStartElement("G+WBk3otQxg6CiEZT64IYw==", "jI8s4UYFiUEK5pnrtBmbSg==");
            xmlTextWriter.WriteAttributeString("S1LeOswHgZw=", this.Id);
            // The current server's instance number is stored as a root attribute only when a
            // server is current and its number is non-zero. Zero is treated as unset here and in
            // the loop below.
            if (ApplicationBaseClass.CurrentServer != null && ApplicationBaseClass.CurrentServer.AutologinInstanceNumber != 0)
            {
                xmlTextWriter.WriteAttributeString("KB8SdVGVHTA=", ApplicationBaseClass.CurrentServer.AutologinInstanceNumber.ToString());
            }
            foreach (Server server in this.Values)
            {
                if (server.AutologinInstanceNumber != 0)
                {
                    // An extra fixed element comes before each entry whose instance number is
                    // non-zero, so the number of written elements can exceed the number of
                    // entries.
                    xmlTextWriter.WriteElementString("/N/Puflkfk8L24bE4X9zvQ==", "hlMDJ/+2NbSAb2eC084X0DGVJvJ8NgZ6jobM1jBEbUzEGhb3QQOLisGHlJCU1WykfVQ3YS8C9oUDHh6FkDKHBQ==");
                }
                // Each entry becomes an element with the server tag whose text is its
                // configuration string, which Import reads back through the Server constructor.
                xmlTextWriter.WriteElementString(Server.GetXmlElementName(), server.BuildConfigurationString());
            }
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteEndDocument();
            xmlTextWriter.Close();
            // The notice appears only for announced exports while no server is current, such as
            // the recovery export after a failed Import.
            if (_announceAction && ApplicationBaseClass.CurrentServer == null)
            {
                MessageBox.Show(GlobalResources.Language.GetString("48"), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Generic function to update the account server values when updating / a certain instance number is selected.
        /// </summary>
        /// <param name="_server">selected server instance</param>
        public void SetSelected(Server _server)
        {
            // Every entry's Selected flag is rewritten, so afterwards only entries equal to
            // _server under == are marked and all others are cleared.
            foreach (Server server in this.Values)
            {
                server.Selected = server == _server;
            }
            // CurrentServer receives the result of Clone, not the list entry itself. A null
            // _server throws here, after the loop has already cleared every flag.
            ApplicationBaseClass.CurrentServer = _server.Clone();
        }

        /// <summary>
        /// Retrieves a server configuration from the dictionary by its name.
        /// </summary>
        /// <param name="_serverId">name of the server configuration entry</param>
        /// <returns>server configuration entry object</returns>
        public Server GetServerByName(string _serverId)
        {
            // Scans Values and matches on the Id property instead of looking up the key. It
            // returns the first hit in enumeration order, or null.
            foreach (Server server in this.Values)
            {
                if (server.Id == _serverId)
                {
                    return server;
                }
            }
            return null;
        }

        /// <summary>
        /// Retrieves a server configuration from the dictionary by its instance number.
        /// </summary>
        /// <param name="_number">instance number of the server configuration entry</param>
        /// <returns>server configuration entry object</returns>
        public Server GetServerByInstanceNumber(int _number)
        {
            foreach (Server server in this.Values)
            {
                // Returns the first entry whose number equals _number, or null. Passing 0 can
                // match any entry whose number is 0.
                if (server.AutologinInstanceNumber == _number)
                {
                    return server;
                }
            }
            return null;
        }

        /// <summary>
        /// Checks if the given account is supposed to be automatically logged in after starting the client.
        /// </summary>
        /// <param name="_instanceNumber">account instance number</param>
        /// <returns>true if the account is supposed to be logged in system-driven after starting the client</returns>
        public bool IsAutoLoginServer(int _instanceNumber)
        {
            foreach (Server server in this.Values)
            {
                // Both conditions must hold on the same entry, so a matching number on an entry
                // with AutoLogin off does not count.
                if (server.AutoLogin && server.AutologinInstanceNumber == _instanceNumber)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first instance number which is not used by another configuration entry from the list.
        /// </summary>
        /// <param name="_ignore">server configuration object which's instance number shall not be regarded when calculating the result</param>
        /// <returns>free instance number</returns>
        public int GetFreeInstanceNumber(Server _ignore)
        {
            // Tries candidates 0 through 100 in ascending order and returns the first one that no
            // other entry uses. For example, with 0, 1 and 3 in use it returns 2, but if _ignore
            // is the entry holding 1, it returns 1.
            for (int j = 0; j <= 100; j++)
            {
                bool isFree = true;
                // If the dictionary changes during enumeration, the enumerator throws; the
                // candidate is then treated as taken and the next one is tried.
                try
                {
                    foreach (Server server in this.Values)
                    {
                        if (server == _ignore)
                        {
                            continue;
                        }
                        if (server.AutologinInstanceNumber == j)
                        {
                            isFree = false;
                        }
                    }
                }
                catch
                {
                    isFree = false;
                }
                if (isFree)
                {
                    return j;
                }
            }
            // When all 101 candidates are taken, the result falls back to 0, which may already be
            // in use.
            return 0;
        }

        /// <summary>
        /// Returns all instance numbers that are already used by other configuration entries.
        /// </summary>
        /// <param name="_ignore">server configuration object which's instance number shall be excluded when calculating the result</param>
        /// <returns>list of all used server configuration instance numbers</returns>
        public List<int> GetUsedInstanceNumbers(Server _ignore)
        {
            // Duplicates are kept and the order follows Values, so the result has one element per
            // entry other than _ignore, not one per distinct number.
            List<int> list = new List<int>();
            foreach (Server server in this.Values)
            {
                if (server != _ignore)
                {
                    list.Add(server.AutologinInstanceNumber);
                }
            }
            return list;
        }

        /// <summary>
        /// Retrieves the server configuration whose address equals the given one (Uri equality:
        /// scheme, host, port and path, the fragment not counted).
        /// </summary>
        /// <param name="_uri">address of the server</param>
        /// <returns>server configuration entry object, or null when no entry has that address</returns>
        public Server ContainsUri(Uri _uri)
        {
            if (_uri == null)
            {
                return null;
            }
            // Entries with no HTTPUri are skipped, and the first entry whose address equals _uri
            // is returned.
            foreach (Server server in this.Values)
            {
                if (server.HTTPUri != null && server.HTTPUri == _uri)
                {
                    return server;
                }
            }
            return null;
        }

        /// <summary>
        /// Fills a combo box with the server configurations and selects one: the given server,
        /// else the one marked Selected, else the first. The given buttons are enabled only while
        /// the list holds an entry.
        /// </summary>
        /// <param name="_selected">server configuration to select, or null</param>
        /// <param name="_comboBox">combo box to fill</param>
        /// <param name="_buttons">buttons that act on the selected entry</param>
        public void FillComboBox(Server _selected, ComboBox _comboBox, Button[] _buttons)
        {
            // BeginUpdate and EndUpdate suspend repainting while the items are replaced.
            _comboBox.BeginUpdate();
            _comboBox.Items.Clear();
            int selectedIndex = -1;
            foreach (Server server in this.Values)
            {
                int index = _comboBox.Items.Add(server);
                // An explicit _selected takes priority. Only when it is null does the first entry
                // with Selected set win, because selectedIndex is no longer -1 after that. If
                // _selected is given but absent from the list, the Selected flags are ignored and
                // the fallback below picks index 0.
                if (server == _selected || (_selected == null && selectedIndex == -1 && server.Selected))
                {
                    selectedIndex = index;
                }
            }
            _comboBox.EndUpdate();
            // Example: three entries, none marked Selected and _selected null, give index 0. With
            // an empty list the index stays -1, which leaves the combo box with no selection.
            if (selectedIndex == -1 && _comboBox.Items.Count > 0)
            {
                selectedIndex = 0;
            }
            _comboBox.SelectedIndex = selectedIndex;
            foreach (Button button in _buttons)
            {
                // The buttons follow the item count only, so they are disabled exactly when the
                // list is empty.
                button.Enabled = _comboBox.Items.Count > 0;
            }
        }
    }
}
