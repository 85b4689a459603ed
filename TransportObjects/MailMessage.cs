/*
 * Describes a mail: subject, body, sender, HTML flag, priority and three recipient lists that
 * start empty.
 */
using System.Collections.Generic;
using System.Net.Mail;

namespace TransportObjects
{
    public class MailMessage
    {
        public int IdMailMessage { get; set; }
        public int Instance { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public MailAddress From { get; set; }
        public bool IsBodyHtml { get; set; }
        /// <summary>
        /// The enum comes from System.Net.Mail. MailAddress and this class resolve to this
        /// namespace's own types, not System.Net.Mail's.
        /// </summary>
        public MailPriority Priority { get; set; }
        public List<MailAddress> To { get; set; } = new List<MailAddress>();
        public List<MailAddress> CC { get; set; } = new List<MailAddress>();
        public List<MailAddress> Bcc { get; set; } = new List<MailAddress>();
    }
}
