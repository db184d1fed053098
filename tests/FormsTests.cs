using System.Drawing;
using System.Windows.Forms;
using Dorvaren.HexMandala.Forms;
using Dorvaren.HexMandala.Forms.Controls;
using Xunit;

namespace Dorvaren.HexMandala.Tests
{
    public class FormsTests
    {
        [Fact]
        public void About_ShowsNameAndVersion()
        {
            using (var about = Reach.Shown(new About()))
            {
                Assert.Equal("HexMandala", Reach.Get<Label>(about, "labelProduct").Text);
                Assert.Contains("0.1", Reach.Get<Label>(about, "labelVersion").Text);
            }
        }

        [Fact]
        public void ColourControl_ShowsAColourByRgbAndItsNearestName()
        {
            using (var host = new Form())
            {
                var control = new ColourControl();
                host.Controls.Add(control);
                Reach.Shown(host);

                control.Value = Color.FromArgb(250, 70, 0);
                Assert.Equal("250", Reach.Get<TextBox>(control, "textBoxRed").Text);
                Assert.Equal("70", Reach.Get<TextBox>(control, "textBoxGreen").Text);
                Assert.Equal("0", Reach.Get<TextBox>(control, "textBoxBlue").Text);
                Assert.Equal("OrangeRed", Reach.Get<ComboBox>(control, "comboBoxName").SelectedItem);
            }
        }
    }
}
