/*
 * Gives typed access to the program's settings, kept in INI sections, and registers their starting
 * values. Each property reads or writes one section and key through the inherited GetValue and
 * SetValue, and passes a literal fallback when reading. The constructor runs Initialise, which
 * hands every setting and every named colour set to SetValueDefault, then lets Colour register its
 * own defaults under the "Colours" section. Each name in the ColourSets "Available" list is also a
 * section filled in Initialise, so a chosen set name can be looked up as a section.
 */
using Dorvaren.HexMandala.Forms.Controls;

namespace Dorvaren.HexMandala.Data
{
    /// <summary>
    /// Settings object built on SimpleIni.Ini; the values live in the inherited store, and this
    /// class adds only named properties and default registration.
    /// </summary>
    public class Config : SimpleIni.Ini
    {
        #region Constructors
        /// <summary>
        /// Passes null to the base constructor and then calls Initialise once, so every default
        /// below has reached the store before any property is used.
        /// </summary>
        public Config()
            : base(null)
        {
            Initialise();
        }

        #endregion

        #region Private fields
        /// <summary>
        /// One name with three roles: first entry of the available list, section holding that set's
        /// nine colours, and the default current set. Renaming it changes all three together.
        /// </summary>
        private const string COLOUR_CURRENT = "Primary";
        #endregion

        #region Public properties

        public int AppHeight
        {
            // The third argument is the fallback given to GetValue; the same value is registered
            // in Initialise, so change both together.
            get { return GetValue("Application", "Height", 25); }
            set { SetValue("Application", "Height", value); }
        }

        public int AppColours
        {
            // Reads and writes key "Colours" in section "Application", with a fallback of 16.
            get { return GetValue("Application", "Colours", 16); }
            set { SetValue("Application", "Colours", value); }
        }
 
        public string CalcFormula
        {
            get { return GetValue("Calculation", "Formula", "x + y"); }
            set { SetValue("Calculation", "Formula", value); }
        }

        public int CalcA
        {
            get { return GetValue("Calculation", "a", 1); }
            set { SetValue("Calculation", "a", value); }
        }

        public int CalcB
        {
            get { return GetValue("Calculation", "b", 1); }
            set { SetValue("Calculation", "b", value); }
        }

        public int CalcN
        {
            get { return GetValue("Calculation", "n", 1); }
            set { SetValue("Calculation", "n", value); }
        }

        /// <summary>
        /// Image settings pass the same fallbacks that Initialise registers: not fixed, 2480 wide,
        /// 3508 high.
        /// </summary>
        public bool ImgFixed
        {
            get { return GetValue("Image", "Fixed", false); }
            set { SetValue("Image", "Fixed", value); }
        }

        public int ImgWidth
        {
            get { return GetValue("Image", "Width", 2480); }
            set { SetValue("Image", "Width", value); }
        }

        /// <summary>
        /// ImgHeigth reads and writes key "Height" in section "Image", the same key that Initialise
        /// fills.
        /// </summary>
        public int ImgHeigth
        {
            get { return GetValue("Image", "Height", 3508); }
            set { SetValue("Image", "Height", value); }
        }
 
        public string[] ColoursetAvailable
        {
            // Builds a new ten-name array as the fallback on every read. Each name is also a
            // section filled in Initialise, so the list and the sections must change together.
            get { return GetValue("ColourSets", "Available", new string[] { COLOUR_CURRENT, "Basic", "Blues", "Water", "Greens", "Grass", "Reds", "Skye", "Rainbow", "White" }); }
            set { SetValue("ColourSets", "Available", value); }
        }

