using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using MsgKit;
using SelriVel.Migration.EmlMigration;
using SelriVel.Migration.EmlReader;
using Xunit;

public class EmlConversionTests
{
    static XElement folder(XElement parent, string name) =>
        parent.Elements("Folder").Single(f => (string)f.Attribute("name") == name);

    [Fact]
    public void ConvertsEmlFilesIntoTheFolderChainOfANewPst()
    {
        string dir = Mails.NewFolder();
        string a = Mails.Plain(Path.Combine(dir, "a.eml"), "First");
        string b = Mails.Plain(Path.Combine(dir, "b.eml"), "Second", "Wed, 04 Mar 2026 12:00:00 +0000");
        string pst = Path.Combine(dir, "out.pst");
        string chain = "Inbox" + Path.DirectorySeparatorChar + "2026";

        var conversion = new EmlConversion();
        Assert.True(conversion.IntializePST(pst, true, null, null, null, null));
        Assert.True(conversion.ConvertEMLToPst(a, chain));
        Assert.True(conversion.ConvertEMLToPst(b, chain));
        conversion.ClosePST();

        var mails = folder(folder(folder(Mails.Store(pst), "PrinoVex PST"), "Inbox"), "2026").Elements("Mail").ToList();
        Assert.Equal(new[] { "First", "Second" }, mails.Select(m => (string)m.Attribute("subject")));
        Assert.Equal(new DateTime(2026, 3, 4, 12, 0, 0, DateTimeKind.Utc), ((DateTime)mails[1].Attribute("sentOn")).ToUniversalTime());
        Assert.All(mails, m => Assert.Equal((DateTime)m.Attribute("sentOn"), (DateTime)m.Attribute("receivedTime")));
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
            email.Save(msg);
        }
        string pst = Path.Combine(dir, "out.pst");
        var conversion = new EmlConversion();
        Assert.True(conversion.IntializePST(pst, true, null, null, null, null));
        conversion.ConvertMSGToPst(msg, "Imported");
        conversion.ClosePST();

        var mail = folder(folder(Mails.Store(pst), "PrinoVex PST"), "Imported").Elements("Mail").Single();
        Assert.Equal("From an msg", (string)mail.Attribute("subject"));
        Assert.Contains("bob@example.com", (string)mail.Attribute("to"));
    }

    [Fact]
    public void ConvertsIntoTheDefaultPst()
    {
        string dir = Mails.NewFolder();
        var conversion = new EmlConversion();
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
        reader.onComplete += m => mail = m;
        Assert.True(reader.LoadEml(eml));
        reader.ReadEMLProperty();

        Assert.Equal("Quarterly report", mail.Subject);
        Assert.Equal(eml, mail.EmlPath);
        Assert.Equal(Path.GetDirectoryName(eml), mail.FolderPath);
        Assert.Equal("ann@example.com", mail.FromAddress);
        Assert.Equal("bob@example.com;carl@example.com;", mail.m_strToAddress);
        Assert.Equal(2, mail.m_intNumTO);
        Assert.Equal("\"Dee\" <dee@example.com>;", mail.CCs);
        Assert.Equal(2, mail.NumAttachments);
        Assert.Equal(new[] { "notes.txt", "report.pdf" }, mail.m_strarryAttachmentFilename);
        Assert.Equal(new[] { "logo1", "evil1" }, mail.m_strarryRelatedContentIDs);
        Assert.Equal(new DateTime(2026, 3, 3, 8, 0, 0), mail.LocalDate.ToUniversalTime());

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

        string html = reader.getEmlFields(eml, temp);
        Assert.Contains(temp + "\\logo.png", html);
        Assert.DoesNotContain("cid:logo1", html);
        Assert.True(File.Exists(Path.Combine(temp, "logo.png")));
        // The part named ../x.png is skipped: nothing lands beside the temp folder, its link stays.
        Assert.False(File.Exists(Path.Combine(dir, "mail", "x.png")));
        Assert.Contains("cid:evil1", html);

        Assert.Equal(new[] { "notes.txt", "report.pdf" }, reader.getEmlAttachments());
        Assert.Contains("Subject: Quarterly report", reader.GetMime());
    }
}
