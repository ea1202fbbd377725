// Stand-in for Outlook's object model (Microsoft.Office.Interop.Outlook), which no registry serves here.
// It keeps the real type and member names and holds only what the add-in calls, plus what a host
// uses to drive it: CreateItem, MailItem.Display (opens a compose inspector) and MailItem.Send
// (raises the application's ItemSend and honours Cancel). Every answer comes from the mail's state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType { olMailItem = 0 }

    public enum OlUserPropertyType { olText = 1 }

    public delegate void ApplicationEvents_11_ItemSendEventHandler(object Item, ref bool Cancel);

    public class Application
    {
        private Inspector _activeInspector;

        public event ApplicationEvents_11_ItemSendEventHandler ItemSend;

        // Raised for each inspector that Display opens; the add-in runtime gives it its ribbons.
        internal event Action<Inspector> NewInspector;

        public Inspector ActiveInspector()
        {
            return _activeInspector;
        }

        public object CreateItem(OlItemType ItemType)
        {
            return new MailItem(this);
        }

        internal void Display(MailItem mail)
        {
            _activeInspector = new Inspector(mail);
            NewInspector?.Invoke(_activeInspector);
        }

        internal bool Send(MailItem mail)
        {
            bool cancel = false;
            ItemSend?.Invoke(mail, ref cancel);
            return !cancel;
        }
    }

    public class Inspector
    {
        internal Inspector(object item)
        {
            CurrentItem = item;
        }

        public object CurrentItem { get; }
    }

    public class MailItem
    {
        private readonly Application _application;
        private string _to = "";

        internal MailItem(Application application)
        {
            _application = application;
        }

        public Recipients Recipients { get; } = new Recipients();
        public Attachments Attachments { get; } = new Attachments();
        public UserProperties UserProperties { get; } = new UserProperties();
        public string Body { get; set; } = "";
        public string SenderEmailType { get; set; } = "SMTP";
        public string SenderEmailAddress { get; set; }
        public bool Sent { get; private set; }

        // Like Outlook's To line: addresses separated by ';', one recipient each.
        public string To
        {
            get { return _to; }
            set { _to = value; Recipients.Replace(value.Split(';').Select(a => a.Trim()).Where(a => a.Length > 0)); }
        }

        public void Display()
        {
            _application.Display(this);
        }

        /// <summary>
        /// Sets Sent at once from whether an ItemSend handler cancelled, and the mail stays
        /// readable afterwards. Outlook instead moves the item on for sending, and it cannot be
        /// used after Send.
        /// </summary>
        public void Send()
        {
            Sent = _application.Send(this);
        }
    }

    public class Recipients
    {
        private readonly List<Recipient> _recipients = new List<Recipient>();

        public int Count => _recipients.Count;

        // 1-based, as in Outlook.
        public Recipient this[int Index] => _recipients[Index - 1];

        // Plain SMTP addresses resolve to themselves.
        public bool ResolveAll()
        {
            // Returns true for any text. Outlook returns false when any recipient fails to
            // resolve.
            return true;
        }

        internal void Replace(IEnumerable<string> addresses)
        {
            _recipients.Clear();
            _recipients.AddRange(addresses.Select(a => new Recipient(a)));
        }
    }

    public class Recipient
    {
        internal Recipient(string address)
        {
            AddressEntry = new AddressEntry(address);
            PropertyAccessor = new PropertyAccessor(address);
        }

        public AddressEntry AddressEntry { get; }
        public PropertyAccessor PropertyAccessor { get; }
    }

    public class AddressEntry
    {
        private readonly string _address;

        internal AddressEntry(string address)
        {
            _address = address;
        }

        // There is no Exchange server here: every entry is an SMTP address.
        public string Type => "SMTP";

        /// <summary>
        /// Returns an ExchangeUser for every entry. Outlook returns null for an entry that is not
        /// an Exchange user, as an SMTP entry is not.
        /// </summary>
        public ExchangeUser GetExchangeUser()
        {
            return new ExchangeUser { PrimarySmtpAddress = _address };
        }
    }

    public class ExchangeUser
    {
        public string PrimarySmtpAddress { get; internal set; }
    }

    public class PropertyAccessor
    {
        private const string PR_SMTP_ADDRESS = "http://schemas.microsoft.com/mapi/proptag/0x39FE001E";
        private readonly string _address;

        internal PropertyAccessor(string address)
        {
            _address = address;
        }

        public object GetProperty(string SchemaName)
        {
            if (SchemaName != PR_SMTP_ADDRESS)
                throw new ArgumentException("The property " + SchemaName + " is unknown.");
            return _address;
        }
    }

    public class UserProperties
    {
        private readonly Dictionary<string, UserProperty> _properties = new Dictionary<string, UserProperty>();

        /// <summary>
        /// Accepts only a property name. Outlook also accepts a 1-based number.
        /// </summary>
        public UserProperty this[object Index] => _properties[(string)Index];

        public UserProperty Find(string Name, object Custom)
        {
            UserProperty property;
            return _properties.TryGetValue(Name, out property) ? property : null;
        }

        public UserProperty Add(string Name, OlUserPropertyType Type, object AddToFolderFields, object DisplayFormat)
        {
            return _properties[Name] = new UserProperty();
        }
    }

    public class UserProperty
    {
        public object Value { get; set; }
    }

    public class Attachments
    {
        private readonly List<Attachment> _attachments = new List<Attachment>();

        public int Count => _attachments.Count;

        // 1-based, as in Outlook.
        public Attachment this[object Index] => _attachments[(int)Index - 1];

        // Like Outlook, the mail keeps its own copy of the file.
        public Attachment Add(object Source)
        {
            Attachment attachment = new Attachment(Path.GetFileName((string)Source), File.ReadAllBytes((string)Source));
            _attachments.Add(attachment);
            return attachment;
        }

        public void Remove(int Index)
        {
            _attachments.RemoveAt(Index - 1);
        }
    }

    public class Attachment
    {
        private readonly byte[] _data;

        internal Attachment(string fileName, byte[] data)
        {
            FileName = fileName;
            _data = data;
        }

        public string FileName { get; }

        public void SaveAsFile(string Path)
        {
            File.WriteAllBytes(Path, _data);
        }
    }
}
