/*
 * Builds a mandala picture with HexMandalaConstructor from the toolbar inputs (name, height,
 * colour count, colour set, offset, grid) and can save it as a bitmap. Every trigger (Enter in a
 * text box, the mouse wheel, colour set and grid changes, menu items, window resizing) goes
 * through Calculate, which does nothing until Main_Load sets initialised. Calculate normally draws
 * at the picture box's current size. Save calls it as Calculate(this, null) so a fixed-size image
 * is built into the image field instead; Save then writes that image and clears the field.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Dorvaren.HexMandala.Data;

namespace Dorvaren.HexMandala.Forms
{
	public partial class Main : Form
	{
		/// <summary>
		/// Stays false until Main_Load runs; setting SelectedIndex in the constructor fires
		/// SelectedIndexChanged, and this flag turns that early Calculate call into a no-op.
		/// </summary>
		bool initialised;
		/// <summary>
		/// Path of the last saved file, or null before the first save; it sets the Save dialog's
		/// starting folder and name.
		/// </summary>
		string filename;
		/// <summary>
		/// Name of the mandala currently shown, used to rename the default save file when the name
		/// changes.
		/// </summary>
		string name;
		/// <summary>
		/// When true, saved images use the configured width and height rather than the on-screen
		/// size.
		/// </summary>
		bool fixedImage;
		int width;
		int height;
		/// <summary>
		/// Holds the picture that Save writes. It is filled by Save itself or by a fixed-size
		/// Calculate(this, null), and reset to null after each save.
		/// </summary>
		Image image;

		public Main()
		{
			this.initialised = false;

			InitializeComponent();

			this.MouseWheel += new MouseEventHandler(MouseWheelHandler);
			// The wheel handler reads the name from the focused hosted TextBox, which Mono does
			// not give the item's AccessibleName.
			foreach (ToolStripTextBox box in new[] { this.toolStripTextBoxHeight, this.toolStripTextBoxColours, this.toolStripTextBoxOffset })
				box.TextBox.AccessibleName = box.AccessibleName;

			// App info

			this.About();

			// Interface initialisation

			this.pictureBoxDrawing.Image = null;

			this.saveToolStripMenuItem.Enabled = false;
			this.saveToolStripMenuItemImage.Enabled = false;

			this.toolStripTextBoxHeight.Text = Program.Conf.AppHeight.ToString();

			this.toolStripComboBoxColourSet.Items.Clear();
			this.toolStripComboBoxColourSet.Items.AddRange(Program.Conf.ColoursetAvailable);
			// IndexOf gives -1 if the configured current set is not in the available list, which
			// leaves the combo with no selection.
			this.toolStripComboBoxColourSet.SelectedIndex = this.toolStripComboBoxColourSet.Items.IndexOf(Program.Conf.ColoursetCurrent);

			this.toolStripTextBoxColours.Text = Program.Conf.AppColours.ToString();

			this.filename = null;
			this.fixedImage = Program.Conf.ImgFixed;
			// In fixed mode the size shown in the status bar is the configured size; otherwise it
			// starts as the picture box size and later follows each drawn picture.
			if (this.fixedImage)
			{
				this.width = Program.Conf.ImgWidth;
				this.height = Program.Conf.ImgHeigth;
			}
			else
			{
				this.width = this.pictureBoxDrawing.Width;
				this.height = this.pictureBoxDrawing.Height;
			}
			this.UpdateSize();
		}

		void Main_Load(object sender, EventArgs e)
		{
			this.initialised = true;
			this.Calculate(sender, e);
		}

		void MouseWheelHandler(object sender, MouseEventArgs e)
		{
			// A mouse wheel event reaches the form, not the text box, so the focused control is
			// found first and matched by the AccessibleName copied onto the hosted TextBoxes
			// above.
			Control control = FindFocusedControl(this);
			if (control == null)
				return;

			switch (control.AccessibleName)
			{
				case "Height":
					int height;
					if (int.TryParse(this.toolStripTextBoxHeight.Text, out height))
					{
						// One wheel step changes the value by one. Example: height 5 with the
						// wheel turned down gives 4, which is clamped back to 5; since that equals
						// the old value, nothing is recalculated. Text that does not parse is left
						// unchanged.
						int nextHeight = height + (e.Delta > 0 ? 1 : -1);
						if (nextHeight < 5)
							nextHeight = 5;

						if (nextHeight != height)
						{
							this.toolStripTextBoxHeight.Text = nextHeight.ToString();
							this.Calculate(sender, e);
						}
					}
					break;

				case "Colours":
					int colours;
					if (int.TryParse(this.toolStripTextBoxColours.Text, out colours))
					{
						int nextColours = colours + (e.Delta > 0 ? 1 : -1);
						if (nextColours < 2)
							nextColours = 2;

						if (nextColours != colours)
						{
							this.toolStripTextBoxColours.Text = nextColours.ToString();
							this.Calculate(sender, e);
						}
					}
					break;

				case "Offset":
					int offset;
					if (int.TryParse(this.toolStripTextBoxOffset.Text, out offset))
					{
						int nextOffset = offset + (e.Delta > 0 ? 1 : -1);
						if (nextOffset < 0)
							nextOffset = 0;

						if (nextOffset != offset)
						{
							this.toolStripTextBoxOffset.Text = nextOffset.ToString();
							this.Calculate(sender, e);
						}
					}
					break;

				default:
					return;
			}
		}

		static Control FindFocusedControl(Control control)
		{
			// Follows ActiveControl down through nested containers until it reaches a control that
			// is not a container, which is the control that actually has focus.
			IContainerControl container = control as IContainerControl;
			while (container != null)
			{
				control = container.ActiveControl;
				container = control as IContainerControl;
			}
			return control;
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			About about = new About();
			about.ShowDialog(this);
		}

		private void About()
		{
			// Application name

			string appName = "HexMandala";

			// Application version

			string appVersion = "0.1";
			Assembly assembly = Assembly.LoadFrom(Application.ExecutablePath);
			if (assembly != null)
			{
				appVersion = assembly.GetName().Version.ToString();

				object[] attributes = assembly.GetCustomAttributes(false);
				foreach (object attribute in attributes)
				{
					if (attribute is AssemblyProductAttribute)
					{
						appName = ((AssemblyProductAttribute)attribute).Product;
					}
				}
			}

			Regex regex = new Regex("^(?<version>[0-9]+[.][0-9]+)", RegexOptions.ExplicitCapture);
			Match match = regex.Match(appVersion);
			if (match.Success)
				appVersion = match.Groups["version"].Value;

			// Set window title

			this.Text = appName + " v" + appVersion;
		}

		private void UpdateSize()
		{
			// Square brackets mark a fixed size, for example "Size: [800 x 600] pixels".
			this.toolStripStatusLabelSize.Text = String.Format((this.fixedImage? "Size: [{0} x {1}] pixels": "Size: {0} x {1} pixels"), this.width, this.height);
		}

		private void Calculate(object sender, EventArgs e)
		{
			if (!this.initialised)
				return;

			Cursor cursor = Cursor.Current;
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				toolStripStatusLabelSeed.Text = "";

				int colours;
				// Colours and offset are checked before the constructor is built. Height is only
				// checked after the seed values are calculated, so an invalid height still updates
				// the seed and function labels.
				if (!int.TryParse(toolStripTextBoxColours.Text.Trim(), out colours))
				{
					MessageBox.Show(this, String.Format("Colours invalid: \"{0}\"", toolStripTextBoxColours.Text.Trim()), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
	
				int offset;
				if (!int.TryParse(toolStripTextBoxOffset.Text.Trim(), out offset))
				{
					MessageBox.Show(this, String.Format("Offset invalid: \"{0}\"", toolStripTextBoxOffset.Text.Trim()), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				HexMandalaConstructor hexMandala = new HexMandalaConstructor(toolStripTextBoxSeed.Text, (string) toolStripComboBoxColourSet.SelectedItem, colours);
				if (!hexMandala.IsValid)
				{
					MessageBox.Show(this, String.Format("Name \"{0}\" not valid.{1}{2}", hexMandala.Seed, Environment.NewLine, hexMandala.Error), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				this.toolStripStatusLabelF.Text = "f(x,y)=" + hexMandala.function;

				hexMandala.Grid = this.toolStripButtonGrid.Checked;
				hexMandala.Offset = offset;
				if (!hexMandala.Calculate())
				{
					MessageBox.Show(this, String.Format("Cannot calculate start values from Name \"{0}\"{1}{2}", hexMandala.Seed, Environment.NewLine, hexMandala.Error), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				this.toolStripStatusLabelSeed.Text = String.Format("seed: (({0}, {1}, {2}), {3})", hexMandala.c1, hexMandala.c2, hexMandala.c3, hexMandala.c0);

				int height;
				if (!int.TryParse(toolStripTextBoxHeight.Text.Trim(), out height))
				{
					MessageBox.Show(this, String.Format("Height invalid: \"{0}\"", toolStripTextBoxHeight.Text.Trim()), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				int pictureWidth;
				int pictureHeight;
				// The configured fixed size is used only for the call from Save (sender is this, e
				// is null). Every other call, including those in fixed mode, draws at the picture
				// box size.
				if ((!this.fixedImage) || (sender != this) || (e != null))
				{
					pictureWidth = this.pictureBoxDrawing.Width;
					pictureHeight = this.pictureBoxDrawing.Height;
				}
				else
				{
					pictureWidth = this.width;
					pictureHeight = this.height;
				}
				if (!hexMandala.MakePicture(height, pictureWidth, pictureHeight))
				{
					MessageBox.Show(this, String.Format("Cannot create a picture from Name \"{0}\"{1}{2}", hexMandala.Seed, Environment.NewLine, hexMandala.Error), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				if ((this.fixedImage) && (sender == this) && (e == null))
				{
					this.image = hexMandala.Mandala;
				}
				else
				{
					// The old picture is disposed before the new one takes its place.
					this.pictureBoxDrawing.Image?.Dispose();
					this.pictureBoxDrawing.Image = hexMandala.Mandala;
					this.pictureBoxDrawing.Refresh();
					this.saveToolStripMenuItem.Enabled = true;
					this.saveToolStripMenuItemImage.Enabled = true;
					// When the name changes after a save, the remembered path keeps its folder but
					// takes the new name. For example, C:\out\Foo.bmp with name Bar becomes
					// C:\out\Bar.bmp.
					if (this.name != hexMandala.Seed)
					{
						this.name = hexMandala.Seed;
						if (this.filename != null)
						{
							this.filename = Path.Combine(Path.GetDirectoryName(this.filename), this.name + ".bmp");
						}
					}
					// A fixed size is kept for the saved image; only a free size follows the picture.
					if (!this.fixedImage)
					{
						this.width = hexMandala.Mandala.Width;
						this.height = hexMandala.Mandala.Height;
					}
					this.UpdateSize();
				}
				toolStripStatusLabelError.Text = hexMandala.Error;
			}
			finally
			{
				Cursor.Current = cursor;
			}
		}

		void toolStripTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			// Calculate on hitting Enter
			if (e.KeyCode == Keys.Enter)
				this.Calculate(sender, e);
		}

		void Main_ResizeEnd(object sender, EventArgs e)
		{
			if (this.pictureBoxDrawing.Image == null)
				this.Calculate(sender, e);
			else
			{
				// Redraws only when the picture is off by more than 10% in either direction. With
				// a box 1000 wide, an image between 900 and 1100 wide is kept, while one 880 wide
				// is redrawn.
				bool resize = ((this.pictureBoxDrawing.Image.Width < 0.9 * this.pictureBoxDrawing.Width) ||
					(this.pictureBoxDrawing.Image.Width > 1.1 * this.pictureBoxDrawing.Width) ||
					(this.pictureBoxDrawing.Image.Height < 0.9 * this.pictureBoxDrawing.Height) ||
					(this.pictureBoxDrawing.Image.Height > 1.1 * this.pictureBoxDrawing.Height));
				if (resize)
					this.Calculate(sender, e);
			}
		}

		private void Save(object sender, EventArgs e)
		{
			if (this.filename == null)
			{
				this.saveFileDialogImage.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				this.saveFileDialogImage.FileName = this.name + ".bmp";
			}
			else
			{
				this.saveFileDialogImage.InitialDirectory = Path.GetDirectoryName(this.filename);
				this.saveFileDialogImage.FileName = Path.GetFileName(this.filename);
			}

			if (this.saveFileDialogImage.ShowDialog() == DialogResult.OK)
			{
				this.filename = this.saveFileDialogImage.FileName;

				// In fixed mode the picture is rendered again at the configured size rather than
				// saved as shown on screen. If that Calculate fails, image stays null and nothing
				// is written.
				if (this.fixedImage)
					this.Calculate(this, null);
				else
					this.image = this.pictureBoxDrawing.Image;

				if (this.image != null)
					this.image.Save(this.filename, ImageFormat.Bmp);
				this.image = null;
			}
		}

		private void toolStripButtonGrid_Click(object sender, EventArgs e)
		{
			// Changing Checked raises CheckedChanged, which runs Calculate.
			this.toolStripButtonGrid.Checked = !this.toolStripButtonGrid.Checked;
		}

		private void coloursToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string colourSet = this.toolStripComboBoxColourSet.SelectedItem as string;

			ColourList colours = new ColourList(Program.Conf, colourSet);
			ColourSetEditor dialog = new ColourSetEditor(this.toolStripTextBoxSeed.Text, colours);
			dialog.ShowDialog(this);

			if (dialog.Altered)
			{
				if (colours.Name != colourSet)
				{
					// A set that the editor created or renamed is added to the combo if it is not
					// already listed. Selecting it raises SelectedIndexChanged, which runs
					// Calculate when the index actually changes.
					int index = this.toolStripComboBoxColourSet.FindStringExact(colours.Name);
					if (index == -1)
					{
						this.toolStripComboBoxColourSet.Items.Add(colours.Name);
						index = this.toolStripComboBoxColourSet.Items.Count - 1;
					}
					this.toolStripComboBoxColourSet.SelectedIndex = index;
				}
				// The explicit Calculate also covers edits that kept the same set name, which
				// change no selection.
				this.Calculate(sender, e);
			}
		}

		private void configurationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Configuration conf = new Configuration();
			// Redraws with the current toolbar values; fixedImage, width and height keep the
			// values read in the constructor.
			if (conf.ShowDialog(this) == DialogResult.OK)
				this.Calculate(sender, e);
		}
	}
}
