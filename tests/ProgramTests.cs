/*
 * End-to-end tests of the converter's main form. Most tests start FormMain, invoke its toolbar
 * handlers by reflection through Ui, answer message boxes and dialogs through drive, and read the
 * outcome from private fields, the status label, the folder tree and the grid. Conversion results
 * are checked by loading the written store as XML with Mails.Store and walking Folder and Mail
 * elements by name. The static yesNo is shared by every drive call, so the tests that set it to No
 * put Yes back afterwards. One test instead launches the program twice on a private X display and
 * clicks the resulting alert with xdotool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using SelriVel.Migration.EmlToPstConverter;
using Xunit;

[Collection("ui")]
public class ProgramTests
{
    const string Title = "SelriVel EML to PST Converter";
    /// <summary>
    /// Four levels up from the test output directory is the repository root, which holds start.sh
    /// and the stubs folder.
    /// </summary>
    static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));

    static FormMain start()
    {
        // DoEvents runs the pending messages so the toolbar and status label are in their first
        // state. The splash test expects at least 3 seconds to pass across this call.
        var form = new FormMain();
        form.Show();
        Application.DoEvents();
        return form;
    }

    static usrcntrl_SelectFiles files(FormMain form) => Ui.Get<usrcntrl_SelectFiles>(form, "objSelectFiles");
    /// <summary>
    /// open waits for this label to read "Ready".
    /// </summary>
    static string status(FormMain form) => Ui.Get<ToolStripStatusLabel>(files(form), "Status").Text;
    static ToolStripButton button(FormMain form, string name) => Ui.Get<ToolStripButton>(form, name);

    /// <summary>How drive answers a Yes/No message box.</summary>
    static DialogResult yesNo = DialogResult.Yes;

    /// <summary>Runs action, answering each message box (yesNo, or OK) and recording its text;
    /// other new forms go to onForm.</summary>
    static List<string> drive(Action action, Action<Form> onForm = null)
    {
        // A message box is recognised by its type name. A box that offers Yes gets yesNo and any
        // other box gets OK. The alert texts are kept in the order the timer saw the boxes, and
        // tests compare them as whole arrays.
        var alerts = new List<string>();
        Ui.WhileModal(null, f =>
        {
            if (f.GetType().Name == "MessageBoxForm")
                alerts.Add(Ui.Answer(f, Ui.Get<Button[]>(f, "buttons").Any(b => b?.Text == "Yes") ? yesNo : DialogResult.OK));
            else
                onForm?.Invoke(f);
        }, action);
        return alerts;
    }

    /// <summary>mail/a.eml, mail/b.eml, mail/inbox/2019/c.eml and an empty mail/other.</summary>
    static string mailFolder()
    {
        // The empty "other" folder is expected not to show in the tree, where only inbox appears
        // under the root.
        string mail = Path.Combine(Mails.NewFolder(), "mail");
        Mails.Plain(Path.Combine(mail, "a.eml"), "Alpha");
        Mails.Plain(Path.Combine(mail, "b.eml"), "Beta");
        Mails.Plain(Path.Combine(mail, "inbox", "2019", "c.eml"), "Gamma");
        Directory.CreateDirectory(Path.Combine(mail, "other"));
        return mail;
    }

    /// <summary>Open: the folder dialog answered with the folder; then waits for the scan.</summary>
    static List<string> open(FormMain form, string folder)
    {
        // Any non-message form here is taken as the folder dialog: the path is put on the form's
        // FolderBrowserDialog field, and the dialog is then closed with OK.
        var alerts = drive(() => Ui.Call(form, "btn_Open_Click", null, EventArgs.Empty), f =>
        {
            Ui.Get<FolderBrowserDialog>(form, "folderBrowserDialog1").SelectedPath = folder;
            f.DialogResult = DialogResult.OK;
        });
        // Returns once an alert appears or the status reads Ready. After 20 seconds it returns
        // without an error, leaving the assertions to fail.
        Ui.Pump(() => alerts.Count > 0 || status(form) == "Ready");
        return alerts;
    }

    static TreeNode node(FormMain form, params string[] names)
    {
        // Starts at the single root node and takes the one child with each name in turn; Single
        // throws when a name is missing or repeated.
        TreeNode n = files(form).treeView_emlpath.Nodes[0];
        foreach (string name in names)
            n = n.Nodes.Cast<TreeNode>().Single(c => c.Text == name);
        return n;
    }

    static DataGridView grid(FormMain form) => Ui.Get<PrinoVex.PagingControl>(files(form), "m_objPagingCntrl").DataGrid;
    static DataTable table(FormMain form) => Ui.Get<DataTable>(Ui.Get<object>(files(form), "m_objemlMigration"), "m_emlTable");
    static string shownSubject(FormMain form) => Ui.Get<Control>(Ui.Get<object>(files(form), "m_objMailCntrl"), "lblSubject").Text;

    /// <summary>Save → the save dialog: a destination typed in (or the default PST), Start, then OK.</summary>
    static List<string> save(FormMain form, string destination, bool firstWithout = false)
    {
        // Start and OK are clicked from inside the answer, so the boxes they raise are caught by
        // the same drive call. With firstWithout, Start is pressed once with no destination, which
        // raises the "Select destination path" alert. A null destination selects the default-store
        // option instead of typing a path.
        return drive(() => Ui.Call(form, "btn_Save_Click", null, EventArgs.Empty), f =>
        {
            if (f.GetType().Name != "SaveDialog")
                return;
            Control options = f.Controls.Find("pnlUsrCntrl", true)[0].Controls[0];
            if (firstWithout)
                Ui.Get<Button>(f, "btn_start").PerformClick();
            if (destination == null)
                ((RadioButton)options.Controls.Find("rdo_DefaultPst", true)[0]).Checked = true;
            else
                options.Controls.Find("txt_Destination", true)[0].Text = destination;
            Ui.Get<Button>(f, "btn_start").PerformClick();
            Ui.Get<Button>(f, "btn_ok").PerformClick();
        });
    }

    /// <summary>
    /// Each name steps one level down through Folder elements matched on their name attribute;
    /// Single throws when a name is absent.
    /// </summary>
    static XElement folder(XElement parent, params string[] names)
    {
        foreach (string name in names)
            parent = parent.Elements("Folder").Single(e => (string)e.Attribute("name") == name);
        return parent;
    }

    /// <summary>
    /// Subjects are sorted so that the comparisons do not depend on the order in the store.
    /// </summary>
    static string[] subjects(XElement folder) => folder.Elements("Mail").Select(m => (string)m.Attribute("subject")).OrderBy(s => s).ToArray();

    [Fact]
    public void StartsWithSplashAndDemoTitle()
    {
        var clock = Stopwatch.StartNew();
        FormMain form = start();
        Assert.True(clock.ElapsedMilliseconds >= 3000);
        Assert.Equal(Title + " - Demo Version", form.Text);
        var toolbar = Ui.Get<ToolStrip>(form, "toolStrip1");
        // Available drops the buttons that are hidden, so the array lists only the visible toolbar
        // in order.
        Assert.Equal(new[] { "Open", "Save", "Help", "Support", "Buy", "About us", "Exit" },
            toolbar.Items.OfType<ToolStripButton>().Where(b => b.Available).Select(b => b.Text));
        Assert.False(button(form, "btn_Save").Enabled);
        Assert.Equal("Click Open to choose a folder of EML files.", status(form));
        form.Close();
    }

    /// <summary>Runs on a display of its own, where no window of this test host can take the
    /// pointer.</summary>
    [Fact]
    public void SecondLaunchShowsTheAlertAndExits()
    {
        // The display number is taken from the process id to give a value from 300 to 499; process
        // id 1234 gives ":334".
        string display = ":" + (300 + Process.GetCurrentProcess().Id % 200);
        Process xvfb = run("Xvfb", display + " -screen 0 1280x900x24", display), first = null, second = null;
        try
        {
            // Waits up to 10 seconds until xdotool can read the screen geometry, which means the
            // server is answering.
            Ui.Pump(() => xdotool(display, "getdisplaygeometry").Length > 0, 10);
            string script = Path.Combine(Repo, "SelriVel.Migration.EmlToPstConverter", "start.sh");
            first = run(script, "", display);
            Assert.NotNull(waitForWindow(display, first, Title + " - Demo Version"));
            second = run(script, "", display);
            // The anchors match only a window titled exactly Title, not one titled with " - Demo
            // Version".
            string alert = waitForWindow(display, second, "^" + Title + "$");
            Assert.NotNull(alert);
            // A click on its OK button, at the middle of its bottom row.
            string[] size = xdotool(display, "getwindowgeometry " + alert).Split('\n').Last().Split(':')[1].Trim().Split('x');
            xdotool(display, "mousemove --window " + alert + " " + int.Parse(size[0]) / 2 + " " + (int.Parse(size[1]) - 22) + " click 1");
            Assert.True(second.WaitForExit(20000));
            Assert.Equal(0, second.ExitCode);
        }
        finally
        {
            // Runs even when an assertion fails, so no program instance or X server outlives the
            // test.
            foreach (Process p in new[] { first, second, xvfb })
                if (p != null && !p.HasExited)
                    p.Kill();
        }
    }

    static Process run(string file, string args, string display, bool output = false)
    {
        var info = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = output };
        // Each child process gets the private display through DISPLAY rather than through the test
        // host's own display.
        info.EnvironmentVariables["DISPLAY"] = display;
        return Process.Start(info);
    }

    static string xdotool(string display, string args)
    {
        Process p = run("xdotool", args, display, true);
        // Output is read to the end before WaitForExit, and the trimmed text is returned; an empty
        // result means xdotool found nothing.
        string output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return output.Trim();
    }

    /// <summary>The first visible window of that process whose name matches, or null.</summary>
    static string waitForWindow(string display, Process process, string name)
    {
        // Polls every 500 ms for up to 40 seconds and returns the first window id that xdotool
        // prints.
        for (DateTime end = DateTime.Now.AddSeconds(40); DateTime.Now < end; System.Threading.Thread.Sleep(500))
        {
            string id = xdotool(display, "search --onlyvisible --pid " + process.Id + " --name \"" + name + "\"").Split('\n')[0];
            if (id.Length > 0)
                return id;
        }
        return null;
    }

    [Fact]
    public void OpenBrowseSelectAndSaveToANewPst()
    {
        FormMain form = start();
        string empty = Mails.NewFolder();
        // A folder with no EML files gives exactly one alert and leaves Save disabled.
        Assert.Equal(new[] { "Folder does not contain any EML files." }, open(form, empty));
        Assert.False(button(form, "btn_Save").Enabled);

        string mail = mailFolder();
        Assert.Empty(open(form, mail));
        Assert.True(button(form, "btn_Save").Enabled);
        Assert.Equal("Ready", status(form));
        Assert.Equal("mail", node(form).Text);
        // The empty "other" folder is left out, so inbox is the only child of the root.
        Assert.Equal(new[] { "inbox" }, node(form).Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Equal("2019", node(form, "inbox").Nodes.Cast<TreeNode>().Single().Text);
        // Browse: a folder lists its mails and previews the first; a click previews that row.
        files(form).treeView_emlpath.SelectedNode = node(form, "inbox", "2019");
        // Selecting a folder node fills the grid with that folder's mails and previews the first
        // row.
        Assert.Equal(Path.Combine(mail, "inbox", "2019", "c.eml"), grid(form)["EmlPath", 0].Value);
        Assert.Equal("Subject: Gamma", shownSubject(form));
        files(form).treeView_emlpath.SelectedNode = node(form);
        Assert.Equal(new[] { "Migrate", "EmlPath", "To", "Subject", "Date", "From", "#Attachment" },
            grid(form).Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name));
        // A click on column 3 of row 1 previews row 1's mail.
        Ui.Call(grid(form), "OnCellClick", new DataGridViewCellEventArgs(3, 1));
        Assert.Equal("Subject: " + grid(form)["Subject", 1].Value, shownSubject(form));
        // Nothing ticked: Save only alerts.
        Assert.Equal(new[] { "Select EML files to save." }, drive(() => Ui.Call(form, "btn_Save_Click", null, EventArgs.Empty)));

        // Select: a folder's tick marks it and its subfolders; a tick in the grid marks one mail.
        node(form).Checked = true;
        // A tick on the root marks all three mails, including c.eml two subfolders down.
        Assert.Equal(3, files(form).f_MigrateCount);
        Assert.All(table(form).Rows.Cast<DataRow>(), r => Assert.True((bool)r["Migrate"]));
        // Unticking a subfolder with the tree scrolled unticks the root, not the top visible node.
        form.ClientSize = new System.Drawing.Size(form.ClientSize.Width, 100);
        files(form).treeView_emlpath.TopNode = node(form, "inbox");
        Assert.Same(node(form, "inbox"), files(form).treeView_emlpath.TopNode);
        node(form, "inbox", "2019").Checked = false;
        Assert.False(node(form).Checked);
        Assert.True(node(form, "inbox").Checked);
        node(form, "inbox", "2019").Checked = true;
        files(form).treeView_emlpath.SelectedNode = node(form);
        // A click on the Migrate cell, column 0, toggles that mail: the count goes from 3 to 2 and
        // back to 3.
        Ui.Call(grid(form), "OnCellClick", new DataGridViewCellEventArgs(0, 0));
        Assert.Equal(2, files(form).f_MigrateCount);
        Ui.Call(grid(form), "OnCellClick", new DataGridViewCellEventArgs(0, 0));
        Assert.Equal(3, files(form).f_MigrateCount);

        string destination = Mails.NewFolder();
        // Expected in order: the empty-destination alert, the demo limit, completion, and the
        // yes/no box for closing the save window.
        var alerts = save(form, destination, firstWithout: true);
        Assert.Equal(new[] { "Select destination path to save PST file.", "Demo version will migrate only first 50 EML files.",
            "Conversion process completed successfully.", "Do you want to close the save window?" }, alerts);
        // The store is written as Converted.pst in the chosen folder, and the source tree is
        // mirrored under "EML Import" and then "mail".
        XElement root = folder(Mails.Store(Path.Combine(destination, "Converted.pst")), "EML Import", "mail");
        Assert.Equal(new[] { "Alpha", "Beta" }, subjects(root));
        Assert.Equal(new[] { "Gamma" }, subjects(folder(root, "inbox", "2019")));
        form.Close();
    }

    [Fact]
    public void SavesToTheDefaultPstAndCancelClearsTheSelection()
    {
        FormMain form = start();
        open(form, mailFolder());
        node(form, "inbox", "2019").Checked = true;
        Assert.Equal(1, files(form).f_MigrateCount);

        // Closing the save dialog asks; No keeps it open, Yes clears the ticks.
        bool stayed = false;
        // The dialog is closed twice. The first Close, answered No, must leave it visible; the
        // second, answered Yes, closes it and clears every tick.
        var alerts = drive(() => Ui.Call(form, "btn_Save_Click", null, EventArgs.Empty), f =>
        {
            if (f.GetType().Name != "SaveDialog")
                return;
            // yesNo is read only when the box appears, so switching it between the two Close calls
            // gives each call its own answer.
            yesNo = DialogResult.No;
            f.Close();
            stayed = f.Visible;
            yesNo = DialogResult.Yes;
            f.Close();
        });
        Assert.True(stayed);
        Assert.Equal(new[] { "Do you want to close the save window?", "Do you want to close the save window?" }, alerts);
        Assert.Equal(0, files(form).f_MigrateCount);
        Assert.DoesNotContain(table(form).Rows.Cast<DataRow>(), r => (bool)r["Migrate"]);

        node(form, "inbox", "2019").Checked = true;
        save(form, null);
        // The default store sits under LocalApplicationData, which the Mails module initializer
        // points at a temporary folder for this run.
        string pst = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Microsoft", "Outlook", "Outlook.pst");
        Assert.Contains("Gamma", subjects(folder(Mails.Store(pst), "EML Import", "mail", "inbox", "2019")));
        form.Close();
    }

    [Fact]
    public void DemoConvertsAtMostFiftyMails()
    {
        string mail = Path.Combine(Mails.NewFolder(), "many");
        // 52 mails are two more than the demo limit of 50.
        for (int i = 0; i < 52; i++)
            Mails.Plain(Path.Combine(mail, i + ".eml"), "Mail " + i);
        FormMain form = start();
        open(form, mail);
        node(form).Checked = true;
        Assert.Equal(52, files(form).f_MigrateCount);
        // A tick taken off in the grid on page 1 is still off after Next and Previous.
        files(form).treeView_emlpath.SelectedNode = node(form);
        Ui.Call(grid(form), "OnCellClick", new DataGridViewCellEventArgs(0, 0));
        string unticked = (string)grid(form)["Subject", 0].Value;
        var pager = Ui.Get<PrinoVex.PagingControl>(files(form), "m_objPagingCntrl");
        Ui.Get<Button>(pager, "btnNext").PerformClick();
        Ui.Get<Button>(pager, "btnPrevious").PerformClick();
        // The untick made on page one survives Next and Previous, so the count is 51 and not 52.
        Assert.Equal(false, grid(form)["Migrate", 0].Value);
        Assert.Equal(51, files(form).f_MigrateCount);
        string destination = Mails.NewFolder();
        Assert.Contains("Demo version will migrate only first 50 EML files.", save(form, destination));
        string[] converted = subjects(folder(Mails.Store(Path.Combine(destination, "Converted.pst")), "EML Import", "many"));
        // Only 50 of the 51 ticked mails are converted, and the unticked mail is never among them.
        Assert.Equal(50, converted.Length);
        Assert.DoesNotContain(unticked, converted);
        form.Close();
    }

    [Fact]
    public void HelpSupportBuyAboutAndExit()
    {
        string log = Path.Combine(Mails.NewFolder(), "iexplore.log");
        // The stub on PATH writes one line to this log for each page it opens; the pump waits for
        // three lines, one each from Help, Support and Buy.
        Environment.SetEnvironmentVariable("IEXPLORE_LOG", log);
        Environment.SetEnvironmentVariable("PATH", Path.Combine(Repo, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
        Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", Path.Combine(Repo, "stubs", "IExplore.exe"));
        FormMain form = start();
        Ui.Call(form, "btn_Help_Click", null, EventArgs.Empty);
        Ui.Call(form, "btn_Support_Click", null, EventArgs.Empty);
        Ui.Call(form, "btn_Buy_Click", null, EventArgs.Empty);
        Ui.Pump(() => File.Exists(log) && File.ReadAllLines(log).Length == 3, 10);
        string[] opened = File.ReadAllLines(log);
        Assert.Contains(opened, l => l.EndsWith("Help.pdf"));
        Assert.Contains(opened, l => l.Contains("vendor-chat"));
        Assert.Contains(opened, l => l.Contains("order-now"));
        string[] about = null;
        drive(() => Ui.Call(form, "btn_aboutus_Click", null, EventArgs.Empty), f =>
        {
            // The about box's labels are read from its first child control before the box is
            // closed.
            about = f.Controls[0].Controls.OfType<Label>().Select(l => l.Text).ToArray();
            f.Close();
        });
        Assert.Equal(new[] { "SelriVel EML to PST Converter moves EML mail into Outlook PST files.", "Version 1.0", "www.vendor-site.example" }, about);
        // Where Outlook is found, Exit asks first: No keeps the window.
        const string outlook = @"Software\Microsoft\Windows\CurrentVersion\App Paths\OUTLOOK.EXE";
        // The presence of this App Paths key is what makes Exit ask first; the finally block
        // removes it and restores yesNo.
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(outlook))
            key.SetValue("Path", @"C:\Program Files\Microsoft Office\Office14\");
        try
        {
            yesNo = DialogResult.No;
            Assert.Equal(new[] { "Do you want to exit?" }, drive(() => Ui.Call(form, "btn_exit_Click", null, EventArgs.Empty)));
            Assert.True(form.Visible);
        }
        finally
        {
            yesNo = DialogResult.Yes;
            Registry.CurrentUser.DeleteSubKeyTree(outlook);
        }
        // Without Outlook, Exit closes at once.
        Assert.Empty(drive(() => Ui.Call(form, "btn_exit_Click", null, EventArgs.Empty)));
        // With no key present, Exit closes the form without asking, and the closed form is
        // disposed.
        Assert.True(form.IsDisposed);
    }
}
