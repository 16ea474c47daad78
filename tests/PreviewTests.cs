/*
 * Drives the mail preview control on a visible host form. One test checks that the header fields,
 * the attachment names and the body reach the control. The other test clicks attachment links and
 * checks which viewer the preview dialog uses. Each click runs through Ui.WhileModal, so the modal
 * preview dialog is caught, waited on until the copy is done and the wait dialog is gone, and then
 * closed. Tests in the "ui" collection do not run in parallel with each other, because they share
 * open forms and the registry.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using SelriVel.UI.MailPreview;
using Xunit;

[Collection("ui")]
public class MailControlTests
{
    /// <summary>
    /// The host is shown before AssignValues, and the caller must close it. The two attachment
    /// names are only link texts; a test that clicks them must first write files with those names
    /// into folder, and a null folder gives the control none.
    /// </summary>
    static MailControl show(string folder, out Form host)
    {
        host = new Form();
        var control = new MailControl { Dock = DockStyle.Fill };
        host.Controls.Add(control);
        host.Show();
        control.AssignValues("ann@example.com", "bob@example.com;", "dee@example.com;", "Report", "03/03/2026",
            "<p>Body text</p>", new[] { "notes.txt", "letter.docx" }, folder);
        return control;
    }

    /// <summary>
    /// Collects the Text of every descendant depth-first but not of c itself, so a label nested
    /// inside panels is still found; a panel holding the label "Subject: Report" yields the panel's
    /// text and then that string.
    /// </summary>
    static string[] texts(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x.Text }.Concat(texts(x))).ToArray();

    [Fact]
    public void ShowsTheMail()
    {
        MailControl control = show(null, out Form host);
        string[] shown = texts(control);
        Assert.Contains("From: ann@example.com", shown);
        Assert.Contains("To: bob@example.com;", shown);
        Assert.Contains("Cc: dee@example.com;", shown);
        Assert.Contains("Subject: Report", shown);
        Assert.Contains("Date: 03/03/2026", shown);
        Assert.Contains("notes.txt", shown);
        Assert.Contains("letter.docx", shown);
        // The body is not a label text, so it is read through reflection from the property object
        // the control keeps.
        Assert.Equal("<p>Body text</p>", Ui.Get<string>(Ui.Get<object>(control, "m_objMailProperty"), "StrBody"));
        host.Close();
    }

    static Form clickAttachment(MailControl control, string name)
    {
        // Find searches all nested children. Single throws when no link, or more than one, carries
        // the name.
        LinkLabel link = control.Controls.Find("pnlAttachments", true)[0].Controls.OfType<LinkLabel>().Single(l => l.Text == name);
        Form preview = null;
        // The answer runs while the dialog's modal loop is live: it pumps for up to 10 seconds
        // until the copy flag is set and no Processing form remains, then closes the dialog so
        // that OnLinkClicked returns. Pump does not throw on timeout, so the assertion below
        // catches a wait dialog that is still open.
        Ui.WhileModal("AttachmentPreview", f => { preview = f; Ui.Pump(() => MailControl.Message.obj_isCopyDone && Application.OpenForms.Cast<Form>().All(o => o.GetType().Name != "Processing"), 10); f.Close(); },
            () => Ui.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0])));
        // The wait dialog has closed once the preview has loaded.
        Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), o => o.GetType().Name == "Processing");
        return preview;
    }

    // Mono's WebBrowser has no engine to navigate with: the file shows in the browser when the
    // browser is the visible viewer of that path and the document host was not asked to open it.
    static void inBrowser(Form preview, string path)
    {
        Assert.Equal(path, Ui.Get<string>(preview, "m_AttachmentPath"));
        Assert.True(Ui.Get<WebBrowser>(preview, "webBrowser_AttachmentPreview").Visible);
        // An empty Text means the document host was given no path; the .docx check below expects
        // "Document: " followed by the path when the host does open a file.
        Assert.Equal("", Ui.Get<Control>(preview, "axFramerControl1").Text);
    }

    [Fact]
    public void ClickingAnAttachmentOpensThePreview()
    {
        string dir = Mails.NewFolder();
        File.WriteAllText(Path.Combine(dir, "notes.txt"), "notes");
        File.WriteAllText(Path.Combine(dir, "letter.docx"), "docx");
        MailControl control = show(dir, out Form host);

        Form preview = clickAttachment(control, "notes.txt");
        Assert.Equal("Attachment Preview(notes.txt)", preview.Text);
        inBrowser(preview, Path.Combine(dir, "notes.txt"));

        // With the document host chosen and Word 14 named in the registry, the host opens the .docx.
        control.AttachmentPreviewIn = MailControl.PreviewAttachmentInControl.ActivexControl;
        // The key is written under CurrentUser so the lookup finds an office version, and the
        // finally block removes it so later clicks and other tests see none.
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\winword.exe"))
            key.SetValue("Path", @"C:\Program Files\Microsoft Office\Office14\");
        try
        {
            preview = clickAttachment(control, "letter.docx");
            Assert.Equal("Document: " + Path.Combine(dir, "letter.docx"), Ui.Get<Control>(preview, "axFramerControl1").Text);
        }
        finally
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft\Windows\CurrentVersion\App Paths\winword.exe");
        }
        // With no office program found, the browser gets the file.
        preview = clickAttachment(control, "letter.docx");
        inBrowser(preview, Path.Combine(dir, "letter.docx"));
        host.Close();
    }
}
