/*
 * Holds an ordered, growable list of solid brushes under an optional name, built by adding colours
 * one at a time and read back by position.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Dorvaren.HexMandala.Forms.Controls
{
    public class SolidBrushSet
    {
        #region Private fields
        private List<SolidBrush> brush;
        private string name;
        #endregion

        #region Public constructors

        public SolidBrushSet(string name = null)
        {
            Name = name;
            brush = new List<SolidBrush>();
        }

        #endregion

        #region Public properties

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public int Count
        {
            get { return brush.Count; }
        }

        public SolidBrush this[int index]
        {
            // Indexes follow insertion order from 0; an index outside 0 to Count-1 makes the List
            // throw ArgumentOutOfRangeException.
            get { return brush[index]; }
        }

        #endregion

        #region Public methods

        public void AddBrush(Color colour)
        {
            // Wraps the colour in a new SolidBrush appended at the end, so its index equals Count
            // before the call.
            brush.Add(new SolidBrush(colour));
        }

        #endregion
    }
}
