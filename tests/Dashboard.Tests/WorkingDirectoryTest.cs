using System;
using System.IO;
using Xunit;

namespace Dashboard.Tests
{
    /// <summary>
    /// These tests change the process-wide current directory and share one Configuration.xml, so
    /// they must not run in parallel.
    /// </summary>
    [CollectionDefinition("WorkingDirectory", DisableParallelization = true)]
    public class WorkingDirectoryCollection
    {
    }

    // Each test runs in a new temporary working directory; Configuration.xml is read beside the program.
    [Collection("WorkingDirectory")]
    public abstract class WorkingDirectoryTest : IDisposable
    {
        /// <summary>
        /// Captured at construction so Dispose can restore it.
        /// </summary>
        private readonly string previousDirectory = Environment.CurrentDirectory;

        protected WorkingDirectoryTest()
        {
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        public void Dispose()
        {
            string directory = Environment.CurrentDirectory;
            // Switch back first; Windows cannot delete a process's current directory.
            Environment.CurrentDirectory = previousDirectory;
            Directory.Delete(directory, true);
        }

        /// <summary>
        /// This is the same file the program loads and saves, beside the test binaries.
        /// </summary>
        protected static readonly string ConfigurationPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configuration.xml");

        protected static void WriteConfiguration(string backupFolder, string scheduledTime, string folders)
        {
            // Values are inserted unescaped, so folders is passed as an XML fragment.
            File.WriteAllText(ConfigurationPath, "<backup><settings><backupfolder>" + backupFolder + "</backupfolder><scheduledtime>"
                + scheduledTime + "</scheduledtime></settings><projectfolder>" + folders + "</projectfolder></backup>");
        }
    }
}
