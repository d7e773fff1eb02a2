using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Dashboard.Tests
{
    public class BackupDashboardTests : WorkingDirectoryTest
    {
        [Fact]
        public void ShowsConfigurationAndSaveWritesItBack()
        {
            // The middle folder is inactive, so both order and checked state are checked.
            WriteConfiguration("/backups", "23:00:00", "<folder><path>/a</path><active>true</active></folder>"
                + "<folder><path>/b</path><active>false</active></folder><folder><path>/c</path><active>true</active></folder>");
            DateTime time = DateTime.Today.AddHours(6.5).AddSeconds(15);
            using (BackupDashboard dashboard = new BackupDashboard())
            {
                // Show raises Load, which reads the configuration.
                dashboard.Show();
                DateTimePicker picker = (DateTimePicker)dashboard.Controls["dateTimePickerScheduledTime"];
                CheckedListBox folders = (CheckedListBox)dashboard.Controls["checkedListBoxProjectFolders"];
                Assert.Equal("/backups", dashboard.Controls["textBoxBackupFolder"].Text);
                // Load puts the stored time on today's date.
                Assert.Equal(DateTime.Today.AddHours(23), picker.Value);
                Assert.Equal(new object[] { "/a", "/b", "/c" }, folders.Items.Cast<object>());
                Assert.Equal(new[] { 0, 2 }, folders.CheckedIndices.Cast<int>());

                // A time with seconds, 06:30:15, checks that saving keeps them.
                picker.Value = time;
                folders.SetItemChecked(1, true);
                // Removing the third folder leaves /a and /b, both now checked.
                folders.SelectedIndex = 2;
                ((Button)dashboard.Controls["buttonRemove"]).PerformClick();
                ((Button)dashboard.Controls["buttonSave"]).PerformClick();
            }

            XmlDocument xReader = new XmlDocument();
            xReader.Load(ConfigurationPath);
            Assert.Equal("/backups", xReader.SelectSingleNode("backup/settings/backupfolder").InnerText);
            // The saved time reads back as today at 06:30:15.
            Assert.Equal(time, Convert.ToDateTime(xReader.SelectSingleNode("backup/settings/scheduledtime").InnerText));
            XmlNode[] saved = xReader.SelectNodes("backup/projectfolder/folder").Cast<XmlNode>().ToArray();
            Assert.Equal(new[] { "/a", "/b" }, saved.Select(folder => folder.SelectSingleNode("path").InnerText));
            Assert.All(saved, folder => Assert.True(Convert.ToBoolean(folder.SelectSingleNode("active").InnerText)));
        }

        [Fact]
        public void UserCloseHidesAndShowBringsItBack()
        {
            // An empty backup folder and no project folders must still load.
            WriteConfiguration("", "23:00:00", "");
            using (BackupDashboard dashboard = new BackupDashboard())
            {
                dashboard.Show();
                // A Close call is reported as a user close, so the form is hidden rather than
                // disposed.
                dashboard.Close();
                Assert.False(dashboard.IsDisposed || dashboard.Visible);
                dashboard.Show();
                Assert.True(dashboard.Visible);
            }
        }
    }
}
