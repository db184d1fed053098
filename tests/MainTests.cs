/*
 * Shows the Main form and checks three things: what it draws and shows on load, how the mouse
 * wheel steps the focused toolbar box, and the size of the image made for saving. The wheel
 * handler and the calculation are invoked through Reach.Call with the arguments an event would
 * pass.
 */
using System.Drawing;
using System.Windows.Forms;
using Dorvaren.HexMandala.Forms;
using Xunit;

namespace Dorvaren.HexMandala.Tests
{
    public class MainTests
    {
        [Fact]
        public void Start_DrawsTheFirstMandalaOnLoad()
        {
            using (var main = Reach.Shown(new Main()))
            {
                Assert.Equal("HexMandala", Reach.Get<ToolStripTextBox>(main, "toolStripTextBoxSeed").Text);
                Assert.Equal("Primary", Reach.Get<ToolStripComboBox>(main, "toolStripComboBoxColourSet").SelectedItem);
                Assert.Equal("25", Reach.Get<ToolStripTextBox>(main, "toolStripTextBoxHeight").Text);
                Assert.NotNull(Reach.Get<PictureBox>(main, "pictureBoxDrawing").Image);
                // A successful first drawing puts the seed in the status bar and OK in the error
                // label.
                Assert.StartsWith("seed: ((", Reach.Get<ToolStripStatusLabel>(main, "toolStripStatusLabelSeed").Text);
                Assert.Equal("OK", Reach.Get<ToolStripStatusLabel>(main, "toolStripStatusLabelError").Text);
            }
        }

        [Fact]
        public void MouseWheel_StepsTheFocusedBoxAndStopsAtItsFloor()
        {
            using (var main = Reach.Shown(new Main()))
            {
                var height = Reach.Get<ToolStripTextBox>(main, "toolStripTextBoxHeight");
                var picture = Reach.Get<PictureBox>(main, "pictureBoxDrawing");
                // The wheel acts on the focused control, so the toolbar box's inner TextBox is
                // made active.
                main.ActiveControl = height.TextBox;
                var before = picture.Image;

                Reach.Call(main, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
                Assert.Equal("26", height.Text);
                // A new height redraws, so the picture box holds a different Image object.
                Assert.NotSame(before, picture.Image);

                // Five is expected to be the lowest height: a notch down must change neither the
                // text nor the picture.
                height.Text = "5";
                before = picture.Image;
                Reach.Call(main, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                Assert.Equal("5", height.Text);
                Assert.Same(before, picture.Image);
            }
        }

        [Fact]
        public void Save_WithFixedImage_RendersAtTheConfiguredSize()
        {
            // These settings are on the shared Program.Conf, so the finally block turns ImgFixed
            // off again for later tests.
            Program.Conf.ImgFixed = true;
            Program.Conf.ImgWidth = 300;
            Program.Conf.ImgHeigth = 200;
            try
            {
                using (var main = Reach.Shown(new Main()))
                {
                    // The call Save makes for the file.
                    Reach.Call(main, "Calculate", main, null);
                    var image = Reach.Get<Image>(main, "image");
                    // The drawing keeps its own proportions, so it is expected to fill one of 300
                    // or 200 and fit within both.
                    Assert.True(image.Width == 300 || image.Height == 200, $"{image.Width} x {image.Height}");
                    Assert.InRange(image.Width, 1, 300);
                    Assert.InRange(image.Height, 1, 200);
                }
            }
            finally
            {
                Program.Conf.ImgFixed = false;
            }
        }
    }
}
