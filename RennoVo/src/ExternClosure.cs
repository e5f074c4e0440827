/*
 * Holds a closure of one type for one user, tracks whether it has already been sent, and
 * serialises it into a single closure XML element for the post queue. The constructor sets the
 * user through the property and the type through the field directly. ToQueueXml reads the fields
 * at call time, so setter changes made before serialisation appear in its output.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;

namespace RennoVo
{
    public class ExternClosure
    {
        private ClosureType m_Type;
        private User m_User;
        private bool m_IsTransmittedClosure;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExternClosure(User _user, ClosureType _type)
        {
            this.User = _user;
            this.m_Type = _type;
        }
        
        public User User
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_User;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_User = value;
            }
        }
        
        public ClosureType Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Type;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Type = value;
            }
        }

        /// <summary>
        /// True once the closure has been sent to the server; such closures are not posted again.
        /// </summary>
        public bool IsTransmittedClosure
        {
            get
            {
                return this.m_IsTransmittedClosure;
            }
            set
            {
                this.m_IsTransmittedClosure = value;
            }
        }

        /// <summary>
        /// The closure as one &lt;closure .../&gt; element for the post queue, values Base64 encoded.
        /// </summary>
        public string ToQueueXml()
        {
            XmlDocument document = new XmlDocument();
            XmlElement element = document.CreateElement("closure");
            // A missing user, or a null SystemId or BrowserId, is encoded as an empty string, so
            // the attribute is still written.
            element.SetAttribute("userid", Base64.Encode(this.m_User != null ? this.m_User.SystemId ?? "" : ""));
            element.SetAttribute("browserid", Base64.Encode(this.m_User != null ? this.m_User.BrowserId ?? "" : ""));
            // The enum's ToString gives the member name, or the bare number for a value outside
            // the defined members.
            element.SetAttribute("type", Base64.Encode(this.m_Type.ToString()));
            // The element is never appended to the document, but OuterXml still serialises it on
            // its own.
            return element.OuterXml;
        }
    }
}
