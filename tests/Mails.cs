using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

/// <summary>Test data: EML files written into a fresh temp folder, and a look into a store file.</summary>
static class Mails
{
    /// <summary>Before any test: the profile's default store, under the local application data
    /// folder, is this run's own and never the user's.</summary>
    [ModuleInitializer]
    internal static void OwnDefaultStore() => Environment.SetEnvironmentVariable("XDG_DATA_HOME", NewFolder());

    public static string NewFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "emltests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    public static string Plain(string path, string subject, string date = "Mon, 02 Mar 2026 10:15:00 +0000")
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, "From: Ann Sender <ann@example.com>\r\nTo: bob@example.com\r\nSubject: " + subject +
            "\r\nDate: " + date + "\r\nMIME-Version: 1.0\r\nContent-Type: text/plain\r\n\r\nHello " + subject + "\r\n");
        return path;
    }

    /// <summary>Two To, one CC, two attachments and an inline image (plus two whose names lead out
    /// of a folder: ../x.png, and escaped_abs.png rooted beside the mail).</summary>
    public static string Rich(string path) => write(path,
        "From: Ann Sender <ann@example.com>\r\nTo: Bob <bob@example.com>, carl@example.com\r\nCc: Dee <dee@example.com>\r\n" +
        "Subject: Quarterly report\r\nDate: Tue, 03 Mar 2026 08:00:00 +0000\r\nMIME-Version: 1.0\r\n" +
        "Content-Type: multipart/mixed; boundary=\"m\"\r\n\r\n" +
        "--m\r\nContent-Type: multipart/related; boundary=\"r\"\r\n\r\n" +
        "--r\r\nContent-Type: text/html\r\n\r\n<p>See <img src=\"cid:logo1\"><img src=\"cid:evil1\"></p>\r\n" +
        "--r\r\nContent-Type: image/png; name=\"logo.png\"\r\nContent-ID: <logo1>\r\nContent-Transfer-Encoding: base64\r\n\r\niVBORw0KGgo=\r\n" +
        "--r\r\nContent-Type: image/png; name=\"../x.png\"\r\nContent-ID: <evil1>\r\nContent-Transfer-Encoding: base64\r\n\r\niVBORw0KGgo=\r\n" +
        "--r\r\nContent-Type: image/png; name=\"" + Path.Combine(Path.GetDirectoryName(path), "escaped_abs.png") + "\"\r\nContent-ID: <abs1>\r\n" +
        "Content-Transfer-Encoding: base64\r\n\r\niVBORw0KGgo=\r\n" +
        "--r--\r\n" +
        "--m\r\nContent-Type: text/plain; name=\"notes.txt\"\r\nContent-Disposition: attachment; filename=\"notes.txt\"\r\n\r\nsome notes\r\n" +
        "--m\r\nContent-Type: application/pdf; name=\"report.pdf\"\r\nContent-Disposition: attachment; filename=\"report.pdf\"\r\n" +
        "Content-Transfer-Encoding: base64\r\n\r\nJVBERi0=\r\n--m--\r\n");

    static string write(string path, string text)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
        return path;
    }

    public static XElement Store(string pstPath) => XElement.Load(pstPath);
}

namespace System.Runtime.CompilerServices
{
    /// <summary>Not in .NET Framework 4.8; the compiler finds it by this name.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}
