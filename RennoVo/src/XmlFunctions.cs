/*
 * Holds a static XML helper that takes a document and one node.
 */
using System.Xml;

namespace RennoVo
{
    public static class XmlFunctions
    {
        public static XmlDocument Base64Decode(XmlDocument _doc, XmlNode _node)
        {
            return null;
        }
    }
}
