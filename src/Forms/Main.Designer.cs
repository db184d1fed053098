namespace Dorvaren.HexMandala.Forms
{
	partial class Main
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabelSeed = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabelError = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabelSize = new System.Windows.Forms.ToolStripStatusLabel();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItemImage = new System.Windows.Forms.ToolStripMenuItem();
			this.coloursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.toolStripLabelName = new System.Windows.Forms.ToolStripLabel();
			this.toolStripTextBoxSeed = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripLabelHeight = new System.Windows.Forms.ToolStripLabel();
			this.toolStripTextBoxHeight = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripButtonCalculate = new System.Windows.Forms.ToolStripButton();
			this.toolStripLabelColours = new System.Windows.Forms.ToolStripLabel();
			this.toolStripTextBoxColours = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripLabelColourset = new System.Windows.Forms.ToolStripLabel();
			this.toolStripComboBoxColourSet = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripButtonGrid = new System.Windows.Forms.ToolStripButton();
			this.toolStripLabelOffset = new System.Windows.Forms.ToolStripLabel();
			this.toolStripTextBoxOffset = new System.Windows.Forms.ToolStripTextBox();
			this.pictureBoxDrawing = new System.Windows.Forms.PictureBox();
			this.contextMenuStripDrawing = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.recalculateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveFileDialogImage = new System.Windows.Forms.SaveFileDialog();
			this.toolStripStatusLabelF = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusStrip.SuspendLayout();
			this.menuStrip.SuspendLayout();
			this.toolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDrawing)).BeginInit();
			this.contextMenuStripDrawing.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabelSeed,
			this.toolStripStatusLabelError,
			this.toolStripStatusLabelSize,
			this.toolStripStatusLabelF});
			this.statusStrip.Location = new System.Drawing.Point(0, 890);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(1164, 30);
			this.statusStrip.TabIndex = 0;
			this.statusStrip.Text = "statusStrip";
			// 
			// toolStripStatusLabelSeed
			// 
			this.toolStripStatusLabelSeed.Name = "toolStripStatusLabelSeed";
			this.toolStripStatusLabelSeed.Size = new System.Drawing.Size(0, 25);
			// 
			// toolStripStatusLabelError
			// 
			this.toolStripStatusLabelError.Name = "toolStripStatusLabelError";
			this.toolStripStatusLabelError.Size = new System.Drawing.Size(36, 25);
			this.toolStripStatusLabelError.Text = "OK";
			// 
			// toolStripStatusLabelSize
			// 
			this.toolStripStatusLabelSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripStatusLabelSize.Name = "toolStripStatusLabelSize";
			this.toolStripStatusLabelSize.Size = new System.Drawing.Size(43, 25);
			this.toolStripStatusLabelSize.Text = "Size";
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.coloursToolStripMenuItem,
			this.helpToolStripMenuItem});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(1164, 33);
			this.menuStrip.TabIndex = 1;
			this.menuStrip.Text = "menuStrip";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.saveToolStripMenuItemImage});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(50, 29);
			this.fileToolStripMenuItem.Text = "File";
			// 
			// saveToolStripMenuItemImage
			// 
			this.saveToolStripMenuItemImage.Name = "saveToolStripMenuItemImage";
			this.saveToolStripMenuItemImage.Size = new System.Drawing.Size(133, 30);
			this.saveToolStripMenuItemImage.Text = "Save...";
			this.saveToolStripMenuItemImage.Click += new System.EventHandler(this.Save);
			// 
			// coloursToolStripMenuItem
			// 
			this.coloursToolStripMenuItem.Name = "coloursToolStripMenuItem";
			this.coloursToolStripMenuItem.Size = new System.Drawing.Size(85, 29);
			this.coloursToolStripMenuItem.Text = "Colours";
			this.coloursToolStripMenuItem.Click += new System.EventHandler(this.coloursToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.aboutToolStripMenuItem,
			this.configurationToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(61, 29);
			this.helpToolStripMenuItem.Text = "Help";
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(205, 30);
			this.aboutToolStripMenuItem.Text = "About...";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// configurationToolStripMenuItem
			// 
			this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
			this.configurationToolStripMenuItem.Size = new System.Drawing.Size(205, 30);
			this.configurationToolStripMenuItem.Text = "Configuration...";
			this.configurationToolStripMenuItem.Click += new System.EventHandler(this.configurationToolStripMenuItem_Click);
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripLabelName,
			this.toolStripTextBoxSeed,
			this.toolStripLabelHeight,
			this.toolStripTextBoxHeight,
			this.toolStripButtonCalculate,
			this.toolStripLabelColours,
			this.toolStripTextBoxColours,
			this.toolStripLabelColourset,
			this.toolStripComboBoxColourSet,
			this.toolStripButtonGrid,
			this.toolStripLabelOffset,
			this.toolStripTextBoxOffset});
			this.toolStrip.Location = new System.Drawing.Point(0, 33);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(1164, 33);
			this.toolStrip.TabIndex = 2;
			this.toolStrip.Text = "toolStrip";
			// 
			// toolStripLabelName
			// 
			this.toolStripLabelName.Name = "toolStripLabelName";
			this.toolStripLabelName.Size = new System.Drawing.Size(63, 30);
			this.toolStripLabelName.Text = "Name:";
			// 
			// toolStripTextBoxSeed
			// 
			this.toolStripTextBoxSeed.Name = "toolStripTextBoxSeed";
			this.toolStripTextBoxSeed.Size = new System.Drawing.Size(200, 33);
			this.toolStripTextBoxSeed.Text = "HexMandala";
			this.toolStripTextBoxSeed.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolStripTextBox_KeyUp);
			// 
			// toolStripLabelHeight
			// 
			this.toolStripLabelHeight.Name = "toolStripLabelHeight";
			this.toolStripLabelHeight.Size = new System.Drawing.Size(65, 30);
			this.toolStripLabelHeight.Text = "Height";
			// 
			// toolStripTextBoxHeight
			// 
			this.toolStripTextBoxHeight.AccessibleName = "Height";
			this.toolStripTextBoxHeight.Name = "toolStripTextBoxHeight";
			this.toolStripTextBoxHeight.Size = new System.Drawing.Size(75, 33);
			this.toolStripTextBoxHeight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolStripTextBox_KeyUp);
			// 
			// toolStripButtonCalculate
			// 
			this.toolStripButtonCalculate.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButtonCalculate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonCalculate.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCalculate.Image")));
			this.toolStripButtonCalculate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonCalculate.Name = "toolStripButtonCalculate";
			this.toolStripButtonCalculate.Size = new System.Drawing.Size(86, 30);
			this.toolStripButtonCalculate.Text = "Calculate";
			this.toolStripButtonCalculate.Click += new System.EventHandler(this.Calculate);
			// 
			// toolStripLabelColours
			// 
			this.toolStripLabelColours.Name = "toolStripLabelColours";
			this.toolStripLabelColours.Size = new System.Drawing.Size(73, 30);
			this.toolStripLabelColours.Text = "Colours";
			// 
			// toolStripTextBoxColours
			// 
			this.toolStripTextBoxColours.AccessibleName = "Colours";
			this.toolStripTextBoxColours.Name = "toolStripTextBoxColours";
			this.toolStripTextBoxColours.Size = new System.Drawing.Size(75, 33);
			this.toolStripTextBoxColours.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolStripTextBox_KeyUp);
			// 
			// toolStripLabelColourset
			// 
			this.toolStripLabelColourset.Name = "toolStripLabelColourset";
			this.toolStripLabelColourset.Size = new System.Drawing.Size(93, 30);
			this.toolStripLabelColourset.Text = "Colour set";
			// 
			// toolStripComboBoxColourSet
			// 
			this.toolStripComboBoxColourSet.Name = "toolStripComboBoxColourSet";
			this.toolStripComboBoxColourSet.Size = new System.Drawing.Size(121, 33);
			this.toolStripComboBoxColourSet.SelectedIndexChanged += new System.EventHandler(this.Calculate);
			// 
			// toolStripButtonGrid
			// 
			this.toolStripButtonGrid.Checked = true;
			this.toolStripButtonGrid.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripButtonGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonGrid.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonGrid.Image")));
			this.toolStripButtonGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonGrid.Name = "toolStripButtonGrid";
			this.toolStripButtonGrid.Size = new System.Drawing.Size(48, 30);
			this.toolStripButtonGrid.Text = "grid";
			this.toolStripButtonGrid.CheckedChanged += new System.EventHandler(this.Calculate);
			this.toolStripButtonGrid.Click += new System.EventHandler(this.toolStripButtonGrid_Click);
			// 
			// toolStripLabelOffset
			// 
			this.toolStripLabelOffset.Name = "toolStripLabelOffset";
			this.toolStripLabelOffset.Size = new System.Drawing.Size(116, 30);
			this.toolStripLabelOffset.Text = "Colour offset";
			// 
			// toolStripTextBoxOffset
			// 
			this.toolStripTextBoxOffset.AccessibleName = "Offset";
			this.toolStripTextBoxOffset.Name = "toolStripTextBoxOffset";
			this.toolStripTextBoxOffset.Size = new System.Drawing.Size(75, 33);
			this.toolStripTextBoxOffset.Text = "0";
			this.toolStripTextBoxOffset.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolStripTextBox_KeyUp);
			// 
			// pictureBoxDrawing
			// 
			this.pictureBoxDrawing.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBoxDrawing.ContextMenuStrip = this.contextMenuStripDrawing;
			this.pictureBoxDrawing.Location = new System.Drawing.Point(13, 69);
			this.pictureBoxDrawing.Name = "pictureBoxDrawing";
			this.pictureBoxDrawing.Size = new System.Drawing.Size(1139, 815);
			this.pictureBoxDrawing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxDrawing.TabIndex = 3;
			this.pictureBoxDrawing.TabStop = false;
			// 
			// contextMenuStripDrawing
			// 
			this.contextMenuStripDrawing.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.recalculateToolStripMenuItem,
			this.saveToolStripMenuItem});
			this.contextMenuStripDrawing.Name = "contextMenuStripDrawing";
			this.contextMenuStripDrawing.Size = new System.Drawing.Size(172, 64);
			// 
			// recalculateToolStripMenuItem
			// 
			this.recalculateToolStripMenuItem.Name = "recalculateToolStripMenuItem";
			this.recalculateToolStripMenuItem.Size = new System.Drawing.Size(171, 30);
			this.recalculateToolStripMenuItem.Text = "Recalculate";
			this.recalculateToolStripMenuItem.Click += new System.EventHandler(this.Calculate);
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Size = new System.Drawing.Size(171, 30);
			this.saveToolStripMenuItem.Text = "Save...";
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.Save);
			// 
			// saveFileDialogImage
			// 
			this.saveFileDialogImage.FileName = "HexMandala.bmp";
			this.saveFileDialogImage.Filter = "Bitmaps (*.bmp)|*.bmp|All files (*.*)|*.*";
			// 
			// toolStripStatusLabelF
			// 
			this.toolStripStatusLabelF.Name = "toolStripStatusLabelF";
			this.toolStripStatusLabelF.Size = new System.Drawing.Size(100, 25);
			this.toolStripStatusLabelF.Text = "f(x,y)=x + y";
			// 
			// Main
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1164, 920);
			this.Controls.Add(this.pictureBoxDrawing);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.menuStrip);
			this.MainMenuStrip = this.menuStrip;
			this.Name = "Main";
			this.Text = "HexMandala";
			this.Load += new System.EventHandler(this.Main_Load);
			this.ResizeEnd += new System.EventHandler(this.Main_ResizeEnd);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDrawing)).EndInit();
			this.contextMenuStripDrawing.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripLabel toolStripLabelName;
		private System.Windows.Forms.ToolStripTextBox toolStripTextBoxSeed;
		private System.Windows.Forms.ToolStripButton toolStripButtonCalculate;
		private System.Windows.Forms.PictureBox pictureBoxDrawing;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSeed;
		private System.Windows.Forms.ToolStripLabel toolStripLabelHeight;
		private System.Windows.Forms.ToolStripTextBox toolStripTextBoxHeight;
		private System.Windows.Forms.ToolStripLabel toolStripLabelColours;
		private System.Windows.Forms.ToolStripTextBox toolStripTextBoxColours;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripDrawing;
		private System.Windows.Forms.ToolStripMenuItem recalculateToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItemImage;
		private System.Windows.Forms.SaveFileDialog saveFileDialogImage;
		private System.Windows.Forms.ToolStripLabel toolStripLabelColourset;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBoxColourSet;
		private System.Windows.Forms.ToolStripButton toolStripButtonGrid;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelError;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSize;
		private System.Windows.Forms.ToolStripLabel toolStripLabelOffset;
		private System.Windows.Forms.ToolStripTextBox toolStripTextBoxOffset;
		private System.Windows.Forms.ToolStripMenuItem coloursToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelF;
	}
}
