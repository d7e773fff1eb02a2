using System;
using System.IO;
using System.Xml;
using System.ComponentModel;
using System.Windows.Forms;
using Ionic.Zip;
using Ionic.Zlib;

namespace Dashboard
{
    /// <summary>
    /// Polls Configuration.xml about once a second on a background worker and archives each active
    /// project folder when the scheduled time passes.
    /// </summary>
    public class GenerateBackup
    {
        private BackgroundWorker backgroundWorker = null;
        private XmlDocument xReader = null;
        private DateTime lastCheck = DateTime.Now;

        public GenerateBackup()
        {
            backgroundWorker = new BackgroundWorker();
            backgroundWorker.WorkerReportsProgress = true;
            backgroundWorker.WorkerSupportsCancellation = true;
            backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
        }

        void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Daily Backup Service");
            }
            // Restarting from the completed handler makes the polling loop. It restarts after
            // errors too, so a bad configuration is reported on every cycle.
            this.Start();
        }

        void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // This pause sets the polling interval.
            System.Threading.Thread.Sleep(1000);
            xReader = new XmlDocument();
            xReader.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configuration.xml"));

            DateTime dtScheduledTime = Convert.ToDateTime(xReader.SelectSingleNode("backup/settings/scheduledtime").InnerText);
            DateTime dtLastCheck = lastCheck;
            // The window is (previous check, now], so each scheduled instant fires at most once. A
            // scheduled time before the class was constructed is never caught up.
            lastCheck = DateTime.Now;
            if (dtScheduledTime > dtLastCheck && dtScheduledTime <= lastCheck)
            {
                Backup();
            }
        }

        public void Start()
        {
            backgroundWorker.RunWorkerAsync();
        }

        private void Backup()
        {
            xReader = new XmlDocument();
            xReader.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configuration.xml"));
            string strPath = xReader.SelectSingleNode("backup/settings/backupfolder").InnerText;

            XmlNodeList folders = xReader.SelectNodes("backup/projectfolder/folder");
            foreach (XmlNode folder in folders)
            {
                string folderPath = folder.SelectSingleNode("path").InnerText;
                bool isActive = Convert.ToBoolean(folder.SelectSingleNode("active").InnerText);
                // Inactive or missing folders are skipped without notice.
                if (isActive && Directory.Exists(folderPath))
                {
                    DirectoryInfo di = new DirectoryInfo(folderPath);
                    // The timestamp suffix gives every run its own archive instead of overwriting
                    // the last one.
                    string filePath = Path.Combine(strPath, di.Name + System.DateTime.Now.ToString("_yyyy_MMM_dd_HHmmss") + ".zip");
                    ZipFile zFile = new ZipFile(filePath);
                    zFile.AddDirectory(folderPath);
                    zFile.CompressionLevel = CompressionLevel.BestCompression;
                    zFile.CompressionMethod = CompressionMethod.Deflate;
                    // Zip64 lets archives grow past the 4 GB and 65535-entry limits of plain zip.
                    zFile.UseZip64WhenSaving = Zip64Option.Always;
                    zFile.Save(filePath);
                }
            }
        }
    }
}
