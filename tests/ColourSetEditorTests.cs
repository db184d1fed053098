using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dorvaren.HexMandala.Data;
using Dorvaren.HexMandala.Forms;
using Microsoft.VisualBasic.PowerPacks;
using Xunit;

namespace Dorvaren.HexMandala.Tests
{
    public class ColourSetEditorTests
    {
        [Fact]
        public void Repeater_ListsEveryEntryAndFollowsAddsAndDeletes()
        {
            var list = new ColourList(Program.Conf, "Primary");
            using (var editor = Reach.Shown(new ColourSetEditor("HexMandala", list)))
            {
                var rows = Reach.Get<DataRepeater>(editor, "dataRepeaterColours").Controls;
                Assert.Equal(9, rows.Count);
                for (var n = 0; n < 9; n++)
                {
                    var row = rows[n];
                    Assert.Equal((n + 1).ToString(), row.Controls["labelIndexValue"].Text);
                    Assert.Equal(list[n].Red.ToString(), row.Controls["labelRedList"].Text);
                    Assert.Equal(list[n].Green.ToString(), row.Controls["labelGreenList"].Text);
                    Assert.Equal(list[n].Blue.ToString(), row.Controls["labelBlueList"].Text);
                    var swatch = (Bitmap)((PictureBox)row.Controls["pictureBoxList"]).Image;
                    Assert.Equal(list[n].Clr.ToArgb(), swatch.GetPixel(1, 1).ToArgb());
                }

                var source = Reach.Get<BindingSource>(editor, "colourListBindingSource");
                source.AddNew();
                Assert.Equal(10, rows.Count);
                source.RemoveAt(0);
                Assert.Equal(9, rows.Count);
                Assert.Equal("1", rows[0].Controls["labelIndexValue"].Text);
            }
        }

        [Fact]
        public void Edit_ByRgbAndSave_StoresTheSet()
        {
            var list = new ColourList(Program.Conf, "Primary");
            var first = list[0].Clr;
            try
            {
                using (var editor = Reach.Shown(new ColourSetEditor("HexMandala", list)))
                {
                    var source = Reach.Get<BindingSource>(editor, "colourListBindingSource");
                    source.Position = 2;
                    Assert.Equal("0 0 255", string.Join(" ", new[] { "Red", "Green", "Blue" }.Select(c => Reach.Get<NumericUpDown>(editor, "numericUpDown" + c).Text)));
                    Assert.Equal(Color.Blue, ((Colour)source.Current).Clr);
                    source.Position = 0;

                    Reach.Get<NumericUpDown>(editor, "numericUpDownRed").Value = 10;
                    Reach.Get<NumericUpDown>(editor, "numericUpDownGreen").Value = 20;
                    Reach.Get<NumericUpDown>(editor, "numericUpDownBlue").Value = 30;
                    Reach.Get<NumericUpDown>(editor, "numericUpDownHeight").Value = 12;
                    Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), ((Colour)source.Current).Clr.ToArgb());
                    Reach.Get<Button>(editor, "buttonSave").PerformClick();
                    Assert.True(editor.Altered);
                }

                var stored = new ColourList(Program.Conf, "Primary");
                Assert.Equal(9, stored.Count);
                Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), stored[0].Clr.ToArgb());
            }
            finally
            {
                list[0].Clr = first;
                list.Store();
            }
        }
    }
}
