using System.IO;
using System.Text;
using System.Xml;

namespace RennoVo.Data
{
    /// <summary>
    /// Turns the server profiles into the bytes of the profiles file: an XML document with one
    /// element (Server.GetXmlElementName) a profile, whose text is the profile's configuration
    /// string (Server.BuildConfigurationString); the Server(XmlElement) constructor reads an
    /// element back.
    /// </summary>
    public static class Serializer
    {
        public static byte[] Serialize(ServerList _servers)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                XmlTextWriter writer = new XmlTextWriter(stream, new UTF8Encoding(false));
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument(true);
                writer.WriteStartElement("servers");
                foreach (Server server in _servers.Values)
                    writer.WriteElementString(Server.GetXmlElementName(), server.BuildConfigurationString());
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Flush();
                return stream.ToArray();
            }
        }
    }
}
