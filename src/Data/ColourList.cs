/*
 * Keeps a named palette of Colour items that is loaded from and stored to a configuration section
 * with the same name. Load reads each stored value, either "#AARRGGBB" or a colour name, and falls
 * back to black and white when the name is not listed among the available colour sets. Store
 * registers the name, replaces the section, and writes keys numbered from 1. List-level BeginEdit,
 * CancelEdit and EndEdit snapshot the item references, suppress list-changed events while editing,
 * and raise a single "Items" PropertyChanged event if the contents changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Dorvaren.HexMandala.Forms;
using System.Text.RegularExpressions;
using System.Globalization;

namespace Dorvaren.HexMandala.Data
{
    public class ColourList : BindingList<Colour>, IBindingList, ICancelAddNew, INotifyPropertyChanged, IEditableObject
    {
        private Config conf;
        private bool edit;
        /// <summary>
        /// This snapshot holds references, so CancelEdit restores which items are present and their
        /// order, but not changes made to an item's colour.
        /// </summary>
        private List<Colour> _items_rollback;
        private bool _RaiseListChangedEvents_rollback;

        /// <summary>
        /// Load runs from the constructor, so the list is filled from the configuration as soon as
        /// it exists. A list of colours handed in is kept instead of loaded.
        /// </summary>
        public ColourList(Config conf, string name = null) { Initialize(conf, name); }
        /// <summary>
        /// The given list is used as the backing store and is not loaded from configuration.
        /// </summary>
        public ColourList(Config conf, string name, IList<Colour> list) : base(list) { Initialize(conf, name, false); }
        /// <summary>
        /// The new list has its own item list but shares the same Colour objects and the same
        /// configuration.
        /// </summary>
        public ColourList(ColourList other) : base(new List<Colour>(other))
        {
            this.conf = other.conf;
            this.Name = other.Name;
            this.IsDirty = other.IsDirty;
            this.edit = false;
            this.AllowEdit = other.AllowEdit;
            this.AllowNew = other.AllowNew;
            this.AllowRemove = other.AllowRemove;
            this.RaiseListChangedEvents = other.RaiseListChangedEvents;
        }

        private void Initialize(Config conf = null, string name = null, bool load = true)
        {
            if (conf == null)
                throw new ArgumentNullException("conf");
            this.conf = conf;
            this.Name = name;
            if (String.IsNullOrWhiteSpace(Name))
            {
                var now = DateTime.Now;
                // The fallback name is "Colours-", then a 4-digit year, a 3-digit day of year, and
                // hour + 60 × (minute + 60 × second) padded to at least 5 digits. For example,
                // hour 1, minute 2, second 3 gives 1 + 60 × 182 = 10921.
                Name = string.Format("Colours-{0:D4}{1:D3}{2:D5}", now.Year,
                    now.DayOfYear, now.Hour + (60 * (now.Minute + (60 * now.Second))));
            }
            this.IsDirty = false;
            this.edit = false;
            this.AllowEdit = true;
            this.AllowNew = true;
            this.AllowRemove = true;
            // Events are switched off before Load. BeginEdit saves this false value and EndEdit
            // restores it, so events stay off after construction.
            this.RaiseListChangedEvents = false;
            if (load)
                Load();
        }

        public string Name { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        private bool _IsDirty = false;
        public bool IsDirty { get { return _IsDirty; } private set { _IsDirty = value; } }

        public void BeginEdit()
        {
            if (edit == false)
            {
                // Saves the current event setting so EndEdit or CancelEdit can restore it, then
                // silences events during the edit.
                _items_rollback = new List<Colour>(this.Items);
                edit = true;
                _RaiseListChangedEvents_rollback = RaiseListChangedEvents;
                this.RaiseListChangedEvents = false;
            }
        }

        public void CancelEdit()
        {
            if (edit == true)
            {
                // Works on Items, the underlying list, so no list-changed events are raised while
                // restoring.
                Items.Clear();
                foreach (var i in _items_rollback)
                    Items.Add(i);
                this.RaiseListChangedEvents = _RaiseListChangedEvents_rollback;
                edit = false;
            }
        }

        public void EndEdit()
        {
            if (edit == true)
            {
                // A change in count alone marks the list as changed. Otherwise items are compared
                // in order with Colour !=, which compares colour values, not references.
                bool IsDiff = this.Items.Count != _items_rollback.Count;
                if (!IsDiff)
                {
                    for (var n = 0; n < this.Items.Count; n++)
                    {
                        IsDiff = this.Items[n] != _items_rollback[n];
                        if (IsDiff)
                            break;
                    }
                }
                this.RaiseListChangedEvents = _RaiseListChangedEvents_rollback;
                edit = false;

                if (IsDiff && PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("Items"));
            }
        }

        public bool Load()
        {
            if (String.IsNullOrWhiteSpace(Name))
                return false;
            // The whole reload sits inside an edit, so observers see at most one "Items"
            // notification rather than one per Clear and Add.
            BeginEdit();
            this.Clear();
            // A name missing from ColoursetAvailable leaves the list dirty, because it holds only
            // defaults until Store is called.
            IsDirty = !IsAvailable();
            if (!IsDirty)
            {
                var rex = new Regex(@"^#(?<value>[0-9A-F]{8})$", RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);
                var colours = conf.GetKeyValues(this.Name);
                foreach (var item in colours.Values)
                {
                    Color clr;
                    var match = rex.Match(item);
                    if (match.Success)
                    {
                        var item_value = match.Groups["value"].Value;
                        // A HexNumber parse into int wraps values at or above 80000000, so
                        // "#FF000000" becomes a negative ARGB, which is what FromArgb expects.
                        int value = int.Parse(item_value, System.Globalization.NumberStyles.HexNumber);
                        clr = Color.FromArgb(value);
                    }
                    else
                    {
                        clr = Color.FromName(item);
                        // An unknown name yields a colour with alpha 0, which is replaced by
                        // Transparent.
                        if (clr.A == 0)
                            clr = Color.Transparent;
                    }
                    this.Add(new Colour(clr));
                }
            }
            else
            {
                this.Add(new Colour(Color.Black));
                this.Add(new Colour(Color.White));
            }
            EndEdit();
            return true;
        }

        public bool Store()
        {
            if (String.IsNullOrWhiteSpace(Name))
                return false;
            if (!IsAvailable())
            {
                var avail = new List<string>(conf.ColoursetAvailable);
                avail.Add(this.Name);
                conf.ColoursetAvailable = avail.ToArray();
            }
            // The section is cleared first, so keys from a longer earlier list do not remain.
            conf.RemoveKeys(this.Name);
            for (var n = 0; n < Items.Count; n++)
            {
                var value = Items[n].Clr;
                // Named colours are stored by name and all others as 8-digit "#AARRGGBB"; Load
                // reads both forms back.
                conf.SetValue(this.Name, (n + 1).ToString(), value.IsNamedColor ? value.Name : string.Format("#{0:X08}", value.ToArgb()));
            }
            IsDirty = false;
            return true;
        }

        private bool IsAvailable()
        {
            bool IsAvailable = false;
            foreach (var name in conf.ColoursetAvailable)
            {
                if (name == Name)
                {
                    IsAvailable = true;
                    break;
                }
            }
            return IsAvailable;
        }
    }
}
