/*
 * Shows the About dialog and a ColourControl and checks what their private controls display. The
 * ColourControl tests host the control in a throwaway form that is shown before values are read.
 * They drive the mouse wheel by calling the protected OnMouseWheel through Reach.
 */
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
                // The label holds "Version " plus the assembly's major and minor numbers, so only
                // that part is matched.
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
                // 250, 70, 0 is no named colour, so the combo box is expected to show the nearest
                // one.
                Assert.Equal("OrangeRed", Reach.Get<ComboBox>(control, "comboBoxName").SelectedItem);
            }
        }

        [Fact]
        public void ColourControl_KeepsTheColourItIsBuiltWithAndStepsItByWheel()
        {
            using (var host = new Form())
            {
                var control = new ColourControl(1, Color.FromArgb(250, 70, 0));
                // With no box focused the wheel does nothing.
                Reach.Call(control, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
                host.Controls.Add(control);
                Reach.Shown(host);
                Assert.Equal(Color.FromArgb(250, 70, 0).ToArgb(), control.Value.ToArgb());

                // With the green box focused, one notch up raises green by 1, from 70 to 71, and
                // leaves red and blue alone.
                control.ActiveControl = Reach.Get<TextBox>(control, "textBoxGreen");
                Reach.Call(control, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
                Assert.Equal(Color.FromArgb(250, 71, 0).ToArgb(), control.Value.ToArgb());
            }
        }
    }
}
