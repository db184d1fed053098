using System.Reflection;
using System.Windows.Forms;

namespace Dorvaren.HexMandala.Forms
{
    /// <summary>
    /// Shows the program's name and version, both read from its own assembly's attributes.
    /// </summary>
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            var assembly = Assembly.GetExecutingAssembly();
            var product = (AssemblyProductAttribute)assembly.GetCustomAttribute(typeof(AssemblyProductAttribute));
            labelProduct.Text = product.Product;
            labelVersion.Text = "Version " + assembly.GetName().Version.ToString(2);
        }
    }
}
