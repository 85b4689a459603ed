/*
 * Stores mail messages and their addresses as ActiveRecord entities and converts them to and from
 * the TransportObjects mail types. A MailMessageBO owns three recipient lists that all map to
 * MailAddressBO rows, told apart by the Tipo column, plus a sender reached through IdMailAddress.
 * The message constructor builds every recipient with a link back to the message and with its Tipo
 * set; saving through the inverse lists and reloading through the filtered lists both rely on
 * this. Implicit operators on both classes convert each way and map null to null, so transport and
 * entity objects can be assigned to one another directly.
 */
using System.Collections.Generic;
using Castle.ActiveRecord;
namespace DataAccess
{
    using System.Collections;
    using System.Text;
    using TransportObjects;

    /// <summary>
    /// One stored address row. The same table backs From, To, CC and BCC, and rows link back to
    /// their message through IdMailMessage; Tipo tells which recipient list a row belongs to.
    /// </summary>
    [ActiveRecord("MailAddress")]
    public class MailAddressBO : ActiveRecordBase<MailAddressBO>
    {

        private int _idMailAddress;
        private string address;
        private string name;
        private MailMessageBO _mail;
        /// <summary>
        /// Neither constructor sets Enviado or Tipo; MailMessageBO sets Tipo when it adds
        /// recipients.
        /// </summary>
        private bool _enviado;
        private string _tipo;

        [PrimaryKey]
        public int IdMailAddress
        {
            get { return _idMailAddress; }
            set { _idMailAddress = value; }
        }
        [Property]
        public string Address
        {
            get { return address; }
            set { address = value; }
        }
        [Property]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        [BelongsTo("IdMailMessage")]
        public MailMessageBO Mail
        {
            get { return _mail; }
            set { _mail = value; }
        }
        [Property]
        public bool Enviado
        {
            get { return _enviado; }
            set { _enviado = value; }
        }
        [Property]
        public string Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public MailAddressBO() : base() { }

        /// <summary>
        /// Copies only the key, address and name; Mail, Tipo and Enviado keep their defaults, so
        /// callers that add recipients must set them.
        /// </summary>
        public MailAddressBO(TransportObjects.MailAddress address)
        {
            IdMailAddress = address.IdMailAddress;
            Address = address.Address;
            Name = address.Name;
        }

        /// <summary>
        /// Chains to the one-argument constructor, then sets the parent message, which fills
        /// IdMailMessage on save.
        /// </summary>
        public MailAddressBO(TransportObjects.MailAddress address, MailMessageBO mail)
            : this(address)
        {
            Mail = mail;
        }

        /// <summary>
        /// Only Name, Address and IdMailAddress go back; Tipo, Enviado and the message link stay on
        /// the entity.
        /// </summary>
        public TransportObjects.MailAddress ToMailAddress()
        {
            TransportObjects.MailAddress ret = new TransportObjects.MailAddress();
            ret.Name = this.Name;
            ret.Address = this.Address;
            ret.IdMailAddress = this.IdMailAddress;
            return ret;
        }

        /// <summary>
        /// Lets a transport address be assigned where a MailAddressBO is expected, such as From;
        /// null maps to null instead of an empty row.
        /// </summary>
        public static implicit operator MailAddressBO(TransportObjects.MailAddress address)
        {
            if (address == null) return null;
            return new MailAddressBO(address);
        }

        public static implicit operator TransportObjects.MailAddress(MailAddressBO address)
        {
            return address == null ? null : address.ToMailAddress();
        }
    }

    [ActiveRecord("MailMessage")]
    public class MailMessageBO : ActiveRecordBase<MailMessageBO>
    {

        [PrimaryKey]
        public int IdMailMessage
        {
            get { return _idMailMessage; }
            set { _idMailMessage = value; }
        }
        [Property]
        public int Instance
        {
            get { return instance; }
            set { instance = value; }
        }
        [Property]
        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }
        /// <summary>
        /// Body holds the UTF-8 bytes of the text, so the length limit counts bytes, not
        /// characters: a body of 1500 copies of 'é' already reaches 3000 bytes.
        /// </summary>
        [Property(Length = 3000)]
        public byte[] Body
        {
            get { return body; }
            set { body = value; }
        }
        /// <summary>
        /// The sender is its own MailAddressBO row, linked from this table through IdMailAddress.
        /// </summary>
        [BelongsTo("IdMailAddress")]
        public MailAddressBO From
        {
            get { return from; }
            set { from = value; }
        }
        [Property]
        public bool IsBodyHtml
        {
            get { return isBodyHtml; }
            set { isBodyHtml = value; }
        }
        [Property]
        public bool Estado
        {
            get { return estado; }
            set { estado = value; }
        }
        [Property]
        public int Accion
        {
            get { return accion; }
            set { accion = value; }
        }
        [Property]
        public System.Net.Mail.MailPriority Priority
        {
            get { return priority; }
            set { priority = value; }
        }