        public string ColoursetCurrent
        {
            // Defaults to COLOUR_CURRENT, which is also the name of the section holding that set's
            // numbered colours.
            get { return GetValue("Coloursets", "Current", COLOUR_CURRENT); }
            set { SetValue("Coloursets", "Current", value); }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Registers defaults in a fixed order: general settings, then the colour set list and
        /// current choice, then each set as a section keyed by position ("1", "2", ...) as strings,
        /// and last the Colour defaults.
        /// </summary>
        private void Initialise()
        {
            SetValueDefault("Application", "Height", 25);
            SetValueDefault("Application", "Colours", 16);
 
            // Calculation defaults: the formula string plus the a, b and n values, registered here
            // as strings.
            SetValueDefault("Calculation", "Formula", "x+y");
            SetValueDefault("Calculation", "a", "1");
            SetValueDefault("Calculation", "b", "1");
            SetValueDefault("Calculation", "n", "1");

            // Image defaults: not fixed, 2480 wide, 3508 high.
            SetValueDefault("Image", "Fixed", false);
            SetValueDefault("Image", "Width", 2480);
            SetValueDefault("Image", "Height", 3508);
 
            SetValueDefault("ColourSets", "Available", new string[] { COLOUR_CURRENT, "Basic", "Blues", "Water", "Greens", "Grass", "Reds", "Skye", "Rainbow", "White" });
            SetValueDefault("ColourSets", "Current", COLOUR_CURRENT);

            // Primary and Basic use named colours and hold nine entries each, keys "1" to "9".
            SetValueDefault(COLOUR_CURRENT, "1", "Red");
            SetValueDefault(COLOUR_CURRENT, "2", "Green");
            SetValueDefault(COLOUR_CURRENT, "3", "Blue");
            SetValueDefault(COLOUR_CURRENT, "4", "Yellow");
            SetValueDefault(COLOUR_CURRENT, "5", "Magenta");
            SetValueDefault(COLOUR_CURRENT, "6", "Cyan");
            SetValueDefault(COLOUR_CURRENT, "7", "White");
            SetValueDefault(COLOUR_CURRENT, "8", "Gray");
            SetValueDefault(COLOUR_CURRENT, "9", "Black");

            SetValueDefault("Basic", "1", "Red");
            SetValueDefault("Basic", "2", "Green");
            SetValueDefault("Basic", "3", "Blue");
            SetValueDefault("Basic", "4", "Yellow");
            SetValueDefault("Basic", "5", "Magenta");
            SetValueDefault("Basic", "6", "Cyan");
            SetValueDefault("Basic", "7", "CornflowerBlue");
            SetValueDefault("Basic", "8", "Crimson");
            SetValueDefault("Basic", "9", "Gold");

            // Blues, Water, Greens, Grass, Reds and Skye each hold sixteen entries, keys "1" to
            // "16", written as hex colour strings.
            SetValueDefault("Blues", "1",  "#FF000010");
            SetValueDefault("Blues", "2",  "#FF000020");
            SetValueDefault("Blues", "3",  "#FF000030");
            SetValueDefault("Blues", "4",  "#FF000040");
            SetValueDefault("Blues", "5",  "#FF000050");
            SetValueDefault("Blues", "6",  "#FF000060");
            SetValueDefault("Blues", "7",  "#FF000070");
            SetValueDefault("Blues", "8",  "#FF000080");
            SetValueDefault("Blues", "9",  "#FF000090");
            SetValueDefault("Blues","10", "#FF0000A0");
            SetValueDefault("Blues","11", "#FF0000B0");
            SetValueDefault("Blues","12", "#FF0000C0");
            SetValueDefault("Blues","13", "#FF0000D0");
            SetValueDefault("Blues","14", "#FF0000E0");
            SetValueDefault("Blues","15", "#FF0000F0");
            SetValueDefault("Blues","16", "#FF0000FF");

            SetValueDefault("Water", "1",  "#FF1010FF");
            SetValueDefault("Water", "2",  "#FF2020FF");
            SetValueDefault("Water", "3",  "#FF3030FF");
            SetValueDefault("Water", "4",  "#FF4040FF");
            SetValueDefault("Water", "5",  "#FF5050FF");
            SetValueDefault("Water", "6",  "#FF6060FF");
            SetValueDefault("Water", "7",  "#FF7070FF");
            SetValueDefault("Water", "8",  "#FF8080FF");
            SetValueDefault("Water", "9",  "#FF9090FF");
            SetValueDefault("Water","10", "#FFA0A0FF");
            SetValueDefault("Water","11", "#FFB0B0FF");
            SetValueDefault("Water","12", "#FFC0C0FF");
            SetValueDefault("Water","13", "#FFD0D0FF");
            SetValueDefault("Water","14", "#FFE0E0FF");
            SetValueDefault("Water","15", "#FFF0F0FF");
            SetValueDefault("Water","16", "#FFFFFFFF");

            SetValueDefault("Greens", "1",  "#FF001000");
            SetValueDefault("Greens", "2",  "#FF002000");
            SetValueDefault("Greens", "3",  "#FF003000");
            SetValueDefault("Greens", "4",  "#FF004000");
            SetValueDefault("Greens", "5",  "#FF005000");
            SetValueDefault("Greens", "6",  "#FF006000");
            SetValueDefault("Greens", "7",  "#FF007000");
            SetValueDefault("Greens", "8",  "#FF008000");
            SetValueDefault("Greens", "9",  "#FF009000");
            SetValueDefault("Greens","10", "#FF00A000");
            SetValueDefault("Greens","11", "#FF00B000");
            SetValueDefault("Greens","12", "#FF00C000");
            SetValueDefault("Greens","13", "#FF00D000");
            SetValueDefault("Greens","14", "#FF00E000");
            SetValueDefault("Greens","15", "#FF00F000");
            SetValueDefault("Greens","16", "#FF00FF00");

            SetValueDefault("Grass", "1",  "#FF10FF10");
            SetValueDefault("Grass", "2",  "#FF20FF20");
            SetValueDefault("Grass", "3",  "#FF30FF30");
            SetValueDefault("Grass", "4",  "#FF40FF40");
            SetValueDefault("Grass", "5",  "#FF50FF50");
            SetValueDefault("Grass", "6",  "#FF60FF60");
            SetValueDefault("Grass", "7",  "#FF70FF70");
            SetValueDefault("Grass", "8",  "#FF80FF80");
            SetValueDefault("Grass", "9",  "#FF90FF90");
            SetValueDefault("Grass","10", "#FFA0FFA0");
            SetValueDefault("Grass","11", "#FFB0FFB0");
            SetValueDefault("Grass","12", "#FFC0FFC0");
            SetValueDefault("Grass","13", "#FFD0FFD0");
            SetValueDefault("Grass","14", "#FFE0FFE0");
            SetValueDefault("Grass","15", "#FFF0FFF0");
            SetValueDefault("Grass","16", "#FFFFFFFF");

            SetValueDefault("Reds", "1",  "#FF100000");
            SetValueDefault("Reds", "2",  "#FF200000");
            SetValueDefault("Reds", "3",  "#FF300000");
            SetValueDefault("Reds", "4",  "#FF400000");
            SetValueDefault("Reds", "5",  "#FF500000");
            SetValueDefault("Reds", "6",  "#FF600000");
            SetValueDefault("Reds", "7",  "#FF700000");
            SetValueDefault("Reds", "8",  "#FF800000");
            SetValueDefault("Reds", "9",  "#FF900000");
            SetValueDefault("Reds","10", "#FFA00000");
            SetValueDefault("Reds","11", "#FFB00000");
            SetValueDefault("Reds","12", "#FFC00000");
            SetValueDefault("Reds","13", "#FFD00000");
            SetValueDefault("Reds","14", "#FFE00000");
            SetValueDefault("Reds","15", "#FFF00000");
            SetValueDefault("Reds","16", "#FFFF0000");

            SetValueDefault("Skye", "1",  "#FFFF1010");
            SetValueDefault("Skye", "2",  "#FFFF2020");
            SetValueDefault("Skye", "3",  "#FFFF3030");
            SetValueDefault("Skye", "4",  "#FFFF4040");
            SetValueDefault("Skye", "5",  "#FFFF5050");
            SetValueDefault("Skye", "6",  "#FFFF6060");
            SetValueDefault("Skye", "7",  "#FFFF7070");
            SetValueDefault("Skye", "8",  "#FFFF8080");
            SetValueDefault("Skye", "9",  "#FFFF9090");
            SetValueDefault("Skye","10", "#FFFFA0A0");
            SetValueDefault("Skye","11", "#FFFFB0B0");
            SetValueDefault("Skye","12", "#FFFFC0C0");
            SetValueDefault("Skye","13", "#FFFFD0D0");
            SetValueDefault("Skye","14", "#FFFFE0E0");
            SetValueDefault("Skye","15", "#FFFFF0F0");
            SetValueDefault("Skye","16", "#FFFFFFFF");

            // Rainbow also has sixteen hex entries, keys "1" to "16".
            SetValueDefault("Rainbow", "1", "#FFFFFFFF");
            SetValueDefault("Rainbow", "2", "#FFFF8080");
            SetValueDefault("Rainbow", "3", "#FFFF0000");
            SetValueDefault("Rainbow", "4", "#FFFF4000");
            SetValueDefault("Rainbow", "5", "#FFFF8000");
            SetValueDefault("Rainbow", "6", "#FFFFC000");
            SetValueDefault("Rainbow", "7", "#FFFFFF00");
            SetValueDefault("Rainbow", "8", "#FF808000");
            SetValueDefault("Rainbow", "9", "#FF00FF00");
            SetValueDefault("Rainbow","10", "#FF008080");
            SetValueDefault("Rainbow","11", "#FF0000FF");
            SetValueDefault("Rainbow","12", "#FF400080");
            SetValueDefault("Rainbow","13", "#FF800080");
            SetValueDefault("Rainbow","14", "#FF8000C0");
            SetValueDefault("Rainbow","15", "#FF8000FF");
            SetValueDefault("Rainbow","16", "#FF000000");

            // White has only two entries, so set lengths range from two to sixteen, and code that
            // reads a set must not assume a fixed count.
            SetValueDefault("White", "1",  "#FFFFFFFF");
            SetValueDefault("White", "2",  "#FFFFFFFF");

            // Called last, after every colour set above has been passed to SetValueDefault; it
            // receives this object and the section name "Colours".
            Colour.ConfigSetSectionDefault(this, "Colours");

        }
        #endregion
    }
}
