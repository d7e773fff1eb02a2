using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Dashboard.Tests
{
    [Collection("WorkingDirectory")]
    public class ProgramTests
    {
        [Fact]
        public void StartRegistersForTheSessionAndKeepsRunning()
        {
            // A fresh HOME makes Mono keep its registry in this temporary tree.
            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // Mono stores the values of the CurrentUser Run key in this file.
            string values = Directory.CreateDirectory(home + "/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run").FullName + "/values.xml";
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dashboard.exe");
            ProcessStartInfo startInfo = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, WorkingDirectory = home };
            startInfo.EnvironmentVariables["HOME"] = home;
            using (Process program = Process.Start(startInfo))
            {
                // Polls for up to 30 s (150 × 200 ms) for the registration.
                for (int i = 0; i < 150 && !File.Exists(values); i++)
                {
                    Thread.Sleep(200);
                }
                // The extra second shows the program keeps running after it registers.
                Thread.Sleep(1000);
                Assert.False(program.HasExited);
                program.Kill();
                // DailyBackup is an expandable string holding the executable's path.
                Assert.Contains("<value name=\"DailyBackup\"\ntype=\"expand\">" + exe + "</value>", File.ReadAllText(values));
            }
            Directory.Delete(home, true);
        }
    }
}
