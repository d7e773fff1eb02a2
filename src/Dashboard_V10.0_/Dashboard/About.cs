using System.Windows.Forms;

namespace Dashboard
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            // Name and version come from the assembly's attributes rather than literals.
            labelProductName.Text = Application.ProductName;
            labelVersion.Text = "Version " + Application.ProductVersion;
        }
    }
}
