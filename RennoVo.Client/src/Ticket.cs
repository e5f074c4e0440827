using System;
using System.Collections.Generic;
using System.Drawing;

namespace RennoVo
{
    /// <summary>
    /// Who wrote a ticket message.
    /// </summary>
    public enum TicketMessageType : int
    {
        Visitor
    }

    /// <summary>
    /// One message of a ticket: who sent it, what kind it is and its text.
    /// </summary>
    public class TicketMessage
    {
        public TicketMessageType Type { get; set; }
        public string SenderId { get; set; }
        public string Text { get; set; }
        public Timestamp Created { get; set; }
    }

    /// <summary>
    /// A ticket: a visitor's request (message, e-mail, rating) with the messages exchanged
    /// about it. The properties the tickets list shows carry its columns' names.
    /// </summary>
    public class Ticket
    {
        private List<TicketMessage> m_Messages = new List<TicketMessage>();

        public Ticket(string _id)
        {
            Id = _id;
        }

        public string Id { get; private set; }
        public string Subject { get; set; }
        public string ColName { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public string Group { get; set; }
        public string ChannelString { get; set; }
        public string Rating { get; set; }
        public string To { get; set; }
        public bool Read { get; set; }
        public bool Closed { get; set; }
        public Timestamp LastChanged { get; set; }
        public Image ProfilePicture { get; set; }

        public List<TicketMessage> Messages
        {
            get { return m_Messages; }
        }

        public string ColDate
        {
            get { return m_Messages.Count > 0 && m_Messages[0].Created != null ? m_Messages[0].Created.ToString() : string.Empty; }
        }

        public string LastChangedString
        {
            get { return LastChanged != null ? LastChanged.ToString() : string.Empty; }
        }

        /// <summary>
        /// The status icon: open, read or closed.
        /// </summary>
        public Image Image
        {
            get { return Closed ? RennoVo.Properties.Resources._16PNG_200_OK2_COLOR : (Read ? RennoVo.Properties.Resources._16PNG_023_EMAIL2_COLOR : RennoVo.Properties.Resources._16PNG_024_EMAIL_COLOR); }
        }

        /// <summary>
        /// The message the ticket started with; null for a ticket without messages.
        /// </summary>
        public TicketMessage GetBaseMessage()
        {
            return m_Messages.Count > 0 ? m_Messages[0] : null;
        }
    }
}
