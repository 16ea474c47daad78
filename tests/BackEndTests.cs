/*
 * Tests that EML and MSG files are converted into a PST store and that an EML's properties, inline
 * images and attachments are read back. The store is an XML file here, so the tests read it
 * directly: each folder is a Folder element found by its name attribute, and each mail is a Mail
 * element holding subject and date attributes and base64 Attachment children. A conversion needs
 * this order of calls: IntializePST or InitializeDefaultPST, then one or more Convert calls, then
 * ClosePST. A ProcessEml reader hands back its MailEntity through onComplete, which
 * ReadEMLProperty raises.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using MsgKit;
using SelriVel.Migration.EmlMigration;
using SelriVel.Migration.EmlReader;
using Xunit;

public class EmlConversionTests
{
    /// <summary>
    /// Single throws when there is no child folder of that name or more than one, so a missing or
    /// duplicated folder fails the test.
    /// </summary>
    static XElement folder(XElement parent, string name) =>
        parent.Elements("Folder").Single(f => (string)f.Attribute("name") == name);

    [Fact]
    public void ConvertsEmlFilesIntoTheFolderChainOfANewPst()
    {
        string dir = Mails.NewFolder();
        string a = Mails.Plain(Path.Combine(dir, "a.eml"), "First");
        string b = Mails.Rich(Path.Combine(dir, "b.eml"));
        string pst = Path.Combine(dir, "out.pst");
        // The chain is built with the platform's separator, and GetFolderFromPath splits folder
        // paths on either that separator or a backslash.
        string chain = "Inbox" + Path.DirectorySeparatorChar + "2026";

        var conversion = new EmlConversion();
        Assert.True(conversion.IntializePST(pst, true, null, null, null, null));
        Assert.True(conversion.ConvertEMLToPst(a, chain));
        // The folders exist now: the next mail finds them by their path, and logs no error.
        var log = new MemoryAppender();
        // The appender is configured only after the first conversion, so only the events of the
        // second mail are checked for errors.
        BasicConfigurator.Configure(log);
        Assert.True(conversion.ConvertEMLToPst(b, chain));
        Assert.DoesNotContain(log.GetEvents(), e => e.Level >= Level.Error);
        conversion.ClosePST();

        // The store root is followed by the chain's two folders, Inbox and then 2026.
        var mails = folder(folder(folder(Mails.Store(pst), "PrinoVex PST"), "Inbox"), "2026").Elements("Mail").ToList();
        Assert.Equal(new[] { "First", "Quarterly report" }, mails.Select(m => (string)m.Attribute("subject")));
        // Import keeps the date as local time, so converting it back to UTC makes the check
        // independent of the machine's time zone: 08:00 UTC is stored as a local time and read
        // back as 08:00 UTC.
        Assert.Equal(new DateTime(2026, 3, 3, 8, 0, 0, DateTimeKind.Utc), ((DateTime)mails[1].Attribute("sentOn")).ToUniversalTime());
        // For an EML, Import sets the received time to the sent time.
        Assert.All(mails, m => Assert.Equal((DateTime)m.Attribute("sentOn"), (DateTime)m.Attribute("receivedTime")));
        // The HTML body and every attachment, with its name and content, are kept.
        Assert.Contains("cid:logo1", (string)mails[1].Element("HtmlBody"));
        XElement notes = mails[1].Elements("Attachment").Single(x => (string)x.Attribute("name") == "notes.txt");
        Assert.Equal("some notes", Encoding.ASCII.GetString(Convert.FromBase64String(notes.Value)));
        // Import keeps every part that is an attachment or is not a text part, so inline images
        // are counted along with the file attachments.
        Assert.Equal(5, mails[1].Elements("Attachment").Count());
    }

    [Fact]
    public void RootFolderNameAndMissingDestination()
    {
        string dir = Mails.NewFolder();
        string pst = Path.Combine(dir, "named.pst");
        var conversion = new EmlConversion("My Mail");
        Assert.True(conversion.IntializePST(pst, false, null, null, null, null));
        Assert.True(conversion.ConvertEMLToPst(Mails.Plain(Path.Combine(dir, "a.eml"), "One"), "Inbox"));
        conversion.ClosePST();
        Assert.Single(folder(folder(Mails.Store(pst), "My Mail"), "Inbox").Elements("Mail"));

        // The store constructor throws when the store's folder does not exist, and IntializePST
        // reports that as false.
        Assert.False(new EmlConversion().IntializePST(Path.Combine(dir, "missing", "x.pst"), true, null, null, null, null));
        // A store keeps its password: another one is refused.
        Assert.True(new EmlConversion().IntializePST(Path.Combine(dir, "locked.pst"), true, null, "secret", null, null));
        Assert.False(new EmlConversion().IntializePST(Path.Combine(dir, "locked.pst"), true, null, "other", null, null));
    }

    [Fact]
    public void ConvertsAnMsgFile()
    {
        string dir = Mails.NewFolder();
        string msg = Path.Combine(dir, "note.msg");
        using (var email = new Email(new Sender("ann@example.com", "Ann"), "From an msg"))
        {
            email.Recipients.AddTo("bob@example.com", "Bob");
            email.BodyText = "msg body";
            email.SentOn = new DateTime(2026, 1, 5, 9, 0, 0, DateTimeKind.Utc);
            email.Attachments.Add(new MemoryStream(new byte[] { 1, 2, 3 }), "data.bin");
            email.Save(msg);
        }
        string pst = Path.Combine(dir, "out.pst");
        var conversion = new EmlConversion();
        Assert.True(conversion.IntializePST(pst, true, null, null, null, null));
        Assert.True(conversion.ConvertMSGToPst(msg, "Imported"));
        // A missing MSG gives false, and the store is still closed afterwards.
        Assert.False(conversion.ConvertMSGToPst(Path.Combine(dir, "missing.msg"), "Imported"));
        conversion.ClosePST();

        var mail = folder(folder(Mails.Store(pst), "PrinoVex PST"), "Imported").Elements("Mail").Single();
        Assert.Equal("From an msg", (string)mail.Attribute("subject"));
        Assert.Contains("bob@example.com", (string)mail.Attribute("to"));
        XElement attachment = mail.Elements("Attachment").Single();
        Assert.Equal("data.bin", (string)attachment.Attribute("name"));
        Assert.Equal(new byte[] { 1, 2, 3 }, Convert.FromBase64String(attachment.Value));
    }

    [Fact]
    public void ConvertsIntoTheDefaultPst()
    {
        string dir = Mails.NewFolder();
        var conversion = new EmlConversion();
        // This run writes into the user's real default store, so the subject is made unique with a
        // Guid to pick out this run's mail among earlier ones.
        Assert.True(conversion.InitializeDefaultPST(null));
        string expected = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Microsoft", "Outlook", "Outlook.pst");
        Assert.Equal(expected, conversion.PSTPath);
        string subject = "Default " + Guid.NewGuid();
        Assert.True(conversion.ConvertEMLToPst(Mails.Plain(Path.Combine(dir, "d.eml"), subject), "Inbox"));
        conversion.ClosePST();
        Assert.Contains(Mails.Store(expected).Descendants("Mail"), m => (string)m.Attribute("subject") == subject);
    }
}

public class ProcessEmlTests
{
    [Fact]
    public void ReadsTheMailPropertiesIntoAMailEntity()
    {
        string eml = Mails.Rich(Path.Combine(Mails.NewFolder(), "rich.eml"));
        var reader = new ProcessEml();
        MailEntity mail = null;
        // The handler must be attached before ReadEMLProperty is called, and mail is set only if
        // the event is raised before that call returns.
        reader.onComplete += m => mail = m;
        Assert.True(reader.LoadEml(eml));
        reader.ReadEMLProperty();

        Assert.Equal("Quarterly report", mail.Subject);
        Assert.Equal(eml, mail.EmlPath);
        Assert.Equal(Path.GetDirectoryName(eml), mail.FolderPath);
        Assert.Equal("ann@example.com", mail.FromAddress);
        // Every address is followed by a semicolon, so two recipients give two separators,
        // including one at the end.
        Assert.Equal("bob@example.com;carl@example.com;", mail.m_strToAddress);
        Assert.Equal(2, mail.m_intNumTO);
        Assert.Equal("\"Dee\" <dee@example.com>;", mail.CCs);
        Assert.Equal(2, mail.NumAttachments);
        Assert.Equal(new[] { "notes.txt", "report.pdf" }, mail.m_strarryAttachmentFilename);
        Assert.Equal(new[] { "logo1", "evil1", "abs1" }, mail.m_strarryRelatedContentIDs);
        // LocalDate is the mail's date in local time, so converting it to UTC gives back 08:00.
        Assert.Equal(new DateTime(2026, 3, 3, 8, 0, 0), mail.LocalDate.ToUniversalTime());
        // A forwarded message and no file attachment: the message's name is kept.
        string forward = Path.Combine(Path.GetDirectoryName(eml), "forward.eml");
        // GetAttachedMessageFilename prefers the Content-Disposition file name, so the attached
        // message is named old.eml and not after its subject.
        File.WriteAllText(forward, "Subject: Fwd\r\nMIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=\"m\"\r\n\r\n" +
            "--m\r\nContent-Type: text/plain\r\n\r\nsee below\r\n--m\r\nContent-Type: message/rfc822\r\n" +
            "Content-Disposition: attachment; filename=\"old.eml\"\r\n\r\nSubject: Old\r\n\r\nold body\r\n--m--\r\n");
        // The same reader and handler are reused, so mail is replaced by the second mail's entity.
        Assert.True(reader.LoadEml(forward));
        reader.ReadEMLProperty();
        Assert.Equal(new[] { "old.eml" }, mail.m_strarryAttachedMessageFilename);

        Assert.False(reader.LoadEml(eml + ".missing"));
    }

    [Fact]
    public void AttachmentsMimeAndInlineImages()
    {
        string dir = Mails.NewFolder();
        string eml = Mails.Rich(Path.Combine(dir, "mail", "rich.eml"));
        string temp = Path.Combine(dir, "mail", "Temp");
        Directory.CreateDirectory(temp);
        var reader = new ProcessEml();

        // getEmlFields saves the inline images into the temp folder and replaces their cid links
        // with paths of the form temp + "\\" + file name.
        string html = reader.getEmlFields(eml, temp);
        Assert.Contains(temp + "\\logo.png", html);
        Assert.DoesNotContain("cid:logo1", html);
        Assert.True(File.Exists(Path.Combine(temp, "logo.png")));
        // The part named ../x.png is skipped: nothing lands beside the temp folder, its link stays.
        Assert.False(File.Exists(Path.Combine(dir, "mail", "x.png")));
        Assert.Contains("cid:evil1", html);
        // A rooted name lands inside the temp folder, never at its own place.
        Assert.False(File.Exists(Path.Combine(dir, "mail", "escaped_abs.png")));
        // SaveRelatedItem trims the leading separator and appends the name to the folder, so a
        // rooted name is nested below temp as temp plus the whole path.
        Assert.True(File.Exists(temp + Path.Combine(dir, "mail", "escaped_abs.png")));

        // Only file attachments are listed, not inline parts or attached messages.
        Assert.Equal(new[] { "notes.txt", "report.pdf" }, reader.getEmlAttachments());
        Assert.Contains("Subject: Quarterly report", reader.GetMime());
    }
}
