using System.Diagnostics;
using System.Windows.Forms;
using Xunit;

namespace Dashboard.Tests
{
    public class AboutTests
    {
        [Fact]
        public void ShowsNameAndVersionAndOkCloses()
        {
            About about = new About();
            // ShowDialog blocks, so the click is raised from Shown; buttonOK's DialogResult ends
            // the dialog.
            about.Shown += (sender, e) => ((Button)about.Controls["buttonOK"]).PerformClick();
            Assert.Equal(DialogResult.OK, about.ShowDialog());
            // The product name is expected to come from the assembly attributes.
            Assert.Equal("Daily Backup Service", about.Controls["labelProductName"].Text);
            Assert.Equal("Version " + FileVersionInfo.GetVersionInfo(typeof(About).Assembly.Location).ProductVersion, about.Controls["labelVersion"].Text);
        }
    }
}
