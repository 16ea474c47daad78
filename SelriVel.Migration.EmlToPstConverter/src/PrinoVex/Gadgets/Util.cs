using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PrinoVex.Gadgets
{
    public enum Choice { OK, YESNO }

    public enum IconType { ERROR, INFORMATION }

    /// <summary>
    /// The maker's helpers that the program uses: alerts, the about box, the licence check, the
    /// Outlook lookup and ending processes.
    /// </summary>
    public static class Util
    {
        public static DialogResult ShowAlert(string p_strCompany, string p_strTitle, string p_strMessage, Choice p_choice, IconType p_icon)
        {
            return MessageBox.Show(p_strMessage, p_strTitle,
                p_choice == Choice.YESNO ? MessageBoxButtons.YesNo : MessageBoxButtons.OK,
                p_icon == IconType.ERROR ? MessageBoxIcon.Error : MessageBoxIcon.Information);
        }

        public static DialogResult ShowAlert(string p_strTitle, string p_strMessage, Choice p_choice)
        {
            return MessageBox.Show(p_strMessage, p_strTitle,
                p_choice == Choice.YESNO ? MessageBoxButtons.YesNo : MessageBoxButtons.OK, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Stand-in for the licence check, which can't be had here: it always answers not licensed,
        /// so the demo version's limits stay in force.
        /// </summary>
        public static bool IsFullVersion()
        {
            return false;
        }

        /// <summary>
        /// True when the registry names Outlook's folder under App Paths, for the current user or
        /// the machine.
        /// </summary>
        public static bool IsOutlookInstalled()
        {
            foreach (RegistryKey f_root in new[] { Registry.CurrentUser, Registry.LocalMachine })
            {
                using (RegistryKey f_key = f_root.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\OUTLOOK.EXE", false))
                {
                    if (f_key != null && !string.IsNullOrEmpty(Convert.ToString(f_key.GetValue("Path"))))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Ends every process of that name; this one, when it is among them, last.
        /// </summary>
        public static void FindAndKillProcess(string p_strName)
        {
            int f_intSelf = Process.GetCurrentProcess().Id;
            foreach (Process f_process in Process.GetProcessesByName(p_strName))
            {
                if (f_process.Id != f_intSelf)
                {
                    f_process.Kill();
                }
            }
            if (Process.GetCurrentProcess().ProcessName == p_strName)
            {
                Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// Shows the about box: the text, the version and the site, with an OK button.
        /// </summary>
        public static void ShowAboutUs(string p_strAboutUs, string p_strVersion, string p_strSite)
        {
            using (Form f_about = new Form())
            {
                f_about.Text = "About us";
                f_about.FormBorderStyle = FormBorderStyle.FixedDialog;
                f_about.StartPosition = FormStartPosition.CenterParent;
                f_about.MaximizeBox = false;
                f_about.MinimizeBox = false;
                f_about.ClientSize = new Size(360, 150);
                FlowLayoutPanel f_panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(12) };
                foreach (string f_strText in new[] { p_strAboutUs, p_strVersion, p_strSite })
                {
                    f_panel.Controls.Add(new Label { Text = f_strText, AutoSize = true, MaximumSize = new Size(330, 0) });
                }
                Button f_ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                f_panel.Controls.Add(f_ok);
                f_about.AcceptButton = f_ok;
                f_about.Controls.Add(f_panel);
                f_about.ShowDialog();
            }
        }
    }
}
