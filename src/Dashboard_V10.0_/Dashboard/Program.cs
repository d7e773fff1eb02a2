using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Win32;

namespace Dashboard
{
    static class Program
    {
        /// <summary>
        /// Held statically so the tray menu handlers can show the form and parent dialogs to it.
        /// </summary>
        public static Form currentForm = null;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            IContainer iContainer = new System.ComponentModel.Container();
            ContextMenu notifyContextMenu = new ContextMenu();
            // Add the AboutMenuItem.
            MenuItem aboutMenuItem = new MenuItem("About", new System.EventHandler(About));
            aboutMenuItem.BarBreak = false;
            notifyContextMenu.MenuItems.Add(aboutMenuItem);
            MenuItem showMenuItem = new MenuItem("Show", new System.EventHandler(Show));
            showMenuItem.BarBreak = false;
            notifyContextMenu.MenuItems.Add(showMenuItem);
            // Add the ExitMenuItem.
            MenuItem exitMenuItem = new MenuItem("Exit", new System.EventHandler(Exit));
            exitMenuItem.BarBreak = false;
            notifyContextMenu.MenuItems.Add(exitMenuItem);

            NotifyIcon trayIcon = new System.Windows.Forms.NotifyIcon(iContainer);
            trayIcon.Icon = Properties.Resources.tray_backup_restore_icon;
            trayIcon.ContextMenu = notifyContextMenu;
            trayIcon.BalloonTipText = trayIcon.Text = "Daily Backup Service";
            // The timeout is in milliseconds, and the system applies its own minimum display time.
            trayIcon.ShowBalloonTip(5);
            trayIcon.Visible = true;

            currentForm = new BackupDashboard();
            // Writable open of the per-user Run key, so the app starts at login. An existing value
            // is left as is.
            RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
            if (run.GetValue("DailyBackup") == null)
            {
                run.SetValue("DailyBackup", Application.ExecutablePath, RegistryValueKind.ExpandString);
            }
            // Started before the message loop, so polling begins at launch even while the form is
            // hidden.
            new GenerateBackup().Start();
            Application.Run(currentForm);
        }

        private static void About(object sender, System.EventArgs e)
        {
            new About().ShowDialog(currentForm);
        }

        private static void Exit(object sender, System.EventArgs e)
        {
            // Ends the message loop. The worker runs on a thread-pool background thread, so it
            // does not keep the process alive.
            Application.Exit();
        }

        private static void Show(object sender, System.EventArgs e)
        {
            currentForm.Show();
        }
    }
}
