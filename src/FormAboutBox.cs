/*
 * Fills the about box's labels with the application's product name and version after its
 * designer-built controls exist.
 */
using System.Windows.Forms;

namespace FileShredderXtreme
{
    public partial class FormAboutBox : Form
    {
        public FormAboutBox()
        {
            InitializeComponent();
            labelProductName.Text = Application.ProductName;
            labelVersion.Text = "Version " + Application.ProductVersion;
        }
    }
}
