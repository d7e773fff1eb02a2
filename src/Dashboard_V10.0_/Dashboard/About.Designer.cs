using System.Drawing;
using System.Windows.Forms;

namespace Dashboard
{
    partial class About
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            pictureBoxLogo = new PictureBox();
            labelProductName = new Label();
            labelVersion = new Label();
            buttonOK = new Button();
            SuspendLayout();
            pictureBoxLogo.Image = global::Dashboard.Properties.Resources.backup_restore_icon_png;
            pictureBoxLogo.Location = new Point(12, 12);
            pictureBoxLogo.Name = "pictureBoxLogo";
            pictureBoxLogo.Size = new Size(64, 64);
            pictureBoxLogo.SizeMode = PictureBoxSizeMode.Zoom;
            labelProductName.AutoSize = true;
            labelProductName.Location = new Point(90, 20);
            labelProductName.Name = "labelProductName";
            labelVersion.AutoSize = true;
            labelVersion.Location = new Point(90, 45);
            labelVersion.Name = "labelVersion";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(197, 90);
            buttonOK.Name = "buttonOK";
            buttonOK.Text = "OK";
            AcceptButton = buttonOK;
            ClientSize = new Size(284, 125);
            Controls.AddRange(new Control[] { pictureBoxLogo, labelProductName, labelVersion, buttonOK });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "About";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private PictureBox pictureBoxLogo;
        private Label labelProductName;
        private Label labelVersion;
        private Button buttonOK;
    }
}
