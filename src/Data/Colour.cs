/*
 * Wraps a System.Drawing Color in an editable object that raises a change notification when its
 * colour changes. A static table of the web colours, built once, supports name lookup and
 * nearest-colour search. Several overloads of ==, != and Equals compare wrappers with each other
 * and with bare Color values. Between BeginEdit and EndEdit, changes to Clr raise no event;
 * EndEdit raises a single event if the colour differs from the one saved at BeginEdit, and
 * CancelEdit restores that colour without raising one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Dorvaren.HexMandala.Data
{
    /// <summary>
    /// Encapsulates a particular Colour.
    /// </summary>
    [Serializable]
    public class Colour : IEditableObject, INotifyPropertyChanged
    {
        /// <summary>
        /// Maps each known colour name from AliceBlue through YellowGreen to its Color; color_names
        /// holds the same names in enum order.
        /// </summary>
        public static readonly Dictionary<string, Color> color_list;
        public static readonly List<string> color_names;

        static Colour()
        {
            color_names = new List<string>();
            color_list = new Dictionary<string, Color>();
            for (var known = KnownColor.AliceBlue; known <= KnownColor.YellowGreen; ++known)
            {
                var color = Color.FromKnownColor(known);
                color_names.Add(color.Name);
                color_list.Add(color.Name, color);
            }
            // This runs after the loop, so the shared transparent instance exists once the static
            // tables are filled.
            transparant = new Colour(Color.Transparent);
        }

        #region Propperties
        private static Colour Transparant { get { return Colour.transparant; } }
        #endregion

        #region Static
        /// <summary>
        /// Check if color in color_list else find nearest.
        /// </summary>
        /// <param name="c">Color</param>
        /// <param name="match">True if color is in list</param>
        /// <param name="distance2">Delta distance squared</param>
        /// <returns>Color Name</returns>
        public static string Nearest(Color c, out bool match, double distance2 = 65536 * 3)
        {
            // Scans every table entry and returns the first one whose red, green and blue all
            // match exactly; otherwise it returns the closest one by squared RGB distance. Alpha
            // is ignored. The default limit of 196608 is above the largest possible distance, 3 ×
            // 255² = 195075, so with that default some name is always returned.
            string best = null;
            match = false;
            foreach (var col in Colour.color_list.Values)
            {
                int matches = 0;
                if (col.R == c.R) matches++;
                if (col.G == c.G) matches++;
                if (col.B == c.B) matches++;
                if (matches == 3)
                {
                    match = true;
                    best = col.Name;
                    break;
                }
                // Worked example: an entry (10,20,30) against c (13,24,30) gives 9 + 16 + 0 = 25.
                var dd = (col.R - c.R) * (col.R - c.R)
                        + (col.G - c.G) * (col.G - c.G)
                        + (col.B - c.B) * (col.B - c.B);
                // Lowering distance2 on each hit means a later entry replaces best only when it is
                // strictly closer, so ties keep the earlier entry in table order.
                if (dd < distance2)
                {
                    distance2 = dd;
                    best = col.Name;
                }
            }
            return best;
        }

        /// <summary>
        /// Writes a default for each known colour under section name, keyed by colour name, as
        /// "#AARRGGBB". For example, black's ToArgb gives "#FF000000".
        /// </summary>
        public static void ConfigSetSectionDefault(Config conf, string name)
        {
            for (var known = KnownColor.AliceBlue; known <= KnownColor.YellowGreen; ++known)
            {
                var color = Color.FromKnownColor(known);
                conf.SetValueDefault(name, color.Name, string.Format("#{0:X8}", color.ToArgb()));
            }
        }
        
        public static Colour FromArgb(int argb) { return new Colour(Color.FromArgb(argb)); }
        public static Colour FromArgb(int alpha, Colour clr) { return new Colour(Color.FromArgb(alpha, clr.Clr)); }
        public static Colour FromArgb(int red, int green, int blue) { return new Colour(Color.FromArgb(red, green, blue)); }
        public static Colour FromArgb(int alpha, int red, int green, int blue) { return new Colour(Color.FromArgb(alpha, red, green, blue)); }
        public static Colour FromKnownColor(KnownColor color) { return new Colour(Color.FromKnownColor(color)); }
        public static Colour FromName(string name) { return new Colour(Color.FromName(name)); }
        #endregion

        #region Operations
        /// <summary>
        /// Two null references are equal. Otherwise Color equality is used, which also compares how
        /// the colour was made, so Color.Red and FromArgb(255,0,0) are not equal here even though
        /// their channels match.
        /// </summary>
        public static bool operator ==(Colour left, Colour right) {
            if ((object)left == null && (object)right == null) return true;
            else if ((object)left == null || (object)right == null) return false;
            else return left.Clr == right.Clr;
        }
        public static bool operator !=(Colour left, Colour right) {
            if ((object)left == null && (object)right == null) return false;
            else if ((object)left == null || (object)right == null) return true;
            else return left.Clr != right.Clr;
        }
        /// <summary>
        /// A null wrapper never equals a Color, because Color is a value type and cannot be null.
        /// </summary>
        public static bool operator ==(Colour left, Color right) {
            if ((object)left == null) return false;
            else return left.Clr == right;
        }
        public static bool operator !=(Colour left, Color right) {
            if ((object)left == null) return true;
            else return left.Clr != right;
        }
        public static bool operator ==(Color left, Colour right) {
            if ((object)right == null) return false;
            else return left == right.Clr;
        }
        public static bool operator !=(Color left, Colour right) {
            if ((object)right == null) return true;
            else return left != right.Clr;
        }
        #endregion

        #region Constructors
        private static readonly Colour transparant;

        /// <summary>
        /// When true, the Clr setter does not notify; EndEdit sends one combined notification
        /// instead.
        /// </summary>
        bool edit = false;

        public Colour() { Clr = Color.Empty; }
        /// <summary>
        /// Copies Clr and Index but not event subscribers.
        /// </summary>
        public Colour(Colour other)
        {
            Clr = other.Clr;
            Index = other.Index;
        }

        public Colour(Color color) { Clr = color; }

        public Colour(int red, int green, int blue) { Clr = Color.FromArgb(red, green, blue); }

        public Colour(int alpha, int red, int green, int blue) { Clr = Color.FromArgb(alpha, red, green, blue); }

        public Colour(KnownColor color) { Clr = Color.FromKnownColor(color); }

        public Colour(string name) { Clr = Color.FromName(name); }
        #endregion

        public Color Clr
        {
            get
            {
                return _clr;
            }
            set
            {
                // Setting an equal value is a no-op, so there is no event and no change to
                // rollback state.
                if (!_clr.Equals(value))
                {
                    _clr = value;
                    if (edit == false && PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("Clr"));
                }
            }
        }

        private Color _clr;
        private Color _clr_rollback;

        private int _index;
        public int Index { get { return _index; } set { _index = value; } }

        #region IEditableObject
        /// <summary>
        /// A second BeginEdit while already editing keeps the first snapshot, so CancelEdit goes
        /// back to the colour from before the first call.
        /// </summary>
        public void BeginEdit()
        {
            if (edit == false)
            {
                _clr_rollback = _clr;
                edit = true;
            }
        }

        /// <summary>
        /// The restore writes _clr directly, so no PropertyChanged fires.
        /// </summary>
        public void CancelEdit()
        {
            if (edit == true)
            {
                _clr = _clr_rollback;
                edit = false;
                return;
            }
        }

        /// <summary>
        /// Compares against the snapshot, so editing away and then back to the same colour raises
        /// nothing.
        /// </summary>
        public void EndEdit()
        {
            if (edit == true)
            {
                if (PropertyChanged != null && !_clr.Equals(_clr_rollback))
                    PropertyChanged(this, new PropertyChangedEventArgs("Clr"));
                edit = false;
                return;
            }
        }
        #endregion

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Operations
        /// <summary>
        /// Each channel setter rebuilds an unnamed colour through Color.FromArgb, which throws for
        /// values outside 0–255. For example, on Color.Red, setting Red to 255 produces a colour
        /// that is not equal to Color.Red, so PropertyChanged still fires.
        /// </summary>
        public int Alpha { get { return Clr.A; } set { this.Clr = Color.FromArgb(value, Clr.R, Clr.G, Clr.B); } }

        public int Red { get { return Clr.R; } set { this.Clr = Color.FromArgb(Clr.A, value, Clr.G, Clr.B); } }

        public int Green { get { return Clr.G; } set { this.Clr = Color.FromArgb(Clr.A, Clr.R, value, Clr.B); } }

        public int Blue { get { return Clr.B; } set { this.Clr = Color.FromArgb(Clr.A, Clr.R, Clr.G, value); } }

        public void SetArgb(int alpha, Colour clr) { this.Clr = Color.FromArgb(alpha, clr.Clr); }
        
        public void SetArgb(int red, int green, int blue) { this.Clr = Color.FromArgb(red, green, blue); }
        
        public void SetArgb(int alpha, int red, int green, int blue) { this.Clr = Color.FromArgb(alpha, red, green, blue); }
        
        public void SetKnownColor(KnownColor color) { this.Clr = Color.FromKnownColor(color); }
        
        public void SetName(string name) { this.Clr = Color.FromName(name); }
        #endregion

        #region Object
        /// <summary>
        /// Index takes no part in equality. GetHashCode also uses only Clr, so the two stay
        /// consistent.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is Colour ? this.Clr.Equals((obj as Colour).Clr) : false);
        }

        public override int GetHashCode()
        {
            return Clr.GetHashCode();
        }

        /// <summary>
        /// Returns a copy made by the copy constructor rather than a field-by-field copy.
        /// </summary>
        protected object MemberwiseClone()
        {
            return new Colour(this);
        }

        public override string ToString()
        {
            return Clr.ToString();
        }
        #endregion

        public enum Plane
        {
            Alpha,
            Red,
            Green,
            Blue
        }
    }
}
