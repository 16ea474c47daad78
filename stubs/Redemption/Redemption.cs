// Replacement for Redemption, the COM library over Outlook's MAPI, which can't be had here.
// It holds only the members that MainpulatePST calls, and keeps each PST store as a plain XML
// file at the store's path: folders are <Folder name> elements, mails are <Mail> elements.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Redemption
{
    public enum rdoSaveAsType { olRFC822 = 9, olMSG = 3 }

    public class RDOSession
    {
        RDOPstStore m_store;
        public bool LoggedOn => m_store != null;
        public RDOStores Stores => new RDOStores(m_store);

        /// <summary>Opens the store file, or creates it; a missing folder, a file that is not a
        /// store or a password other than the store's throws.</summary>
        public RDOPstStore LogonPstStore(string path, object format, string displayName, object password, object encryption)
        {
            m_store = new RDOPstStore(path, displayName, password as string ?? "");
            return m_store;
        }

        /// <summary>Opens the profile's default store, Microsoft/Outlook/Outlook.pst under the
        /// user's local application data folder, created on first use.</summary>
        public void Logon(object profile, object password, object showDialog, object newSession, object parentWindow, object noMapi)
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Microsoft", "Outlook");
            Directory.CreateDirectory(dir);
            LogonPstStore(Path.Combine(dir, "Outlook.pst"), null, "Outlook", password, null);
        }

        public void Logoff() { m_store = null; }

        /// <summary>Finds a folder by a path "\\store\folder\...", its names parted by a backslash or
        /// the platform's separator: an empty store name means the logged-on store. Throws when
        /// there is no such folder.</summary>
        public RDOFolder GetFolderFromPath(string path)
        {
            if (m_store == null || !path.StartsWith("\\\\"))
                throw new ArgumentException("Invalid folder path " + path);
            string[] parts = path.Substring(2).Split('\\', Path.DirectorySeparatorChar);
            if (parts[0].Length != 0 && parts[0] != m_store.Name)
                throw new ArgumentException("No store named " + parts[0]);
            RDOFolder folder = m_store.IPMRootFolder;
            foreach (string name in parts.Skip(1))
            {
                folder = folder.Folders.Find(name) ?? throw new ArgumentException("No folder " + path);
            }
            return folder;
        }
    }

    public class RDOStores
    {
        public RDOStores(RDOPstStore store) { DefaultStore = store; }
        public RDOPstStore DefaultStore { get; }
    }

    public class RDOPstStore
    {
        readonly XDocument m_doc;
        public string PstPath { get; }
        public string Name { get; }

        internal RDOPstStore(string path, string displayName, string password)
        {
            PstPath = path;
            if (File.Exists(path))
            {
                m_doc = XDocument.Load(path);
                if (m_doc.Root.Name != "PstStore")
                    throw new InvalidDataException(path + " is not a PST store");
                if ((string)m_doc.Root.Attribute("password") != password)
                    throw new UnauthorizedAccessException("Wrong password for " + path);
            }
            else
            {
                if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(path))))
                    throw new DirectoryNotFoundException(path);
                m_doc = new XDocument(new XElement("PstStore",
                    new XAttribute("name", displayName ?? Path.GetFileNameWithoutExtension(path)),
                    new XAttribute("password", password),
                    new XAttribute("folderName", "Top of Personal Folders")));
                Save();
            }
            Name = (string)m_doc.Root.Attribute("name");
        }

        public RDOFolder IPMRootFolder => new RDOFolder2(this, m_doc.Root, "\\\\" + Name);

        internal void Save() => m_doc.Save(PstPath);
    }

    public class RDOFolder
    {
        internal readonly RDOPstStore m_store;
        internal readonly XElement m_element;
        protected readonly string m_path;

        internal RDOFolder(RDOPstStore store, XElement element, string path)
        {
            m_store = store;
            m_element = element;
            m_path = path;
        }

        public string Name => (string)m_element.Attribute(m_element.Name == "Folder" ? "name" : "folderName");
        public string DefaultMessageClass => "IPM.Note";
        public int DefaultItemType => 0;
        public RDOFolders Folders => new RDOFolders(this);
        public RDOItems Items => new RDOItems(this);
    }

    public class RDOFolder2 : RDOFolder
    {
        internal RDOFolder2(RDOPstStore store, XElement element, string path) : base(store, element, path) { }
        public string FolderPath => m_path;
    }

    public class RDOFolders : IEnumerable
    {
        readonly RDOFolder m_parent;
        internal RDOFolders(RDOFolder parent) { m_parent = parent; }

        RDOFolder wrap(XElement e) => new RDOFolder2(m_parent.m_store, e, ((RDOFolder2)m_parent).FolderPath + "\\" + (string)e.Attribute("name"));

        public int Count => m_parent.m_element.Elements("Folder").Count();

        /// <summary>1-based, as in MAPI collections.</summary>
        public RDOFolder this[int index] => wrap(m_parent.m_element.Elements("Folder").ElementAt(index - 1));

        internal RDOFolder Find(string name)
        {
            XElement e = m_parent.m_element.Elements("Folder").FirstOrDefault(f => (string)f.Attribute("name") == name);
            return e == null ? null : wrap(e);
        }

        public RDOFolder Add(string name, object folderType)
        {
            var e = new XElement("Folder", new XAttribute("name", name));
            m_parent.m_element.Add(e);
            m_parent.m_store.Save();
            return wrap(e);
        }

        public IEnumerator GetEnumerator() => m_parent.m_element.Elements("Folder").Select(wrap).ToList().GetEnumerator();
    }

    public class RDOItems
    {
        readonly RDOFolder m_folder;
        internal RDOItems(RDOFolder folder) { m_folder = folder; }

        /// <summary>A new, unsaved mail of the given message class.</summary>
        public RDOMail Add(object type) => new RDOMail(m_folder, type as string ?? m_folder.DefaultMessageClass);
    }

    public class RDOMail
    {
        readonly RDOFolder m_folder;
        readonly XElement m_element;

        internal RDOMail(RDOFolder folder, string messageClass)
        {
            m_folder = folder;
            m_element = new XElement("Mail", new XAttribute("messageClass", messageClass));
        }

        public bool Sent { get => (bool?)m_element.Attribute("sent") ?? false; set => m_element.SetAttributeValue("sent", value); }
        public DateTime SentOn { get => date("sentOn"); set => m_element.SetAttributeValue("sentOn", value); }
        public DateTime ReceivedTime { get => date("receivedTime"); set => m_element.SetAttributeValue("receivedTime", value); }

        DateTime date(string name) => (DateTime?)m_element.Attribute(name) ?? default(DateTime);

        /// <summary>Reads an EML (through MimeKit) or an MSG (through MsgReader) into the item: its
        /// header fields, text and HTML bodies, and each attachment or inline part, as an
        /// &lt;Attachment name contentId&gt; element holding the content in base64.</summary>
        public void Import(string path, rdoSaveAsType type)
        {
            string subject, from, to, cc, body, html;
            DateTime? sent, received;
            if (type == rdoSaveAsType.olRFC822)
            {
                MimeKit.MimeMessage m = MimeKit.MimeMessage.Load(path);
                subject = m.Subject;
                from = m.From.ToString();
                to = m.To.ToString();
                cc = m.Cc.ToString();
                body = m.TextBody;
                html = m.HtmlBody;
                sent = m.Date == DateTimeOffset.MinValue ? (DateTime?)null : m.Date.LocalDateTime;
                received = sent;
                // Every part but the bodies: attachments, attached messages and inline images.
                foreach (MimeKit.MimeEntity part in m.BodyParts.Where(p => p.IsAttachment || !(p is MimeKit.TextPart)))
                {
                    var content = new MemoryStream();
                    if (part is MimeKit.MessagePart message)
                        message.Message.WriteTo(content);
                    else
                        ((MimeKit.MimePart)part).Content.DecodeTo(content);
                    addAttachment(part.ContentDisposition?.FileName ?? part.ContentType.Name, part.ContentId, content.ToArray());
                }
            }
            else if (type == rdoSaveAsType.olMSG)
            {
                using (var m = new MsgReader.Outlook.Storage.Message(path))
                {
                    subject = m.Subject;
                    from = m.Sender?.DisplayName + " <" + m.Sender?.Email + ">";
                    to = m.GetEmailRecipients(MsgReader.Outlook.RecipientType.To, false, false);
                    cc = m.GetEmailRecipients(MsgReader.Outlook.RecipientType.Cc, false, false);
                    body = m.BodyText;
                    html = m.BodyHtml;
                    sent = m.SentOn?.LocalDateTime;
                    received = m.ReceivedOn?.LocalDateTime ?? sent;
                    foreach (object attachment in m.Attachments)
                    {
                        if (attachment is MsgReader.Outlook.Storage.Attachment file)
                        {
                            addAttachment(file.FileName, file.ContentId, file.Data);
                        }
                        else if (attachment is MsgReader.Outlook.Storage.Message message)
                        {
                            var content = new MemoryStream();
                            message.Save(content);
                            addAttachment(message.FileName, null, content.ToArray());
                        }
                    }
                }
            }
            else
            {
                throw new NotSupportedException("Import of " + type);
            }
            m_element.SetAttributeValue("subject", subject);
            m_element.SetAttributeValue("from", from);
            m_element.SetAttributeValue("to", to);
            m_element.SetAttributeValue("cc", cc);
            m_element.SetAttributeValue("sentOn", sent);
            m_element.SetAttributeValue("receivedTime", received);
            m_element.SetElementValue("Body", body);
            m_element.SetElementValue("HtmlBody", html);
        }

        void addAttachment(string name, string contentId, byte[] content)
        {
            var e = new XElement("Attachment", Convert.ToBase64String(content));
            e.SetAttributeValue("name", name);
            e.SetAttributeValue("contentId", contentId);
            m_element.Add(e);
        }

        /// <summary>Writes the item into its folder in the store file.</summary>
        public void Save()
        {
            if (m_element.Parent == null)
                m_folder.m_element.Add(m_element);
            m_folder.m_store.Save();
        }
    }
}

/// <summary>
/// MainpulatePST releases every Redemption object with Marshal.ReleaseComObject, which throws for
/// an object that is not a COM object. This class, in the global namespace, is found before the
/// one in System.Runtime.InteropServices: it hands real COM objects on to that one and does
/// nothing for this replacement's own managed objects.
/// </summary>
public static class Marshal
{
    public static int ReleaseComObject(object o) =>
        System.Runtime.InteropServices.Marshal.IsComObject(o) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(o) : 0;
}
