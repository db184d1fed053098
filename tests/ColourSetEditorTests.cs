/*
 * Drives a ColourSetEditor through its private controls, reached by field name with Reach, and
 * checks what its rows, boxes and buttons show or store. Each test shows the editor first so its
 * load handlers and data bindings run. It then moves the binding source's position or sets a
 * control's value, and reads the bound Colour back through source.Current. The tests work on the
 * shared Program.Conf, so the one that saves the Primary set puts its first colour back and stores
 * it again in a finally block.
 */
using System.Collections.Generic;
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
            // The test relies on the Primary set holding nine colours, the count the repeater rows
            // are checked against below.
            var list = new ColourList(Program.Conf, "Primary");
            using (var editor = Reach.Shown(new ColourSetEditor("HexMandala", list)))
            {
                // The repeater's Controls are its rows, one DataRepeaterItem per entry, and each
                // row holds copies of the template's controls under the template's names, so they
                // are found by name here.
                var rows = Reach.Get<DataRepeater>(editor, "dataRepeaterColours").Controls;
                Assert.Equal(9, rows.Count);
                for (var n = 0; n < 9; n++)
                {
                    var row = rows[n];
                    // Index labels count from 1 while list indexes count from 0, so row n shows n
                    // + 1.
                    Assert.Equal((n + 1).ToString(), row.Controls["labelIndexValue"].Text);
                    Assert.Equal(list[n].Red.ToString(), row.Controls["labelRedList"].Text);
                    Assert.Equal(list[n].Green.ToString(), row.Controls["labelGreenList"].Text);
                    Assert.Equal(list[n].Blue.ToString(), row.Controls["labelBlueList"].Text);
                    // The swatch is checked by one pixel of its bitmap, so only the painted colour
                    // has to match the entry, not the Image object.
                    var swatch = (Bitmap)((PictureBox)row.Controls["pictureBoxList"]).Image;
                    Assert.Equal(list[n].Clr.ToArgb(), swatch.GetPixel(1, 1).ToArgb());
                }

                var source = Reach.Get<BindingSource>(editor, "colourListBindingSource");
                // The row count is read straight after each change with no message pumping, so the
                // repeater must rebuild its rows as soon as the bound list changes.
                source.AddNew();
                Assert.Equal(10, rows.Count);
                source.RemoveAt(0);
                Assert.Equal(9, rows.Count);
                // After the first entry is removed the rows are numbered afresh, so the new first
                // row shows 1 rather than its old index.
                Assert.Equal("1", rows[0].Controls["labelIndexValue"].Text);
            }
        }

        [Fact]
        public void Navigate_BetweenRgbAndNamedEntries_EnablesTheirBoxes()
        {
            // One entry made from RGB values and one from a named colour, so moving between them
            // must switch the editor's mode each way.
            var list = new ColourList(Program.Conf, "Mixed", new List<Colour> { new Colour(10, 20, 30), new Colour(Color.Red) });
            using (var editor = Reach.Shown(new ColourSetEditor("HexMandala", list)))
            {
                var source = Reach.Get<BindingSource>(editor, "colourListBindingSource");
                var combo = Reach.Get<ComboBox>(editor, "comboBoxName");
                var red = Reach.Get<NumericUpDown>(editor, "numericUpDownRed");
                // Setting Position is what navigation does; the radio buttons and the enabled
                // boxes must follow the kind of the current entry.
                source.Position = 1;
                Assert.True(Reach.Get<RadioButton>(editor, "radioButtonNamed").Checked);
                Assert.True(combo.Enabled);
                Assert.False(red.Enabled);
                source.Position = 0;
                Assert.True(Reach.Get<RadioButton>(editor, "radioButtonRGB").Checked);
                Assert.False(combo.Enabled);
                Assert.True(red.Enabled);
            }
        }

        [Fact]
        public void Edit_ByName_IsKeptWhenSwitchingToRgb()
        {
            var list = new ColourList(Program.Conf, "Primary");
            using (var editor = Reach.Shown(new ColourSetEditor("HexMandala", list)))
            {
                var source = Reach.Get<BindingSource>(editor, "colourListBindingSource");
                source.Position = 1;
                // The name chosen in the combo box must already be in the current Colour before
                // the switch to RGB, so the switch keeps GreenYellow instead of bringing back the
                // entry's earlier colour.
                Reach.Get<ComboBox>(editor, "comboBoxName").SelectedItem = "GreenYellow";
                Reach.Get<RadioButton>(editor, "radioButtonRGB").Checked = true;
                Assert.Equal(Color.GreenYellow.ToArgb(), ((Colour)source.Current).Clr.ToArgb());
            }
        }

        [Fact]
        public void Cancel_SavingUnderABlankName_KeepsTheEditorOpen()
        {
            var list = new ColourList(Program.Conf, "Primary");
            using (var editor = Reach.Shown(new ColourSetEditor("HexMandala", list)))
            {
                // Changing red gives the editor unsaved changes, so Cancel asks whether to save,
                // and the blanked name then makes that save be refused.
                Reach.Get<NumericUpDown>(editor, "numericUpDownRed").Value = 10;
                Reach.Get<TextBox>(editor, "textBoxName").Text = "";
                // "Save changes?" is answered OK, then the refusal of the blank name is closed.
                Reach.Answering(DialogResult.OK, Reach.Get<Button>(editor, "buttonCancel").PerformClick);
                // A refused save must leave the form open instead of closing and disposing it.
                Assert.False(editor.IsDisposed);
            }
        }

        [Fact]
        public void Edit_ByRgbAndSave_StoresTheSet()
        {
            var list = new ColourList(Program.Conf, "Primary");
            // The first colour is kept so the finally block can restore the shared Primary set.
            var first = list[0].Clr;
            try
            {
                using (var editor = Reach.Shown(new ColourSetEditor("HexMandala", list)))
                {
                    var source = Reach.Get<BindingSource>(editor, "colourListBindingSource");
                    source.Position = 2;
                    // The third Primary entry is expected to be pure blue, shown as 0 0 255 across
                    // the three boxes.
                    Assert.Equal("0 0 255", string.Join(" ", new[] { "Red", "Green", "Blue" }.Select(c => Reach.Get<NumericUpDown>(editor, "numericUpDown" + c).Text)));
                    Assert.Equal(Color.Blue, ((Colour)source.Current).Clr);
                    source.Position = 0;

                    Reach.Get<NumericUpDown>(editor, "numericUpDownRed").Value = 10;
                    Reach.Get<NumericUpDown>(editor, "numericUpDownGreen").Value = 20;
                    Reach.Get<NumericUpDown>(editor, "numericUpDownBlue").Value = 30;
                    Reach.Get<NumericUpDown>(editor, "numericUpDownHeight").Value = 12;
                    // Each box writes straight into the current Colour, so the entry has changed
                    // before anything is saved.
                    Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), ((Colour)source.Current).Clr.ToArgb());
                    Reach.Get<Button>(editor, "buttonSave").PerformClick();
                    Assert.True(editor.Altered);
                }

                // A fresh ColourList reads the set back from the settings, so this checks what
                // Save stored, not the list in memory.
                var stored = new ColourList(Program.Conf, "Primary");
                Assert.Equal(9, stored.Count);
                Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), stored[0].Clr.ToArgb());
            }
            finally
            {
                // Runs even when an assertion fails, so later tests see the original Primary set.
                list[0].Clr = first;
                list.Store();
            }
        }
    }
}
