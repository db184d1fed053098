/*
 * Checks how HexMandalaConstructor treats its seed, colour set and row count: which seeds give the
 * same colours, which are refused, and which picture sizes MakePicture accepts. Refusals come back
 * as false or IsValid false with a message in Error rather than as exceptions. So each successful
 * call passes Error as the assertion's failure text.
 */
using Dorvaren.HexMandala.Data;
using Xunit;

namespace Dorvaren.HexMandala.Tests
{
    public class HexMandalaConstructorTests
    {
        [Fact]
        public void Draw_FromLettersAndFromNumbers()
        {
            var letters = new HexMandalaConstructor("HexMandala", "Primary", 9);
            // At 10 rows in a 400 by 300 area the picture is expected to fill the full height and
            // fit within the width.
            Assert.True(letters.MakePicture(10, 400, 300), letters.Error);
            Assert.Equal(300, letters.Mandala.Height);
            Assert.InRange(letters.Mandala.Width, 1, 400);

            var numbers = new HexMandalaConstructor("3,7,12", "Primary", 9);
            Assert.True(numbers.MakePicture(10, 400, 300), numbers.Error);
            // A comma list sets the colours directly, and with nine colours 12 is expected to wrap
            // round to 3.
            Assert.Equal(new[] { 3, 7, 3 }, new[] { numbers.c1, numbers.c2, numbers.c3 });

            // A padded name is drawn trimmed, and no name at all as the default "HexMandala".
            foreach (var seed in new[] { "  HexMandala ", null })
            {
                var other = new HexMandalaConstructor(seed, "Primary", 9);
                Assert.True(other.MakePicture(10, 400, 300), other.Error);
                // c0 is compared as well, so trimming and the null default must agree in every
                // colour, not just the first three.
                Assert.Equal(new[] { letters.c1, letters.c2, letters.c3, letters.c0 }, new[] { other.c1, other.c2, other.c3, other.c0 });
            }
        }

        [Theory]
        [InlineData("ab")]
        [InlineData("a1b")]
        public void Draw_RefusesABadName(string name)
        {
            // The name is checked when the constructor is built, so IsValid and Error are set
            // before any drawing.
            var constructor = new HexMandalaConstructor(name, "Primary", 9);
            Assert.False(constructor.IsValid);
            Assert.Equal("Invalid name.", constructor.Error);
            Assert.False(constructor.MakePicture(10, 400, 300));
        }

        [Fact]
        public void MakePicture_RefusesTooFewAndTooManyRows()
        {
            var constructor = new HexMandalaConstructor("HexMandala", "Primary", 9);
            // Both one row and a hundred rows are refused for 400 by 300, and the message begins
            // with the row count tried.
            Assert.False(constructor.MakePicture(1, 400, 300));
            Assert.StartsWith("Number of triangles h=1 too small", constructor.Error);

            Assert.False(constructor.MakePicture(100, 400, 300));
            Assert.StartsWith("Number of triangles h=100 too large", constructor.Error);

            // A refused size leaves the constructor able to draw at a good one.
            Assert.True(constructor.MakePicture(10, 400, 300), constructor.Error);
        }

        [Fact]
        public void Draw_RefusesASetOfFewerThanTwoColours()
        {
            var conf = Program.Conf;
            // Writes a one-colour set into the shared settings so the constructor can load it by
            // name and refuse it.
            var single = new ColourList(conf, "SingleColour");
            single.Clear();
            single.Add(new Colour(System.Drawing.Color.Red));
            single.Store();

            var constructor = new HexMandalaConstructor("HexMandala", "SingleColour", 9);
            Assert.False(constructor.IsValid);
            Assert.Equal("Invalid colour set \"SingleColour\"", constructor.Error);
        }
    }
}
