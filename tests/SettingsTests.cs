/*
 * Checks that colour sets survive storing and reloading, that a given or copied list keeps its own
 * entries, and that a formula chosen in the Configuration dialog reaches constructors made
 * afterward. Each new Config reads the settings again, as a restart would. The formula test
 * changes the shared Program.Conf, so it restores the formula in its finally block.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dorvaren.HexMandala.Data;
using Dorvaren.HexMandala.Forms;
using Xunit;

namespace Dorvaren.HexMandala.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ColourSet_StoredShorter_IsReadBackAfterARestart()
        {
            var list = new ColourList(new Config(), "Stored");
            list.Clear();
            foreach (var name in new[] { "Red", "Green", "Blue", "Gold" })
                list.Add(new Colour(name));
            // Four entries are stored first so the later two-entry set must drop the rest rather
            // than leave the old third and fourth behind.
            list.Store();

            var shorter = new ColourList(new Config(), "Stored");
            Assert.Equal(4, shorter.Count);
            shorter.Clear();
            shorter.Add(new Colour(Color.Yellow));
            shorter.Add(new Colour(16, 32, 48));
            shorter.Store();

            var restarted = new Config();
            var again = new ColourList(restarted, "Stored");
            // A new Config reads the settings afresh, so only what Store wrote is seen.
            Assert.Equal(new[] { Color.Yellow.ToArgb(), Color.FromArgb(16, 32, 48).ToArgb() }, again.Select(c => c.Clr.ToArgb()));
            Assert.Contains("Stored", restarted.ColoursetAvailable);
            // Primary is expected to stay first among the available sets after a new set is
            // stored.
            Assert.Equal("Primary", restarted.ColoursetAvailable[0]);
        }

        [Fact]
        public void ColourSet_GivenOrCopied_KeepsItsOwnEntries()
        {
            var given = new List<Colour> { new Colour(Color.Red), new Colour(Color.Blue) };
            var list = new ColourList(Program.Conf, "Primary", given);
            Assert.Equal(new[] { Color.Red, Color.Blue }, list.Select(c => c.Clr));

            // The copy must not share its entries, so adding to it leaves the original at two.
            var copy = new ColourList(list);
            copy.Add(new Colour(Color.Gold));
            Assert.Equal(2, list.Count);
        }

        [Fact]
        public void Configure_Ok_ChangesTheFormulaTheConstructorUses()
        {
            var before = new HexMandalaConstructor("HexMandala", "Primary", 9);
            before.Calculate();
            try
            {
                using (var dialog = Reach.Shown(new Configuration()))
                {
                    // The formula is picked by its display text, and A, B and N fill in its
                    // coefficients.
                    Reach.Get<ComboBox>(dialog, "comboBoxFormula").SelectedItem = "(ax + by)^n";
                    Reach.Get<NumericUpDown>(dialog, "numericUpDownA").Value = 2;
                    Reach.Get<NumericUpDown>(dialog, "numericUpDownB").Value = 3;
                    Reach.Get<NumericUpDown>(dialog, "numericUpDownN").Value = 2;
                    Reach.Get<Button>(dialog, "buttonOK").PerformClick();
                }

                // The constructor takes the formula from the settings when it is built, so only
                // one made after OK shows the change.
                var after = new HexMandalaConstructor("HexMandala", "Primary", 9);
                Assert.Equal("((2*x + 3*y)^2 - 1) modulo 9 + 1", after.function);
                Assert.True(after.Calculate());
                Assert.NotEqual(new[] { before.c1, before.c2, before.c3, before.c0 }, new[] { after.c1, after.c2, after.c3, after.c0 });
                // Name checking does not depend on the formula, so a bad name is still refused.
                Assert.Equal("Invalid name.", new HexMandalaConstructor("ab", "Primary", 9).Error);
            }
            finally
            {
                // Restores the shared formula so later tests compute with x + y.
                Program.Conf.CalcFormula = "x + y";
            }
        }
    }
}