        /// <summary>
        /// To, CC and BCC map the same type with the same inverse key; each reads only the rows
        /// whose Tipo names it.
        /// </summary>
        [HasMany(typeof(MailAddressBO), Inverse = true, Cascade = ManyRelationCascadeEnum.All, Where = "Tipo = 'To'")]
        public IList To
        {
            get { return _to; }
            set { _to = value; }
        }
        [HasMany(typeof(MailAddressBO), Inverse = true, Cascade = ManyRelationCascadeEnum.All, Where = "Tipo = 'CC'")]
        public IList CC
        {
            get { return _cc; }
            set { _cc = value; }
        }
        [HasMany(typeof(MailAddressBO), Inverse = true, Cascade = ManyRelationCascadeEnum.All, Where = "Tipo = 'BCC'")]
        public IList BCC
        {
            get { return _bcc; }
            set { _bcc = value; }
        }

        public MailMessageBO()
            : base()
        { }

        public MailMessageBO(TransportObjects.MailMessage message)
        {
            this.Subject = message.Subject;
            // The body is stored as UTF-8, so accented text survives the round trip. A null Body
            // throws ArgumentNullException.
            this.Body = Encoding.UTF8.GetBytes(message.Body);
            this.Priority = message.Priority;
            this.IdMailMessage = message.IdMailMessage;
            this.Instance = message.Instance;
            this.IsBodyHtml = message.IsBodyHtml;
            // Uses the implicit conversion to MailAddressBO, so a null sender stays null; the
            // sender row gets no Tipo and no message link.
            this.From = message.From;

            // Each recipient list may be null and is then skipped; every recipient row is tied to
            // this message and marked with its list.
            if (message.To != null)
                foreach (TransportObjects.MailAddress email in message.To)
                    this.To.Add(new MailAddressBO(email, this) { Tipo = "To" });
            if (message.CC != null)
                foreach (TransportObjects.MailAddress email in message.CC)
                    this.CC.Add(new MailAddressBO(email, this) { Tipo = "CC" });
            if (message.Bcc != null)
                foreach (TransportObjects.MailAddress email in message.Bcc)
                    this.BCC.Add(new MailAddressBO(email, this) { Tipo = "BCC" });

        }

        /// <summary>
        /// Decodes Body from UTF-8, the reverse of the constructor.
        /// </summary>
        public TransportObjects.MailMessage ToMailMessage()
        {
            TransportObjects.MailMessage ret = new TransportObjects.MailMessage();
            ret.Subject = this.Subject;
            ret.Body = Encoding.UTF8.GetString(this.Body, 0, this.Body.Length);
            ret.From = this.From;
            ret.IdMailMessage = this.IdMailMessage;
            ret.Instance = this.Instance;
            ret.IsBodyHtml = this.IsBodyHtml;
            ret.Priority = this.Priority;

            // Each recipient entity becomes a transport address through the implicit operator,
            // which drops Tipo and Enviado.
            foreach (MailAddressBO address in this.To)
                ret.To.Add(address);
            foreach (MailAddressBO address in this.BCC)
                ret.Bcc.Add(address);
            foreach (MailAddressBO address in this.CC)
                ret.CC.Add(address);
            return ret;
        }

        /// <summary>
        /// Null maps to null; otherwise the full constructor runs, recipients included.
        /// </summary>
        public static implicit operator MailMessageBO(TransportObjects.MailMessage message)
        {
            if (message == null) return null;
            return new MailMessageBO(message);
        }

        public static implicit operator TransportObjects.MailMessage(MailMessageBO message)
        {
            return message == null ? null : message.ToMailMessage();
        }

        #region fields

        private int _idMailMessage;
        private int instance;
        private string subject = string.Empty;
        private byte[] body;
        private MailAddressBO from;
        private bool isBodyHtml;
        /// <summary>
        /// A new message starts with Estado true and Accion 0; neither the constructor nor
        /// ToMailMessage copies these two.
        /// </summary>
        private bool estado = true;
        private int accion = 0;
        private System.Net.Mail.MailPriority priority;
        /// <summary>
        /// The lists start empty, so the constructor can add recipients without creating them
        /// first.
        /// </summary>
        private IList _to = new ArrayList();
        private IList _cc = new ArrayList();
        private IList _bcc = new ArrayList();

        #endregion fields
    }
}
