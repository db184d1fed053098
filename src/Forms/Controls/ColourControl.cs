/*
 * A row control that edits one colour, either by picking a named colour from a list or by typing
 * red, green and blue values, and shows it as a swatch beside an index label. Every UI event
 * handler follows one pattern: return at once if rqPending is set, otherwise set it, do the work,
 * and clear it in finally, so control changes made by the code itself do not re-enter the
 * handlers. Inside that guard the Value setter only stores the colour, so each handler calls
 * UpdateIconAndName and, where needed, UpdateRGB itself. Leaving a box or pressing Enter runs
 * RGB_Validating then RGB_Validated, while the mouse wheel and switching to R-G-B mode call
 * RGB_Validated directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorvaren.HexMandala.Data;

namespace Dorvaren.HexMandala.Forms.Controls {
    public partial class ColourControl : UserControl {

        /// <summary>
        /// Re-entrancy guard shared by the handlers and the Value setter; while true, handler
        /// bodies are skipped and Value only stores the colour without refreshing the UI.
        /// </summary>
        private Boolean rqPending; // True while processing a RQ => front-stage UI event

        public ColourControl() {
            this.Initialise(0, Color.White);
        }
        public ColourControl(Int32 index, Color c) {
            this.Initialise(index, c);
        }
        /// <summary>
        /// Sets the guard before InitializeComponent so events raised while the designer controls
        /// and the combo's DataSource are set up are ignored. The designer checks R-G-B, so the
        /// combo starts disabled and the three boxes enabled. FindString returns -1 when no item
        /// starts with c.Name, for example when c was built from components and its Name is its hex
        /// value, which leaves the combo without a selection until UpdateIconAndName picks the
        /// nearest name.
        /// </summary>
        private void Initialise(Int32 index, Color c) {
            this.rqPending = true;
            this.InitializeComponent();
            this.MouseWheel += new MouseEventHandler(MouseWheelHandler);
            this.Index = index;
            this.Value = c;
            this.comboBoxName.DataSource = Colour.color_names;
            this.comboBoxName.SelectedIndex = this.comboBoxName.FindString(c.Name);
            this.comboBoxName.Enabled = this.radioButtonNamed.Checked;
            this.textBoxRed.Text = c.R.ToString();
            this.textBoxGreen.Text = c.G.ToString();
            this.textBoxBlue.Text = c.B.ToString();
            this.textBoxRed.Enabled = this.radioButtonRGB.Checked;
            this.textBoxGreen.Enabled = this.radioButtonRGB.Checked;
            this.textBoxBlue.Enabled = this.radioButtonRGB.Checked;
            // Cleared after UpdateIconAndName so that its combo selection change is ignored by the
            // handler and the given colour is kept; the swatch itself is drawn regardless.
            this.UpdateIconAndName();
            this.rqPending = false;
        }

        // IsNamed property.

        public Boolean IsNamed {
            get { return this.radioButtonNamed.Checked; }
            // Checking one radio button unchecks the other and both CheckedChanged handlers run,
            // so this setter switches mode just as a click would.
            set { if (value) this.radioButtonNamed.Checked = true; else this.radioButtonRGB.Checked = true; }
        }

        // Index property.

        private Int32 _index;
        public Int32 Index {
            get { return this._index; }
            set {
                this._index = value;
                this.labelNumber.Text = value.ToString();
            }
        }

        // Value property.

        private Color _value;
        public Color Value {
            get { return this._value; }
            set {
                this._value = value;
                // Inside the guard the caller refreshes the swatch and boxes itself. From outside,
                // the setter takes the guard so the selection made by UpdateName does not re-enter
                // comboBoxName_SelectedValueChanged and overwrite the colour with the named one.
                if (this.rqPending) return; // Back-stage processing
                this.rqPending = true;
                try {
                    this.UpdateIconAndName();
                    this.UpdateRGB();
                }
                finally {
                    this.rqPending = false;
                }
            }
        }

        // Mouse wheel over a focused R-G-B field: step its value up or down.

        public void MouseWheelHandler(System.Object sender, MouseEventArgs e) {
            if (this.rqPending) return; // Back-stage processing
            this.rqPending = true;
            try {
                // Descends through nested containers to the innermost active control, if any; the
                // wheel acts only when that control is one of the three R-G-B boxes, matched by
                // AccessibleName.
                Control cnt = ColourControl.FindFocusedControl(this);
                switch (cnt?.AccessibleName) {
                    case "Red": this.MouseWheelHandlerRGB(this.textBoxRed, e); break;
                    case "Green": this.MouseWheelHandlerRGB(this.textBoxGreen, e); break;
                    case "Blue": this.MouseWheelHandlerRGB(this.textBoxBlue, e); break;
                }
            }
            finally {
                this.rqPending = false;
            }
        }
        /// <summary>
        /// Steps the box by one per wheel event, upward only for a positive Delta, and clamps to
        /// 0..255. Text 255 turned up gives 256, clamped back to 255, equal to the old value, so
        /// nothing changes; text 300 turned up gives 255, which differs and is committed. Text that
        /// is not an integer is left alone. Setting Text raises no validation, so RGB_Validated
        /// writes the channel into Value and the swatch is redrawn here.
        /// </summary>
        private void MouseWheelHandlerRGB(TextBox sender, MouseEventArgs e) {
            Int32 ix = 0;
            if (Int32.TryParse(sender.Text, out ix)) {
                Int32 val = ix + ((e.Delta > 0) ? 1 : (-1));
                if (val < 0) val = 0;
                if (val > 255) val = 255;
                if (val != ix) {
                    sender.Text = val.ToString();
                    this.RGB_Validated(sender, e);
                    this.UpdateIconAndName();
                }
            }
        }
        /// <summary>
        /// Follows ActiveControl down through nested containers starting from this control; returns
        /// the first active control that is not itself a container, or null when a container has no
        /// active control.
        /// </summary>
        private static Control FindFocusedControl(Control control) {
            var container = control as IContainerControl;
            while (container != null) {
                control = container.ActiveControl;
                container = control as IContainerControl;
            }
            return control;
        }

        private void pictureBoxIcon_Click(System.Object sender, EventArgs e) {
            if (this.rqPending) return; // Back-stage processing
            this.rqPending = true;
            try {
                // Seeds the dialog with the current colour; on OK the setter only stores the new
                // colour under the guard, so the swatch, nearest name and boxes are refreshed
                // explicitly.
                this.colorDialogIcon.Color = this.Value;
                if (this.colorDialogIcon.ShowDialog() == DialogResult.OK) {
                    this.Value = this.colorDialogIcon.Color;
                    this.UpdateIconAndName();
                    this.UpdateRGB();
                }
            }
            finally {
                this.rqPending = false;
            }
        }

        private void radioButtonNamed_CheckedChanged(System.Object sender, EventArgs e) {
            if (this.rqPending) return; // Back-stage processing
            this.rqPending = true;
            try {
                // Switching to Named applies the colour of the currently selected name at once;
                // leaving Named only disables the list and keeps Value.
                if (this.radioButtonNamed.Checked) {
                    this.comboBoxName.Enabled = true;
                    this.NameChanged();
                }
                else {
                    this.comboBoxName.Enabled = false;
                }
            }
            finally {
                this.rqPending = false;
            }
        }
        private void comboBoxName_SelectedValueChanged(System.Object sender, EventArgs e) {
            if (this.rqPending) return; // Back-stage processing
            this.rqPending = true;
            try {
                this.NameChanged();
            }
            finally {
                this.rqPending = false;
            }
        }
        /// <summary>
        /// Reads the selected name's colour from Colour.color_list, then redraws. In Named mode
        /// UpdateIconAndName hides the small swatch and leaves the selection as chosen, and
        /// UpdateRGB mirrors the named colour's channels into the disabled boxes, which the R-G-B
        /// handler later commits back.
        /// </summary>
        private void NameChanged() {
            this.Value = Colour.color_list[(String)this.comboBoxName.SelectedItem];
            this.UpdateIconAndName();
            this.UpdateRGB();
        }
        private void radioButtonRGB_CheckedChanged(System.Object sender, EventArgs e) {
            if (this.rqPending) return; // Back-stage processing
            this.rqPending = true;
            try {
                if (this.radioButtonRGB.Checked) {
                    this.textBoxRed.Enabled = true;
                    this.textBoxGreen.Enabled = true;
                    this.textBoxBlue.Enabled = true;
                    // Commits each box's text into Value one channel at a time, keeping alpha, so
                    // Value then matches what the boxes show.
                    this.RGB_Validated(this.textBoxRed, e);
                    this.RGB_Validated(this.textBoxGreen, e);
                    this.RGB_Validated(this.textBoxBlue, e);
                    this.UpdateIconAndName();
                }
                else {
                    this.textBoxRed.Enabled = false;
                    this.textBoxGreen.Enabled = false;
                    this.textBoxBlue.Enabled = false;
                }
            }
            finally {
                this.rqPending = false;
            }
        }

        private void textBoxRGB_KeyUp(System.Object sender, KeyEventArgs e) {
            if (this.rqPending) return; // Back-stage processing
            this.rqPending = true;
            try {
                this.RGB_KeyUp(sender, e);
            }
            finally {
                this.rqPending = false;
            }
        }
        private void RGB_KeyUp(System.Object sender, KeyEventArgs e) {
            TextBox tb = sender as TextBox;
            if (tb != null) {
                // Enter runs the same check and commit as leaving the box, so a value can be
                // applied without moving focus.
                if (e.KeyCode == Keys.Enter) {
                    CancelEventArgs cea = new CancelEventArgs(false);
                    this.RGB_Validating(sender, cea);
                    if (!cea.Cancel) {
                        this.RGB_Validated(sender, e);
                        this.UpdateIconAndName();
                    }
                }
            }
        }

        private void textBoxRGB_Validating(System.Object sender, CancelEventArgs e) {
            if (this.rqPending) return; // Back-stage processing
            this.rqPending = true;
            try {
                this.RGB_Validating(sender, e);
            }
            finally {
                this.rqPending = false;
            }
        }
        /// <summary>
        /// Disabled boxes pass unchecked and a sender that is not a TextBox cancels. Text is
        /// trimmed before parsing; a value that is not an integer or lies outside 0..255 shows an
        /// error and cancels, which keeps focus in the box. A value that parses but is written
        /// differently asks for confirmation: ' 007 ' trims to '007', parses to 7, and since '7'
        /// differs from '007' the user must accept the conversion. The box text is not rewritten
        /// here; RGB_Validated parses it again.
        /// </summary>
        private void RGB_Validating(System.Object sender, CancelEventArgs e) {
            TextBox tb = sender as TextBox;
            if (tb == null) // Unknown control..?
                e.Cancel = true;
            else {
                if (!tb.Enabled) return;
                String s = tb.Text.Trim();
                // Do not validate when no real change
                switch (tb.Name) {
                    case "Red": if (s == this.Value.R.ToString()) return; break;
                    case "Green": if (s == this.Value.G.ToString()) return; break;
                    case "Blue": if (s == this.Value.B.ToString()) return; break;
                }
                Int32 r;
                if (!Int32.TryParse(s, out r)) {
                    MessageBox.Show(this, String.Format("Invalid value: '{0}'.{1}Accept values from 0 to 255.", tb.Text, Environment.NewLine), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
                else if (r < 0 || 255 < r) {
                    MessageBox.Show(this, String.Format("Invalid value: {0}.{1}Accept values from 0 to 255.", r, Environment.NewLine), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
                else if (s != r.ToString()) {
                    if (MessageBox.Show(this, String.Format("Conversion: '{0}' to {1}.", tb.Text, r), "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK) {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs only after Validating was not cancelled; writes the channel into Value and redraws
        /// the swatch and name, but leaves the box text as typed.
        /// </summary>
        private void textBoxRGB_Validated(System.Object sender, EventArgs e) {
            if (this.rqPending) return; // Back-stage processing
            this.rqPending = true;
            try {
                this.RGB_Validated(sender, e);
                this.UpdateIconAndName();
            }
            finally {
                this.rqPending = false;
            }
        }
        /// <summary>
        /// Parses the box text as an integer and replaces just the channel picked by
        /// AccessibleName, keeping alpha and the other two; a box with another AccessibleName
        /// leaves Value unchanged.
        /// </summary>
        private void RGB_Validated(System.Object sender, EventArgs e) {
            TextBox tb = sender as TextBox;
            if (tb == null) return;
            Int32 r = Int32.Parse(tb.Text);
            switch (tb.AccessibleName) {
                case "Red": this.Value = Color.FromArgb(this.Value.A, r, this.Value.G, this.Value.B); break;
                case "Green": this.Value = Color.FromArgb(this.Value.A, this.Value.R, r, this.Value.B); break;
                case "Blue": this.Value = Color.FromArgb(this.Value.A, this.Value.R, this.Value.G, r); break;
            }
        }

        /// <summary>
        /// Redraws the main swatch from Value, disposing the previous image. In Named mode the
        /// small swatch is hidden. In R-G-B mode UpdateName selects the nearest named colour; when
        /// it is not an exact match, that colour is shown in a small bordered swatch over the
        /// top-right quarter of the main one. With the designer's 58 by 58 icon at (4, 4), the
        /// small swatch is 29 by 29 at (33, 4).
        /// </summary>
        private void UpdateIconAndName() {
            Bitmap ibm = new Bitmap(this.pictureBoxIcon.Width, this.pictureBoxIcon.Height);
            using (Graphics gr = Graphics.FromImage(ibm)) {
                using (SolidBrush br = new SolidBrush(this.Value))
                    gr.FillRectangle(br, new Rectangle(0, 0, this.pictureBoxIcon.Width, this.pictureBoxIcon.Height));
                this.pictureBoxIcon.Image?.Dispose();
                this.pictureBoxIcon.Image = ibm;
                if (this.radioButtonNamed.Checked) {
                    this.pictureBoxNamed.Visible = false;
                }
                else {
                    if (this.UpdateName()) {
                        this.pictureBoxNamed.Visible = false;
                    }
                    else {
                        this.pictureBoxNamed.Left = this.pictureBoxIcon.Left + this.pictureBoxIcon.Width / 2;
                        this.pictureBoxNamed.Top = this.pictureBoxIcon.Top;
                        this.pictureBoxNamed.Width = this.pictureBoxIcon.Width / 2;
                        this.pictureBoxNamed.Height = this.pictureBoxIcon.Height / 2;
                        this.pictureBoxNamed.Visible = true;
                        Bitmap ibm2 = new Bitmap(this.pictureBoxNamed.Width, this.pictureBoxNamed.Height);
                        using (Graphics gr2 = Graphics.FromImage(ibm2))
                        using (SolidBrush br2 = new SolidBrush(Colour.color_list[(String)this.comboBoxName.SelectedItem])) {
                            Rectangle rc = new Rectangle(0, 0, this.pictureBoxNamed.Width, this.pictureBoxNamed.Height);
                            gr2.FillRectangle(br2, rc);
                            gr2.DrawRectangle(Pens.DarkGray, rc);
                        }
                        this.pictureBoxNamed.Image?.Dispose();
                        this.pictureBoxNamed.Image = ibm2;
                    }
                }
            }
        }
        /// <summary>
        /// Selects the name returned by Colour.Nearest only when it differs from the current
        /// selection, and returns the exact-match flag that decides whether the small swatch is
        /// shown. FindString selects the first item starting with that name. The selection change
        /// is ignored by comboBoxName_SelectedValueChanged because every caller holds the guard.
        /// </summary>
        private Boolean UpdateName() {
            Boolean matchExact;
            String matchName = Colour.Nearest(this.Value, out matchExact, 196608d);
            if ((String)this.comboBoxName.SelectedItem != matchName) this.comboBoxName.SelectedIndex = this.comboBoxName.FindString(matchName);
            return matchExact;
        }
        /// <summary>
        /// Writes Value's channels into the three boxes; setting Text raises no Validating, so
        /// nothing is re-checked, and alpha is not shown.
        /// </summary>
        private void UpdateRGB() {
            this.textBoxRed.Text = this.Value.R.ToString();
            this.textBoxGreen.Text = this.Value.G.ToString();
            this.textBoxBlue.Text = this.Value.B.ToString();
        }

    }
}
