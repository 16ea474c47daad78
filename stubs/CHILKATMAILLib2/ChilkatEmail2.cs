// Replacement for Chilkat's mail COM library (CHILKATMAILLib2), which can't be had here.
// It holds only the members that ProcessEml calls, each computed from the loaded file through
// the MimeKit package.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using MimeKit;
using MimeKit.Cryptography;

namespace CHILKATMAILLib2
{
    public class ChilkatEmail2
    {
        MimeMessage m = new MimeMessage();
        int m_size;
        List<MimePart> m_attachments = new List<MimePart>();
        List<MessagePart> m_messages = new List<MessagePart>();
        List<MimePart> m_related = new List<MimePart>();

        public int LoadEml(string path)
        {
            m = MimeMessage.Load(path);
            m_size = (int)new FileInfo(path).Length;
            m_attachments = m.Attachments.OfType<MimePart>().ToList();
            m_messages = m.Attachments.OfType<MessagePart>().ToList();
            m_related = new List<MimePart>();
            var iter = new MimeIterator(m);
            while (iter.MoveNext())
            {
                if (iter.Current is MultipartRelated related)
                    m_related.AddRange(related.OfType<MimePart>().Where(p => p != related.Root && !p.IsAttachment));
            }
            return 1;
        }

        public string GetMime() => m.ToString();
        public string subject => m.Subject ?? "";
        public string fromName => m.From.Mailboxes.FirstOrDefault()?.Name ?? "";
        public string FromAddress => m.From.Mailboxes.FirstOrDefault()?.Address ?? "";
        public string charset => (m.BodyParts.OfType<TextPart>().FirstOrDefault()?.ContentType.Charset) ?? "";
        public string Body => m.TextBody ?? "";
        public string GetHtmlBody() => m.HtmlBody ?? "";
        public string Mailer => m.Headers["X-Mailer"] ?? "";
        public string BounceAddress => (m.Headers[HeaderId.ReturnPath] ?? "").Trim().Trim('<', '>');
        public string Language => m.Headers[HeaderId.ContentLanguage] ?? "";
        public string uidl => m.Headers["X-UIDL"] ?? "";
        public int Size => m_size;

        // Encryption and signatures: what the message carries; this replacement decrypts nothing.
        public string EncryptedBy => m.Body is MultipartEncrypted || m.Body is ApplicationPkcs7Mime ? FromAddress : "";
        public string SignedBy => m.Body is MultipartSigned ? FromAddress : "";
        public int Decrypted => 0;
        // Replace patterns and a distribution-list file are set by a caller; none is ever set here.
        public int NumReplacePatterns => 0;
        public string FileDistList => "";

        public DateTime EmailDate => m.Date.UtcDateTime;
        public DateTime LocalDate => m.Date.LocalDateTime;

        /// <summary>An XML form of the message: its header fields and bodies.</summary>
        public string GetXml() => new XElement("email",
            new XElement("header", m.Headers.Select(h => new XElement("field", new XAttribute("name", h.Field), h.Value))),
            new XElement("body", Body), new XElement("htmlBody", GetHtmlBody())).ToString();

        public int NumHeaderFields => m.Headers.Count;
        public string GetHeaderFieldName(int i) => m.Headers[i].Field;

        public int NumTo => m.To.Mailboxes.Count();
        public string GetTo(int i) => m.To.Mailboxes.ElementAt(i).ToString();
        public string GetToAddr(int i) => m.To.Mailboxes.ElementAt(i).Address;
        public string GetToName(int i) => m.To.Mailboxes.ElementAt(i).Name ?? "";
        public int NumCC => m.Cc.Mailboxes.Count();
        public string GetCC(int i) => m.Cc.Mailboxes.ElementAt(i).ToString();
        public string GetCcAddr(int i) => m.Cc.Mailboxes.ElementAt(i).Address;
        public string GetCcName(int i) => m.Cc.Mailboxes.ElementAt(i).Name ?? "";
        public int NumBcc => m.Bcc.Mailboxes.Count();
        public string GetBcc(int i) => m.Bcc.Mailboxes.ElementAt(i).ToString();
        public string GetBccAddr(int i) => m.Bcc.Mailboxes.ElementAt(i).Address;
        public string GetBccName(int i) => m.Bcc.Mailboxes.ElementAt(i).Name ?? "";

        public int NumAttachments => m_attachments.Count;
        public string GetAttachmentFilename(int i) => m_attachments[i].FileName;
        public string GetAttachmentContentType(int i) => m_attachments[i].ContentType.MimeType;
        public int NumAttachedMessages => m_messages.Count;
        public string GetAttachedMessageFilename(int i) =>
            m_messages[i].ContentDisposition?.FileName ?? m_messages[i].ContentType.Name ?? m_messages[i].Message.Subject + ".eml";

        public int NumRelatedItems => m_related.Count;
        public string GetRelatedFilename(int i) => m_related[i].FileName ?? m_related[i].ContentId;
        public string GetRelatedContentID(int i) => m_related[i].ContentId;
        public string GetRelatedContentLocation(int i) => m_related[i].ContentLocation?.ToString() ?? "";
        public string GetRelatedContentType(int i) => m_related[i].ContentType.MimeType;

        /// <summary>Writes the related part, under its file name, into the folder, with a backslash
        /// read as a separator, as its caller does: a rooted name lands below the folder too, and
        /// a name that leads out of it is not written (0).</summary>
        public int SaveRelatedItem(int i, string folder)
        {
            string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string path = Path.GetFullPath(root + GetRelatedFilename(i).Replace('\\', Path.DirectorySeparatorChar).TrimStart(Path.DirectorySeparatorChar));
            if (!path.StartsWith(root))
                return 0;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var stream = File.Create(path))
                m_related[i].Content.DecodeTo(stream);
            return 1;
        }
    }

    public class ChilkatEmail2Class : ChilkatEmail2 { }
}
