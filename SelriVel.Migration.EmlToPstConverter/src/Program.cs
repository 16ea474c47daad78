/*
 * Starts the Windows Forms application after setting up logging, unless another process with the
 * same name is found. In that case it brings that process's window forward, or shows an alert, and
 * exits. Main configures and writes the log, calls AlreadyRunning, then enables visual styles and
 * runs FormMain. AlreadyRunning compares processes by name and id and uses the imported user32
 * functions to restore and focus an existing window.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using PrinoVex.Gadgets;

using SelriVel.Migration.EmlToPstConverter.Common;

using System.Diagnostics;

using System.Security.Principal;



namespace SelriVel.Migration.EmlToPstConverter
{
    static class Program
    {


        [DllImport("user32.dll")]
        internal static extern IntPtr SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool IsIconic(IntPtr hWnd);

        [DllImportAttribute("user32.dll", EntryPoint = "ShowWindowAsync")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [DllImportAttribute("user32.dll")]
        internal static extern bool ShowWindow(IntPtr hWnd, int nCmdShow); 


       
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
       [STAThread]
        static void Main()
        {
            // Configure log file
            ExceptionLogger.ConfigureLogFile();
            ExceptionLogger.LogInformation("--------Application Started--------");

            // Returning here ends the second instance before any form or message loop is created.
            if ( AlreadyRunning())  // Check for an already running instance to avoid conflicts
              {
                  return;
              }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);            
            Application.Run(new FormMain());            
        }

      
       
       /// <summary>
       /// Returns true only when another instance's window was focused or the alert was shown. Any
       /// exception outside the loop is logged and yields false.
       /// </summary>
       public static bool AlreadyRunning() //verify is already running
        {
            Process currentProcess = Process.GetCurrentProcess();

            try
            {
                // The result includes the current process, so a length above one means at least
                // one other instance exists.
                Process[] processes = Process.GetProcessesByName(currentProcess.ProcessName);

                if (processes.Length > 1)
                {
                    for (int i = 0; i < processes.Length; i++)
                    {
                        try
                        {
                            // Skips the current process. Only the first other process reaches the
                            // decision below, because every branch after this returns.
                            if (processes[i].Id != currentProcess.Id)
                            {
                                IntPtr hWnd = processes[i].MainWindowHandle;


                                if (processes.Length >= 2)
                                {
                                    // Replaces hWnd with the first process in the array that has a
                                    // non-zero main window handle, stopping there.
                                    foreach (Process process in processes)
                                    {
                                        hWnd = process.MainWindowHandle;

                                        if (hWnd != IntPtr.Zero)
                                        {
                                            break;
                                        }
                                    }
                                }

                                if (hWnd != IntPtr.Zero)
                                {
                                    // The window is restored asynchronously only when IsIconic
                                    // reports it minimized, before it is brought to the
                                    // foreground.
                                    if (IsIconic(hWnd))
                                    {
                                        ShowWindowAsync(hWnd, 9);
                                    }
                                    SetForegroundWindow(hWnd);
                                    return true;
                                }
                                else
                                {
                                    // With no main window found, this falls back to the process
                                    // handle, which is not a window, and only alerts the user.
                                    hWnd = processes[i].Handle;
                                    if (hWnd != IntPtr.Zero)
                                    {
                                        Util.ShowAlert(MessageClass.COMPANY, MessageClass.APPTITLE, "An instance of this application is already running. Please close the previous instance and launch the application again.", PrinoVex.Gadgets.Choice.OK, PrinoVex.Gadgets.IconType.ERROR);

                                        return true;
                                    }
                                }

                                // When neither handle is usable, no later processes are checked
                                // and startup continues.
                                return false;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure on one process is logged and the loop moves on to the next
                            // entry.
                            ExceptionLogger.LogError("FrmMain", "AlreadyRunning()  for loop", ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("FrmMain", "AlreadyRunning()", ex);
            }
            return false;
        }

    }

}
