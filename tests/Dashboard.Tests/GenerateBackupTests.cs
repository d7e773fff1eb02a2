using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ionic.Zip;
using Xunit;

namespace Dashboard.Tests
{
    public class GenerateBackupTests : WorkingDirectoryTest
    {
        [Fact]
        public void ZipsActiveExistingFoldersIntoBackupFolderAtScheduledTime()
        {
            string backups = Directory.CreateDirectory("backups").FullName;
            // The parent of projA/sub is projA, so this is projA's full path.
            string project = Directory.CreateDirectory("projA/sub").Parent.FullName;
            File.WriteAllText("projA/a.txt", "a");
            File.WriteAllText("projA/sub/b.txt", "b");
            File.WriteAllText(Directory.CreateDirectory("projB").FullName + "/c.txt", "c");
            // projA comes last: once its zip stands, the others have been passed over.
            WriteConfiguration(backups, DateTime.Now.AddSeconds(4).ToString("HH:mm:ss"), "<folder><path>" + Path.GetFullPath("projB") + "</path><active>false</active></folder>"
                + "<folder><path>" + Path.GetFullPath("missing") + "</path><active>true</active></folder><folder><path>" + project + "</path><active>true</active></folder>");

            new GenerateBackup().Start();
            // Waits up to 20 s for the first zip; a timeout is caught by the assertion below.
            SpinWait.SpinUntil(() => Directory.GetFiles(backups, "*.zip").Length > 0, 20000);

            // The inactive folder and the missing folder must produce no zip.
            string zip = Assert.Single(Directory.GetFiles(backups, "*.zip"));
            // Folder name, four-digit year, three-letter month, two-digit day, then a six-digit
            // time.
            Assert.Matches(@"^projA_\d{4}_\w{3}_\d{2}_\d{6}\.zip$", Path.GetFileName(zip));
            using (ZipFile zFile = ZipFile.Read(zip))
            {
                // Entries are relative to the project folder, with forward slashes for subfolders.
                Assert.Equal(new[] { "a.txt", "sub/b.txt" }, zFile.Entries.Where(entry => !entry.IsDirectory).Select(entry => entry.FileName).OrderBy(name => name));
            }

            // A failing poll is shown to the user.
            WriteConfiguration(backups, "never", "");
            // "never" cannot be parsed, and the failure appears as an open form within 10 s.
            Assert.True(SpinWait.SpinUntil(() => Application.OpenForms.Count > 0, 10000));
            // A valid time is restored first so the next poll raises no further message.
            WriteConfiguration(backups, "23:00:00", "");
            Form message = Application.OpenForms[0];
            // The message belongs to another thread, so it is closed through Invoke.
            message.Invoke(new Action(message.Close));
        }
    }
}
