using System.Drawing;
using System.Windows.Forms;

namespace Dashboard
{
    partial class BackupDashboard
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            labelBackupFolder = new Label();
            textBoxBackupFolder = new TextBox();
            buttonBrowse = new Button();
            labelScheduledTime = new Label();
            dateTimePickerScheduledTime = new DateTimePicker();
            labelProjectFolders = new Label();
            checkedListBoxProjectFolders = new CheckedListBox();
            buttonAdd = new Button();
            buttonRemove = new Button();
            buttonSave = new Button();
            folderBrowserDialog = new FolderBrowserDialog();
            SuspendLayout();
            labelBackupFolder.AutoSize = true;
            labelBackupFolder.Location = new Point(12, 15);
            labelBackupFolder.Name = "labelBackupFolder";
            labelBackupFolder.Text = "Backup folder:";
            textBoxBackupFolder.Location = new Point(110, 12);
            textBoxBackupFolder.Name = "textBoxBackupFolder";
            textBoxBackupFolder.Size = new Size(255, 20);
            buttonBrowse.Location = new Point(371, 10);
            buttonBrowse.Name = "buttonBrowse";
            buttonBrowse.Text = "Browse...";
            buttonBrowse.Click += new System.EventHandler(buttonBrowse_Click);
            labelScheduledTime.AutoSize = true;
            labelScheduledTime.Location = new Point(12, 44);
            labelScheduledTime.Name = "labelScheduledTime";
            labelScheduledTime.Text = "Daily time:";
            dateTimePickerScheduledTime.Format = DateTimePickerFormat.Time;
            dateTimePickerScheduledTime.Location = new Point(110, 40);
            dateTimePickerScheduledTime.Name = "dateTimePickerScheduledTime";
            dateTimePickerScheduledTime.ShowUpDown = true;
            dateTimePickerScheduledTime.Size = new Size(100, 20);
            labelProjectFolders.AutoSize = true;
            labelProjectFolders.Location = new Point(12, 73);
            labelProjectFolders.Name = "labelProjectFolders";
            labelProjectFolders.Text = "Project folders:";
            checkedListBoxProjectFolders.Location = new Point(12, 92);
            checkedListBoxProjectFolders.Name = "checkedListBoxProjectFolders";
            checkedListBoxProjectFolders.Size = new Size(353, 184);
            buttonAdd.Location = new Point(371, 92);
            buttonAdd.Name = "buttonAdd";
            buttonAdd.Text = "Add...";
            buttonAdd.Click += new System.EventHandler(buttonAdd_Click);
            buttonRemove.Location = new Point(371, 121);
            buttonRemove.Name = "buttonRemove";
            buttonRemove.Text = "Remove";
            buttonRemove.Click += new System.EventHandler(buttonRemove_Click);
            buttonSave.Location = new Point(371, 295);
            buttonSave.Name = "buttonSave";
            buttonSave.Text = "Save";
            buttonSave.Click += new System.EventHandler(buttonSave_Click);
            ClientSize = new Size(458, 330);
            Controls.AddRange(new Control[] { labelBackupFolder, textBoxBackupFolder, buttonBrowse, labelScheduledTime, dateTimePickerScheduledTime,
                labelProjectFolders, checkedListBoxProjectFolders, buttonAdd, buttonRemove, buttonSave });
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = global::Dashboard.Properties.Resources.backup_restore_icon;
            MaximizeBox = false;
            Name = "BackupDashboard";
            Text = "Daily Backup Service";
            FormClosing += new FormClosingEventHandler(BackupDashboard_FormClosing);
            Load += new System.EventHandler(BackupDashboard_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label labelBackupFolder;
        private TextBox textBoxBackupFolder;
        private Button buttonBrowse;
        private Label labelScheduledTime;
        private DateTimePicker dateTimePickerScheduledTime;
        private Label labelProjectFolders;
        private CheckedListBox checkedListBoxProjectFolders;
        private Button buttonAdd;
        private Button buttonRemove;
        private Button buttonSave;
        private FolderBrowserDialog folderBrowserDialog;
    }
}
