/*
 * Lets the user edit a named set of colours and see a preview image built from it by
 * HexMandalaConstructor. On load, a copy of each entry of the given ColourList goes into a
 * BindingSource, which the data repeater, the navigator and the single-colour editor (swatch,
 * named-colour combo and R-G-B spin boxes) all share. Edits change only those copies until Save
 * clears the list, refills it from the binding source and stores it. Handlers that change controls
 * would set off one another, so most run inside Guard, which drops any guarded action raised while
 * another is running. The changed flag records unsaved edits for the Cancel prompt, and Altered
 * tells the caller that a save took place.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Dorvaren.HexMandala.Data;

namespace Dorvaren.HexMandala.Forms
{
    /// <summary>
    /// The caller builds the form with a seed and a ColourList, shows it, then reads Altered after
    /// it closes to learn whether the list was rewritten and stored.
    /// </summary>
    public class ColourSetEditor : Form
    {
        /// <summary>
        /// Passed unchanged to HexMandalaConstructor on every preview redraw.
        /// </summary>
        private readonly string seed;

        /// <summary>
        /// The caller's set. Its entries get their Index written on load, but otherwise the list is
        /// touched only by a successful save.
        /// </summary>
        ColourList list;

        /// <summary>
        /// Becomes true only after buttonSave_Click has written and stored the list. It stays false
        /// on Cancel, and when Save is pressed with nothing changed.
        /// </summary>
        public bool Altered { get; private set; }

        /// <summary>
        /// Reentrancy flag for Guard. It is true while a guarded action runs on the UI thread.
        /// </summary>
        bool rqPending;
        /// <summary>
        /// Points current at the binding source's selected entry, or at null when the source is
        /// empty or its item is not a Colour.
        /// </summary>
        void SetCurrent()
        {
            current = this.colourListBindingSource.Current as Colour;
        }

        /// <summary>
        /// Runs action unless another guarded action is already running; in that case the nested
        /// call is skipped, not queued. The finally block clears the flag even when action throws,
        /// so one failure cannot block every later handler.
        /// </summary>
        private void Guard(Action action)
        {
            if (rqPending)
                return;
            rqPending = true;
            try
            {
                action();
            }
            finally
            {
                rqPending = false;
            }
        }

        /// <summary>
        /// True once an edit happens after load or save. Load and a successful save reset it.
        /// </summary>
        bool changed;

        /// <summary>
        /// The entry being edited, which is one of the copies in the binding source, never an item
        /// of list.
        /// </summary>
        Colour current;

        /// <summary>
        /// Transparent stands in when nothing is selected. The setter writes straight into
        /// current.Clr, then redraws the swatch and spin boxes, but that redraw is itself guarded,
        /// so callers already inside Guard must redraw on their own.
        /// </summary>
        Color Value
        {
            get { return current == null ? Color.Transparent : current.Clr; }
            set 
            {
                if (current == null)
                    return;
                current.Clr = value;
                Guard(() => 
                { 
                    UpdateIconAndName();
                    UpdateRGB();
                });
            }
        }

        /// <summary>
        /// The whole setup runs guarded, so events raised by InitializeComponent and by binding the
        /// combo to Colour.color_names are swallowed rather than reaching handlers that expect list
        /// to be set.
        /// </summary>
        public ColourSetEditor(string seed, ColourList list)
        {
            this.seed = seed;
            Guard(() =>
            {
                InitializeComponent();
                Clean();
                this.list = list;
                this.comboBoxName.DataSource = Colour.color_names;
                SetCurrent();
                changed = false;
                Altered = false;
            });
        }

        /// <summary>
        /// The entries are numbered 1, 2, 3 on the originals, then copied, so the copies carry the
        /// same Index. Because this runs guarded, the ListChanged events from each Add are dropped,
        /// and RefreshIndex and the redraw are called here instead.
        /// </summary>
        private void ColourSetEditor_Load(object sender, EventArgs e)
        {
            Guard(() =>
            {
                WriteLine("Load [{0}]", list.Name);
                this.textBoxName.Text = list.Name;
                var index = 0;
                foreach (var colour in list)
                {
                    index++;
                    colour.Index = index;
                    this.colourListBindingSource.Add(new Colour(colour));
                }
                WriteLine("Loaded [{0}]", list.Name);
                RefreshIndex();

                SetCurrent();

                UpdateIconAndName();
                changed = false;
            });
        }

        /// <summary>
        /// Answering OK runs the save path, which closes the form, or, with a blank name, shows its
        /// error and leaves the form open with the edits.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // With no edits the form closes at once. The default button is Cancel, so pressing
            // Enter at the prompt discards the edits and closes.
            if (changed)
            {
                var dr = MessageBox.Show(
                    this,
                    "Colour set changed and not saved.\nSave changes?",
                    "Save Changes",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.OK)
                {
                    this.buttonSave_Click(sender, e);
                    return;
                }
            }
            this.Close();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The save path runs only when there are edits; otherwise it just closes the form,
            // leaving Altered unchanged.
            if (changed)
            {
                if (string.IsNullOrWhiteSpace(this.textBoxName.Text))
                {
                    MessageBox.Show(
                        this,
                        string.Format("name '{0}' invalid.", this.textBoxName.Text),
                        "Save",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }

                list.Name = this.textBoxName.Text;
                // The list is emptied and refilled in binding-source order, so after saving it
                // holds the editor's Colour objects themselves and Store sees the edited order,
                // additions and deletions.
                list.Clear();
                foreach (Colour colour in colourListBindingSource)
                    list.Add(colour);
                list.Store();
                changed = false;
                Altered = true;
            }

            this.Close();
        }

        /// <summary>
        /// The dialog opens on the current colour. The choice is written to the selected entry
        /// directly rather than through Value, and the redraw is called explicitly because this
        /// runs guarded.
        /// </summary>
        private void pictureBoxIcon_Click(object sender, EventArgs e)
        {
            Guard(() =>
            {
                WriteLine("pictureBoxIcon_Click");
                this.colorDialogIcon.Color = Value;
                if (colorDialogIcon.ShowDialog() == DialogResult.OK)
                {
                    Colour c = this.colourListBindingSource.Current as Colour;
                    if (c == null)
                        return;
                    c.Clr = this.colorDialogIcon.Color;
                    UpdateIconAndName();
                    changed = true;
                }
            });
        }

        /// <summary>
        /// Wired to SelectedIndexChanged. UpdateName changes the selection from inside guarded
        /// code, and those changes are dropped here, so only a pick made by the user reaches
        /// NameChanged.
        /// </summary>
        private void comboBoxName_SelectedValueChanged(object sender, EventArgs e)
        {
            Guard(() =>
            {
                WriteLine("comboBoxName_SelectedValueChanged");
                NameChanged();
                changed = true;
            });
        }

        private void NameChanged()
        {
            // This runs inside a guarded handler, so the Value setter does not redraw. That is why
            // the next calls are made explicitly; the R-G-B boxes must follow too, as switching to
            // R-G-B applies them to the colour.
            Value = Color.FromName((string)comboBoxName.SelectedItem);

            UpdateIconAndName();
            UpdateRGB();
        }

        /// <summary>
        /// Both radio buttons share this handler, and a switch fires it twice, once for the button
        /// being cleared and once for the one being set. The Checked test lets only the newly set
        /// button act.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            Guard(() =>
            {
                var rb = sender as RadioButton;
                if (rb == null)
                    return;
                if (!rb.Checked)
                    return;

                WriteLine("radioButton_CheckedChanged {0}", rb.AccessibleName);

                // Switching to R-G-B applies all three boxes to the colour, so their current
                // numbers become the entry's colour.
                if (radioButtonRGB.Checked)
                {
                    comboBoxName.Enabled = false;
                    numericUpDownRed.Enabled = true;
                    numericUpDownGreen.Enabled = true;
                    numericUpDownBlue.Enabled = true;
                    RGB_Validated(numericUpDownRed, e);
                    RGB_Validated(numericUpDownGreen, e);
                    RGB_Validated(numericUpDownBlue, e);

                    this.UpdateIconAndName();
                }
                else
                {
                    numericUpDownRed.Enabled = false;
                    numericUpDownGreen.Enabled = false;
                    numericUpDownBlue.Enabled = false;

                    // The combo's selected name is applied only when the colour is not already
                    // that named colour. NameChanged then sets it again and redraws.
                    var name = (string)this.comboBoxName.SelectedItem;
                    if (!Value.IsNamedColor || Value.Name != name)
                        Value = Color.FromName(name);

                    this.comboBoxName.Enabled = true;

                    NameChanged();
                }

                changed = true;
            });
        }

        /// <summary>
        /// The guard also drops the ValueChanged events that UpdateRGB causes when it writes the
        /// boxes, which keeps the box and the colour from feeding each other in a loop.
        /// </summary>
        private void numericUpDownRGB_ValueChanged(object sender, EventArgs e)
        {
            Guard(() =>
            {
                WriteLine("numericUpDownRGB_ValueChanged");
                RGB_Validated(sender, e);
                changed = true;
            });
        }

        private void RGB_Validated(object sender, EventArgs e)
        {
            var numericUpDown = sender as NumericUpDown;
            if(numericUpDown == null)
                return;

            // Value, not the box text, which still shows the old number while ValueChanged runs.
            // The spin boxes allow 0 to 255, which is the range Color.FromArgb accepts.
            var value = (int)numericUpDown.Value;

            // These cases match the AccessibleName values set on the three spin boxes. Alpha is
            // kept, and a component is replaced only when it differs. For example, with ARGB
            // 255,10,20,30 and the Red box at 200, Value becomes 255,200,20,30, which is no longer
            // a named colour.
            switch (numericUpDown.AccessibleName)
            {
                case "Red":
                    if (Value.R != value)
                        Value = Color.FromArgb(Value.A, value, Value.G, Value.B);
                    break;
                case "Green":
                    if (Value.G != value)
                        Value = Color.FromArgb(Value.A, Value.R, value, Value.B);
                    break;
                case "Blue":
                    if (Value.B != value)
                        Value = Color.FromArgb(Value.A, Value.R, Value.G, value);
                    break;
            }

            UpdateIconAndName();
        }

        /// <summary>
        /// Fills the large swatch with Value, disposing the previous bitmap. A named colour gets
        /// its exact name selected in the combo. For any other colour, a small overlay shows the
        /// nearest named colour unless Nearest reports a match. The preview is redrawn last in
        /// every case.
        /// </summary>
        private void UpdateIconAndName()
        {
            Bitmap bmp = new Bitmap(pictureBoxIcon.Width, pictureBoxIcon.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            using (SolidBrush brush = new SolidBrush(Value))
                g.FillRectangle(brush, new Rectangle(0, 0, pictureBoxIcon.Width, pictureBoxIcon.Height));
            this.pictureBoxIcon.Image?.Dispose();
            this.pictureBoxIcon.Image = bmp;

            if (Value.IsNamedColor)
            {
                this.pictureBoxNamed.Visible = false;
                UpdateName(true);
            }
            else
            {
                var named = UpdateName(false);
                if (named)
                    this.pictureBoxNamed.Visible = false;
                else
                {
                    // The overlay takes the top-right quarter of the swatch. With the 57 by 58
                    // icon at 308,12, it lands at 336,12 with a size of 28 by 29, because of
                    // integer division.
                    pictureBoxNamed.Left = pictureBoxIcon.Left + pictureBoxIcon.Width/2;
                    pictureBoxNamed.Top = pictureBoxIcon.Top;
                    pictureBoxNamed.Width = pictureBoxIcon.Width/2;
                    pictureBoxNamed.Height = pictureBoxIcon.Height/2;

                    this.pictureBoxNamed.Visible = true;
                    var bmpn = new Bitmap(pictureBoxNamed.Width, pictureBoxNamed.Height);
                    var rn = new Rectangle(0, 0, pictureBoxNamed.Width, pictureBoxNamed.Height);
                    using (var gn = Graphics.FromImage(bmpn))
                    using (var brush = new SolidBrush(Colour.color_list[(string)this.comboBoxName.SelectedItem]))
                    {
                        gn.FillRectangle(brush, rn);
                        gn.DrawRectangle(Pens.DarkGray, rn);
                    }
                    this.pictureBoxNamed.Image?.Dispose();
                    this.pictureBoxNamed.Image = bmpn;
                }
            }

            UpdateImage();
        }

        /// <summary>
        /// Builds the preview from the binding source, so unsaved edits show at once. If Calculate
        /// or MakePicture returns false, the previous image stays. The finally block restores the
        /// cursor on those early returns too.
        /// </summary>
        private void UpdateImage()
        {
            Cursor cursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                var constructor = new HexMandalaConstructor(seed, textBoxName.Text, colourListBindingSource);
                constructor.Grid = true;
                constructor.Offset = 0;

                if (!constructor.Calculate())
                    return;

                int width = pictureBoxDrawing.Width;
                int height = pictureBoxDrawing.Height;

                // The first argument comes from the Height box, whose minimum is 2 and whose
                // default is 10. The drawing size follows the picture box, which is why a resize
                // redraws.
                if (!constructor.MakePicture((int)numericUpDownHeight.Value, width, height))
                    return;

                pictureBoxDrawing.Image = constructor.Mandala;

                this.pictureBoxDrawing.Refresh();
            }
            finally
            {
                Cursor.Current = cursor;
            }
        }

        /// <summary>
        /// Nearest is called with 0 when match is true and 0x30000 otherwise. The combo selection
        /// changes only when its name differs. FindString matches by prefix and yields -1 when no
        /// item fits, which clears the selection. Returns Nearest's out flag.
        /// </summary>
        private bool UpdateName(bool match = false)
        {
            var value = Value;
            bool same;
            string n = match ?
                       Colour.Nearest(value, out same, 0) :
                       Colour.Nearest(value, out same, 0x30000);
            if ((string)this.comboBoxName.SelectedItem != n)
                this.comboBoxName.SelectedIndex = this.comboBoxName.FindString(n);
            return same;
        }

        /// <summary>
        /// All three values are bytes, so they always fall inside the boxes' 0 to 255 range. Called
        /// from guarded code, the ValueChanged events these writes raise are dropped.
        /// </summary>
        private void UpdateRGB()
        {
            // Value, not the box text: under Mono a text written here is not always parsed back
            // into the Value that RGB_Validated reads.
            this.numericUpDownRed.Value = Value.R;
            this.numericUpDownGreen.Value = Value.G;
            this.numericUpDownBlue.Value = Value.B;
        }

        void Clean()
        {
            this.textBoxLog.Text = string.Empty;
        }

        /// <summary>
        /// Each message goes both to Trace and to the log box, which starts hidden. A double-click
        /// on the log box empties it.
        /// </summary>
        void WriteLine(string format, params object[] args)
        {
            var message = string.Format(format, args);

            Trace.WriteLine(message);
            
            this.textBoxLog.Text += message;
            this.textBoxLog.Text += Environment.NewLine;
        }

        /// <summary>
        /// Disposes the designer container, and with it the binding source and navigator registered
        /// in it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Beyond layout, this sets up the bindings the code relies on: the three spin boxes and
        /// list labels bind to Red, Green and Blue, and labelNameValue binds to Clr with a
        /// TextChanged handler. The combo's SelectedIndexChanged goes to
        /// comboBoxName_SelectedValueChanged, and the RGB radio button starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColourSetEditor));
            this.colourListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelSectionName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.panelColours = new System.Windows.Forms.Panel();
            this.pictureBoxDrawing = new System.Windows.Forms.PictureBox();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.numericUpDownBlue = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownGreen = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRed = new System.Windows.Forms.NumericUpDown();
            this.pictureBoxNamed = new System.Windows.Forms.PictureBox();
            this.comboBoxName = new System.Windows.Forms.ComboBox();
            this.radioButtonRGB = new System.Windows.Forms.RadioButton();
            this.radioButtonNamed = new System.Windows.Forms.RadioButton();
            this.labelNumber = new System.Windows.Forms.Label();
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.colourListBindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.colourListBindingNavigatorSaveItem = new System.Windows.Forms.ToolStripButton();
            this.dataRepeaterColours = new Microsoft.VisualBasic.PowerPacks.DataRepeater();
            this.labelBlueList = new System.Windows.Forms.Label();
            this.labelGreenList = new System.Windows.Forms.Label();
            this.pictureBoxNamedList = new System.Windows.Forms.PictureBox();
            this.pictureBoxList = new System.Windows.Forms.PictureBox();
            this.labelRedList = new System.Windows.Forms.Label();
            this.labelNameValue = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.colorDialogIcon = new System.Windows.Forms.ColorDialog();
            this.numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
            System.Windows.Forms.Label labelIndex;
            System.Windows.Forms.Label labelName;
            System.Windows.Forms.Label labelRGB;
            System.Windows.Forms.Label labelIndexValue;
            labelIndex = new System.Windows.Forms.Label();
            labelName = new System.Windows.Forms.Label();
            labelRGB = new System.Windows.Forms.Label();
            labelIndexValue = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.colourListBindingSource)).BeginInit();
            this.panelColours.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDrawing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNamed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colourListBindingNavigator)).BeginInit();
            this.colourListBindingNavigator.SuspendLayout();
            this.dataRepeaterColours.ItemTemplate.SuspendLayout();
            this.dataRepeaterColours.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNamedList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // labelIndex
            // 
            labelIndex.AutoSize = true;
            labelIndex.Location = new System.Drawing.Point(6, 8);
            labelIndex.Name = "labelIndex";
            labelIndex.Size = new System.Drawing.Size(52, 20);
            labelIndex.TabIndex = 2;
            labelIndex.Text = "Index:";
            // 
            // labelName
            // 
            labelName.AutoSize = true;
            labelName.Location = new System.Drawing.Point(6, 28);
            labelName.Name = "labelName";
            labelName.Size = new System.Drawing.Size(55, 20);
            labelName.TabIndex = 4;
            labelName.Text = "Name:";
            // 
            // labelRGB
            // 
            labelRGB.AutoSize = true;
            labelRGB.Location = new System.Drawing.Point(6, 48);
            labelRGB.Name = "labelRGB";
            labelRGB.Size = new System.Drawing.Size(55, 20);
            labelRGB.TabIndex = 6;
            labelRGB.Text = "R-G-B";
            // 
            // labelIndexValue
            // 
            labelIndexValue.AutoSize = true;
            labelIndexValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.colourListBindingSource, "Index", true));
            labelIndexValue.Location = new System.Drawing.Point(67, 8);
            labelIndexValue.Name = "labelIndexValue";
            labelIndexValue.Size = new System.Drawing.Size(14, 20);
            labelIndexValue.TabIndex = 8;
            labelIndexValue.Text = "-";
            // 
            // colourListBindingSource
            // 
            this.colourListBindingSource.DataSource = typeof(Colour);
            this.colourListBindingSource.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.colourListBindingSource_AddingNew);
            this.colourListBindingSource.DataSourceChanged += new System.EventHandler(this.colourListBindingSource_DataSourceChanged);
            this.colourListBindingSource.DataMemberChanged += new System.EventHandler(this.colourListBindingSource_DataMemberChanged);
            this.colourListBindingSource.CurrentChanged += new System.EventHandler(this.colourListBindingSource_CurrentChanged);
            this.colourListBindingSource.CurrentItemChanged += new System.EventHandler(this.colourListBindingSource_CurrentItemChanged);
            this.colourListBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.colourListBindingSource_ListChanged);
            this.colourListBindingSource.PositionChanged += new System.EventHandler(this.colourListBindingSource_PositionChanged);
            // 
            // labelSectionName
            // 
            this.labelSectionName.AutoSize = true;
            this.labelSectionName.Location = new System.Drawing.Point(12, 15);
            this.labelSectionName.Name = "labelSectionName";
            this.labelSectionName.Size = new System.Drawing.Size(51, 20);
            this.labelSectionName.TabIndex = 0;
            this.labelSectionName.Text = "Name";
            // 
            // textBoxName
            // 
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxName.Location = new System.Drawing.Point(82, 12);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(598, 26);
            this.textBoxName.TabIndex = 1;
            this.textBoxName.Text = "White";
            // 
            // panelColours
            // 
            this.panelColours.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelColours.Controls.Add(this.pictureBoxDrawing);
            this.panelColours.Controls.Add(this.textBoxLog);
            this.panelColours.Controls.Add(this.numericUpDownBlue);
            this.panelColours.Controls.Add(this.numericUpDownGreen);
            this.panelColours.Controls.Add(this.numericUpDownRed);
            this.panelColours.Controls.Add(this.pictureBoxNamed);
            this.panelColours.Controls.Add(this.comboBoxName);
            this.panelColours.Controls.Add(this.radioButtonRGB);
            this.panelColours.Controls.Add(this.radioButtonNamed);
            this.panelColours.Controls.Add(this.labelNumber);
            this.panelColours.Controls.Add(this.pictureBoxIcon);
            this.panelColours.Controls.Add(this.colourListBindingNavigator);
            this.panelColours.Controls.Add(this.dataRepeaterColours);
            this.panelColours.Location = new System.Drawing.Point(12, 44);
            this.panelColours.Name = "panelColours";
            this.panelColours.Size = new System.Drawing.Size(754, 581);
            this.panelColours.TabIndex = 2;
            // 
            // pictureBoxDrawing
            // 
            this.pictureBoxDrawing.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxDrawing.Location = new System.Drawing.Point(308, 87);
            this.pictureBoxDrawing.Name = "pictureBoxDrawing";
            this.pictureBoxDrawing.Size = new System.Drawing.Size(446, 460);
            this.pictureBoxDrawing.TabIndex = 26;
            this.pictureBoxDrawing.TabStop = false;
            // 
            // textBoxLog
            // 
            this.textBoxLog.AcceptsReturn = true;
            this.textBoxLog.AcceptsTab = true;
            this.textBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLog.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxLog.Location = new System.Drawing.Point(308, 87);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLog.Size = new System.Drawing.Size(442, 460);
            this.textBoxLog.TabIndex = 25;
            this.textBoxLog.Visible = false;
            this.textBoxLog.WordWrap = false;
            this.textBoxLog.DoubleClick += new System.EventHandler(this.textBoxLog_DoubleClick);
            // 
            // numericUpDownBlue
            // 
            this.numericUpDownBlue.AccessibleName = "Blue";
            this.numericUpDownBlue.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.colourListBindingSource, "Blue", true));
            this.numericUpDownBlue.Location = new System.Drawing.Point(674, 47);
            this.numericUpDownBlue.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownBlue.Name = "numericUpDownBlue";
            this.numericUpDownBlue.Size = new System.Drawing.Size(76, 26);
            this.numericUpDownBlue.TabIndex = 24;
            this.numericUpDownBlue.ValueChanged += new System.EventHandler(this.numericUpDownRGB_ValueChanged);
            // 
            // numericUpDownGreen
            // 
            this.numericUpDownGreen.AccessibleName = "Green";
            this.numericUpDownGreen.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.colourListBindingSource, "Green", true));
            this.numericUpDownGreen.Location = new System.Drawing.Point(592, 47);
            this.numericUpDownGreen.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownGreen.Name = "numericUpDownGreen";
            this.numericUpDownGreen.Size = new System.Drawing.Size(76, 26);
            this.numericUpDownGreen.TabIndex = 23;
            this.numericUpDownGreen.ValueChanged += new System.EventHandler(this.numericUpDownRGB_ValueChanged);
            // 
            // numericUpDownRed
            // 
            this.numericUpDownRed.AccessibleName = "Red";
            this.numericUpDownRed.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.colourListBindingSource, "Red", true));
            this.numericUpDownRed.Location = new System.Drawing.Point(510, 47);
            this.numericUpDownRed.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownRed.Name = "numericUpDownRed";
            this.numericUpDownRed.Size = new System.Drawing.Size(76, 26);
            this.numericUpDownRed.TabIndex = 22;
            this.numericUpDownRed.ValueChanged += new System.EventHandler(this.numericUpDownRGB_ValueChanged);
            // 
            // pictureBoxNamed
            // 
            this.pictureBoxNamed.Location = new System.Drawing.Point(336, 12);
            this.pictureBoxNamed.Name = "pictureBoxNamed";
            this.pictureBoxNamed.Size = new System.Drawing.Size(29, 29);
            this.pictureBoxNamed.TabIndex = 21;
            this.pictureBoxNamed.TabStop = false;
            // 
            // comboBoxName
            // 
            this.comboBoxName.FormattingEnabled = true;
            this.comboBoxName.Location = new System.Drawing.Point(509, 11);
            this.comboBoxName.Name = "comboBoxName";
            this.comboBoxName.Size = new System.Drawing.Size(243, 28);
            this.comboBoxName.TabIndex = 18;
            this.comboBoxName.SelectedIndexChanged += new System.EventHandler(this.comboBoxName_SelectedValueChanged);
            // 
            // radioButtonRGB
            // 
            this.radioButtonRGB.AccessibleName = "RGB";
            this.radioButtonRGB.AutoSize = true;
            this.radioButtonRGB.Checked = true;
            this.radioButtonRGB.Location = new System.Drawing.Point(418, 47);
            this.radioButtonRGB.Name = "radioButtonRGB";
            this.radioButtonRGB.Size = new System.Drawing.Size(80, 24);
            this.radioButtonRGB.TabIndex = 17;
            this.radioButtonRGB.TabStop = true;
            this.radioButtonRGB.Text = "R-G-B";
            this.radioButtonRGB.UseVisualStyleBackColor = true;
            this.radioButtonRGB.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonNamed
            // 
            this.radioButtonNamed.AccessibleName = "Named";
            this.radioButtonNamed.AutoSize = true;
            this.radioButtonNamed.Location = new System.Drawing.Point(418, 15);
            this.radioButtonNamed.Name = "radioButtonNamed";
            this.radioButtonNamed.Size = new System.Drawing.Size(85, 24);
            this.radioButtonNamed.TabIndex = 16;
            this.radioButtonNamed.Text = "Named";
            this.radioButtonNamed.UseVisualStyleBackColor = true;
            this.radioButtonNamed.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // labelNumber
            // 
            this.labelNumber.AutoSize = true;
            this.labelNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.colourListBindingSource, "Index", true));
            this.labelNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNumber.Location = new System.Drawing.Point(371, 24);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new System.Drawing.Size(24, 32);
            this.labelNumber.TabIndex = 14;
            this.labelNumber.Text = "-";
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.Location = new System.Drawing.Point(308, 12);
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.Size = new System.Drawing.Size(57, 58);
            this.pictureBoxIcon.TabIndex = 13;
            this.pictureBoxIcon.TabStop = false;
            this.pictureBoxIcon.Click += new System.EventHandler(this.pictureBoxIcon_Click);
            // 
            // colourListBindingNavigator
            // 
            this.colourListBindingNavigator.AddNewItem = this.bindingNavigatorAddNewItem;
            this.colourListBindingNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.colourListBindingNavigator.BindingSource = this.colourListBindingSource;
            this.colourListBindingNavigator.CountItem = this.bindingNavigatorCountItem;
            this.colourListBindingNavigator.DeleteItem = this.bindingNavigatorDeleteItem;
            this.colourListBindingNavigator.Dock = System.Windows.Forms.DockStyle.None;
            this.colourListBindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.bindingNavigatorAddNewItem,
            this.bindingNavigatorDeleteItem,
            this.colourListBindingNavigatorSaveItem});
            this.colourListBindingNavigator.Location = new System.Drawing.Point(0, 550);
            this.colourListBindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.colourListBindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.colourListBindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.colourListBindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.colourListBindingNavigator.Name = "colourListBindingNavigator";
            this.colourListBindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            this.colourListBindingNavigator.Size = new System.Drawing.Size(297, 31);
            this.colourListBindingNavigator.TabIndex = 5;
            this.colourListBindingNavigator.Text = "bindingNavigatorColourList";
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new System.Drawing.Size(23, 28);
            this.bindingNavigatorAddNewItem.Text = "Add new";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(54, 28);
            this.bindingNavigatorCountItem.Text = "of {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Total number of items";
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 28);
            this.bindingNavigatorDeleteItem.Text = "Delete";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 28);
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 28);
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 31);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 31);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Current position";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 28);
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 28);
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // colourListBindingNavigatorSaveItem
            // 
            this.colourListBindingNavigatorSaveItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.colourListBindingNavigatorSaveItem.Enabled = false;
            this.colourListBindingNavigatorSaveItem.Image = ((System.Drawing.Image)(resources.GetObject("colourListBindingNavigatorSaveItem.Image")));
            this.colourListBindingNavigatorSaveItem.Name = "colourListBindingNavigatorSaveItem";
            this.colourListBindingNavigatorSaveItem.Size = new System.Drawing.Size(23, 28);
            this.colourListBindingNavigatorSaveItem.Text = "Save Data";
            // 
            // dataRepeaterColours
            // 
            this.dataRepeaterColours.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataRepeaterColours.DataSource = this.colourListBindingSource;
            // 
            // dataRepeaterColours.ItemTemplate
            // 
            this.dataRepeaterColours.ItemTemplate.Controls.Add(this.labelBlueList);
            this.dataRepeaterColours.ItemTemplate.Controls.Add(this.labelGreenList);
            this.dataRepeaterColours.ItemTemplate.Controls.Add(this.pictureBoxNamedList);
            this.dataRepeaterColours.ItemTemplate.Controls.Add(this.pictureBoxList);
            this.dataRepeaterColours.ItemTemplate.Controls.Add(labelIndexValue);
            this.dataRepeaterColours.ItemTemplate.Controls.Add(labelRGB);
            this.dataRepeaterColours.ItemTemplate.Controls.Add(this.labelRedList);
            this.dataRepeaterColours.ItemTemplate.Controls.Add(labelName);
            this.dataRepeaterColours.ItemTemplate.Controls.Add(this.labelNameValue);
            this.dataRepeaterColours.ItemTemplate.Controls.Add(labelIndex);
            this.dataRepeaterColours.ItemTemplate.Size = new System.Drawing.Size(289, 77);
            this.dataRepeaterColours.Location = new System.Drawing.Point(0, 0);
            this.dataRepeaterColours.Name = "dataRepeaterColours";
            this.dataRepeaterColours.Size = new System.Drawing.Size(297, 547);
            this.dataRepeaterColours.TabIndex = 0;
            this.dataRepeaterColours.Text = "dataRepeaterColours";
            // 
            // labelBlueList
            // 
            this.labelBlueList.AccessibleName = "";
            this.labelBlueList.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.colourListBindingSource, "Blue", true));
            this.labelBlueList.Location = new System.Drawing.Point(139, 48);
            this.labelBlueList.Name = "labelBlueList";
            this.labelBlueList.Size = new System.Drawing.Size(36, 23);
            this.labelBlueList.TabIndex = 25;
            this.labelBlueList.Text = "B";
            // 
            // labelGreenList
            // 
            this.labelGreenList.AccessibleName = "";
            this.labelGreenList.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.colourListBindingSource, "Green", true));
            this.labelGreenList.Location = new System.Drawing.Point(103, 48);
            this.labelGreenList.Name = "labelGreenList";
            this.labelGreenList.Size = new System.Drawing.Size(36, 23);
            this.labelGreenList.TabIndex = 24;
            this.labelGreenList.Text = "G";
            // 
            // pictureBoxNamedList
            // 
            this.pictureBoxNamedList.Location = new System.Drawing.Point(203, 8);
            this.pictureBoxNamedList.Name = "pictureBoxNamedList";
            this.pictureBoxNamedList.Size = new System.Drawing.Size(29, 29);
            this.pictureBoxNamedList.TabIndex = 23;
            this.pictureBoxNamedList.TabStop = false;
            this.pictureBoxNamedList.Visible = false;
            // 
            // pictureBoxList
            // 
            this.pictureBoxList.Location = new System.Drawing.Point(175, 8);
            this.pictureBoxList.Name = "pictureBoxList";
            this.pictureBoxList.Size = new System.Drawing.Size(57, 58);
            this.pictureBoxList.TabIndex = 22;
            this.pictureBoxList.TabStop = false;
            // 
            // labelRedList
            // 
            this.labelRedList.AccessibleName = "";
            this.labelRedList.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.colourListBindingSource, "Red", true));
            this.labelRedList.Location = new System.Drawing.Point(67, 48);
            this.labelRedList.Name = "labelRedList";
            this.labelRedList.Size = new System.Drawing.Size(36, 23);
            this.labelRedList.TabIndex = 7;
            this.labelRedList.Text = "R";
            // 
            // labelNameValue
            // 
            this.labelNameValue.AccessibleName = "";
            this.labelNameValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.colourListBindingSource, "Clr", true));
            this.labelNameValue.Location = new System.Drawing.Point(67, 28);
            this.labelNameValue.Name = "labelNameValue";
            this.labelNameValue.Size = new System.Drawing.Size(100, 23);
            this.labelNameValue.TabIndex = 5;
            this.labelNameValue.Text = "name";
            this.labelNameValue.TextChanged += new System.EventHandler(this.labelList_TextChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(610, 635);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(691, 635);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 4;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // colorDialogIcon
            // 
            this.colorDialogIcon.AnyColor = true;
            this.colorDialogIcon.FullOpen = true;
            // 
            // numericUpDownHeight
            // 
            this.numericUpDownHeight.AccessibleName = "Height";
            this.numericUpDownHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownHeight.Location = new System.Drawing.Point(686, 13);
            this.numericUpDownHeight.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownHeight.Name = "numericUpDownHeight";
            this.numericUpDownHeight.Size = new System.Drawing.Size(76, 26);
            this.numericUpDownHeight.TabIndex = 25;
            this.numericUpDownHeight.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownHeight.ValueChanged += new System.EventHandler(this.numericUpDownHeight_ValueChanged);
            // 
            // ColourSetEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(778, 670);
            this.Controls.Add(this.numericUpDownHeight);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.panelColours);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelSectionName);
            this.Name = "ColourSetEditor";
            this.Text = "ColourSetEditor";
            this.Load += new System.EventHandler(this.ColourSetEditor_Load);
            this.Resize += new System.EventHandler(this.ColourSetEditor_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.colourListBindingSource)).EndInit();
            this.panelColours.ResumeLayout(false);
            this.panelColours.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDrawing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNamed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colourListBindingNavigator)).EndInit();
            this.colourListBindingNavigator.ResumeLayout(false);
            this.colourListBindingNavigator.PerformLayout();
            this.dataRepeaterColours.ItemTemplate.ResumeLayout(false);
            this.dataRepeaterColours.ItemTemplate.PerformLayout();
            this.dataRepeaterColours.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNamedList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Runs for each repeater row whose colour label changes. It finds the sibling labels and
        /// the swatch by control name, so the designer names must stay as they are. Blank or
        /// unparsable numbers count as 0; for example, the texts "12", "" and "x" draw the colour
        /// 12,0,0.
        /// </summary>
        private void labelList_TextChanged(object sender, EventArgs e)
        {
            var label = sender as Control;
            if (label == null)
                return;

            var pb = label.Parent.Controls["pictureBoxList"] as PictureBox;
            if (pb == null)
                return;

            string text;
            int red = 0, green = 0, blue = 0;
            text = label.Parent.Controls["labelRedList"].Text;
            int.TryParse(string.IsNullOrWhiteSpace(text)? "0" : text, out red);
            text = label.Parent.Controls["labelGreenList"].Text;
            int.TryParse(string.IsNullOrWhiteSpace(text)? "0" : text, out green);
            text = label.Parent.Controls["labelBlueList"].Text;
            int.TryParse(string.IsNullOrWhiteSpace(text)? "0" : text, out blue);

            var colour = Color.FromArgb(red, green, blue);

            Bitmap bmp = new Bitmap(pb.Width, pb.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            using (SolidBrush brush = new SolidBrush(colour))
                g.FillRectangle(brush, new Rectangle(0, 0, pb.Width, pb.Height));
            
            pb.Image?.Dispose();
            pb.Image = bmp;

            // The name label stays visible only when its text holds no semicolon, leaving the
            // swatch as the row's only cue otherwise.
            label.Visible = !label.Text.Contains(';');
        }

        /// <summary>
        /// Resizing is not guarded, so the preview redraws even while another guarded action runs.
        /// </summary>
        private void ColourSetEditor_Resize(object sender, EventArgs e)
        {
            UpdateImage();
        }

        /// <summary>
        /// Renumbers after every add, delete or move. For example, deleting entry 2 of 4 turns the
        /// old entries 3 and 4 into 2 and 3.
        /// </summary>
        private void colourListBindingSource_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            Guard(() =>
            {
                WriteLine("colourListBindingSource_ListChanged");
                RefreshIndex();
            });
        }

        /// <summary>
        /// A new entry defaults to white and is numbered one past the current count, so with 3
        /// entries it gets 4. The ListChanged renumbering that follows keeps the order right either
        /// way.
        /// </summary>
        private void colourListBindingSource_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
        {
            Guard(() =>
                {
                    WriteLine("colourListBindingSource_AddingNew");
                    if(e.NewObject == null)
                        e.NewObject = new Colour(Color.White);
                    var c = e.NewObject as Colour;
                    if (c == null)
                        return;
                    c.Index = this.colourListBindingSource.Count + 1;
                });
        }

        /// <summary>
        /// Assigns 1 to n in binding-source order, and writes only the entries whose Index differs.
        /// </summary>
        private void RefreshIndex()
        {
            var index = 0;
            foreach (Colour colour in colourListBindingSource)
            {
                index++;
                if(colour.Index != index)
                    colour.Index = index;
            }
        }

        /// <summary>
        /// This handler does not refresh current; the CurrentItemChanged and PositionChanged
        /// handlers do that.
        /// </summary>
        private void colourListBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            Guard(() =>
            {
                WriteLine("colourListBindingSource_CurrentChanged");
                UpdateIconAndName();
            });
        }

        private void colourListBindingSource_CurrentItemChanged(object sender, EventArgs e)
        {
            Guard(() =>
            {
                WriteLine("colourListBindingSource_CurrentItemChanged");
                // Raised before PositionChanged, so Current is read here to follow the new entry.
                SetCurrent();
                // Keeps the radio buttons in line with the entry. Setting Checked here fires
                // CheckedChanged, which the guard swallows, so the icon is redrawn directly when
                // no switch is needed, and the boxes are enabled to match the buttons below.
                if(Value.IsNamedColor)
                {
                    if(radioButtonNamed.Checked)
                        UpdateIconAndName();
                    else
                        radioButtonNamed.Checked = true;
                }
                else
                {
                    if(radioButtonRGB.Checked)
                        UpdateIconAndName();
                    radioButtonRGB.Checked = true;
                }
                // Any CurrentItemChanged that is not dropped by the guard sets changed, so a later
                // Cancel asks whether to save.
                comboBoxName.Enabled = radioButtonNamed.Checked;
                numericUpDownRed.Enabled = radioButtonRGB.Checked;
                numericUpDownGreen.Enabled = radioButtonRGB.Checked;
                numericUpDownBlue.Enabled = radioButtonRGB.Checked;
                changed = true;
            });
        }

        private void colourListBindingSource_DataMemberChanged(object sender, EventArgs e)
        {
            Guard(() =>
            {
                WriteLine("colourListBindingSource_DataMemberChanged");
                UpdateIconAndName();
                changed = true;
            });
        }

        /// <summary>
        /// The field current is refreshed here because a new data source leaves the old entry
        /// stale.
        /// </summary>
        private void colourListBindingSource_DataSourceChanged(object sender, EventArgs e)
        {
            Guard(() =>
            {
                WriteLine("colourListBindingSource_DataSourceChanged");
                SetCurrent();
                UpdateIconAndName();
                changed = true;
            });
        }

        /// <summary>
        /// Follows navigation without marking the set changed.
        /// </summary>
        private void colourListBindingSource_PositionChanged(object sender, EventArgs e)
        {
            Guard(() =>
            {
                WriteLine("colourListBindingSource_PositionChanged");
                SetCurrent();
                UpdateIconAndName();
            });
        }

        private void textBoxLog_DoubleClick(object sender, EventArgs e)
        {
            Clean();
        }

        /// <summary>
        /// Redraws the preview with the new Height value. The designer's initial value of 10 is set
        /// during construction, where the guard drops this handler.
        /// </summary>
        private void numericUpDownHeight_ValueChanged(object sender, EventArgs e)
        {
            Guard(() =>
            {
                UpdateImage();
            });
        }

        /// <summary>
        /// The designer container, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelSectionName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Panel panelColours;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSave;
        private Microsoft.VisualBasic.PowerPacks.DataRepeater dataRepeaterColours;
        private System.Windows.Forms.BindingSource colourListBindingSource;
        private System.Windows.Forms.Label labelNameValue;
        private System.Windows.Forms.BindingNavigator colourListBindingNavigator;
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.ToolStripButton colourListBindingNavigatorSaveItem;
        private System.Windows.Forms.NumericUpDown numericUpDownBlue;
        private System.Windows.Forms.NumericUpDown numericUpDownGreen;
        private System.Windows.Forms.NumericUpDown numericUpDownRed;
        private System.Windows.Forms.PictureBox pictureBoxNamed;
        private System.Windows.Forms.ComboBox comboBoxName;
        private System.Windows.Forms.RadioButton radioButtonRGB;
        private System.Windows.Forms.RadioButton radioButtonNamed;
        private System.Windows.Forms.Label labelNumber;
        private System.Windows.Forms.PictureBox pictureBoxIcon;
        private System.Windows.Forms.ColorDialog colorDialogIcon;
        private System.Windows.Forms.Label labelRedList;
        private System.Windows.Forms.PictureBox pictureBoxNamedList;
        private System.Windows.Forms.PictureBox pictureBoxList;
        private System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.Label labelBlueList;
        private System.Windows.Forms.Label labelGreenList;
        private System.Windows.Forms.PictureBox pictureBoxDrawing;
        private System.Windows.Forms.NumericUpDown numericUpDownHeight;
    }
}
