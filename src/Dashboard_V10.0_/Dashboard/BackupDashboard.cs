using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Dashboard
{
    public partial class BackupDashboard : Form
    {
        public BackupDashboard()
        {
            InitializeComponent();
        }

        private void BackupDashboard_Load(object sender, EventArgs e)
        {
            XmlDocument xReader = new XmlDocument();
            // The file is read beside the executable, not from the working directory; a missing
            // file or node throws during Load.
            xReader.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configuration.xml"));
            textBoxBackupFolder.Text = xReader.SelectSingleNode("backup/settings/backupfolder").InnerText;
            // Only the time of day matters: "23:00:00" becomes today at 23:00.
            dateTimePickerScheduledTime.Value = Convert.ToDateTime(xReader.SelectSingleNode("backup/settings/scheduledtime").InnerText);
            foreach (XmlNode folder in xReader.SelectNodes("backup/projectfolder/folder"))
            {
                // Every folder element needs both a path and an active child, and active must be
                // "true" or "false".
                checkedListBoxProjectFolders.Items.Add(folder.SelectSingleNode("path").InnerText, Convert.ToBoolean(folder.SelectSingleNode("active").InnerText));
            }
        }

        private void BackupDashboard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close only hides the form so it can be shown again; other close reasons such
            // as shutdown still close it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                textBoxBackupFolder.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                checkedListBoxProjectFolders.Items.Add(folderBrowserDialog.SelectedPath, true);
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (checkedListBoxProjectFolders.SelectedIndex >= 0)
            {
                checkedListBoxProjectFolders.Items.RemoveAt(checkedListBoxProjectFolders.SelectedIndex);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            XmlDocument xWriter = new XmlDocument();
            // The document is rebuilt from this fixed skeleton, so any element not written here is
            // dropped from the file.
            xWriter.LoadXml("<backup><settings><backupfolder /><scheduledtime /></settings><projectfolder /></backup>");
            xWriter.SelectSingleNode("backup/settings/backupfolder").InnerText = textBoxBackupFolder.Text;
            // The 24-hour format with seconds, e.g. 06:30:15, is what Load reads back; the date
            // part is discarded.
            xWriter.SelectSingleNode("backup/settings/scheduledtime").InnerText = dateTimePickerScheduledTime.Value.ToString("HH:mm:ss");
            XmlNode projectFolder = xWriter.SelectSingleNode("backup/projectfolder");
            for (int i = 0; i < checkedListBoxProjectFolders.Items.Count; i++)
            {
                XmlNode folder = projectFolder.AppendChild(xWriter.CreateElement("folder"));
                folder.AppendChild(xWriter.CreateElement("path")).InnerText = checkedListBoxProjectFolders.Items[i].ToString();
                // XmlConvert writes lowercase "true" or "false", which Convert.ToBoolean accepts
                // on load.
                folder.AppendChild(xWriter.CreateElement("active")).InnerText = XmlConvert.ToString(checkedListBoxProjectFolders.GetItemChecked(i));
            }
            xWriter.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configuration.xml"));
        }
    }
}
