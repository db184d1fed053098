namespace Dorvaren.HexMandala.Forms {
    partial class Configuration {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.comboBoxFormula = new System.Windows.Forms.ComboBox();
			this.labelFormula = new System.Windows.Forms.Label();
			this.numericUpDownA = new System.Windows.Forms.NumericUpDown();
			this.labelA = new System.Windows.Forms.Label();
			this.labelB = new System.Windows.Forms.Label();
			this.numericUpDownB = new System.Windows.Forms.NumericUpDown();
			this.labelN = new System.Windows.Forms.Label();
			this.numericUpDownN = new System.Windows.Forms.NumericUpDown();
			this.labelImage = new System.Windows.Forms.Label();
			this.checkBoxImgFixed = new System.Windows.Forms.CheckBox();
			this.labelHeight = new System.Windows.Forms.Label();
			this.numericUpDownImgHeight = new System.Windows.Forms.NumericUpDown();
			this.labelWidth = new System.Windows.Forms.Label();
			this.numericUpDownImgWidth = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownN)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownImgHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownImgWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new System.Drawing.Point(622, 101);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Location = new System.Drawing.Point(541, 101);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// comboBoxFormula
			// 
			this.comboBoxFormula.Items.AddRange(new object[] {
            "x + y",
            "(ax + by)^n"});
			this.comboBoxFormula.Location = new System.Drawing.Point(115, 13);
			this.comboBoxFormula.Name = "comboBoxFormula";
			this.comboBoxFormula.Size = new System.Drawing.Size(121, 28);
			this.comboBoxFormula.TabIndex = 2;
			this.comboBoxFormula.SelectedIndexChanged += new System.EventHandler(this.comboBoxFormula_SelectedIndexChanged);
			// 
			// labelFormula
			// 
			this.labelFormula.AutoSize = true;
			this.labelFormula.Location = new System.Drawing.Point(12, 16);
			this.labelFormula.Name = "labelFormula";
			this.labelFormula.Size = new System.Drawing.Size(67, 20);
			this.labelFormula.TabIndex = 3;
			this.labelFormula.Text = "Formula";
			// 
			// numericUpDownA
			// 
			this.numericUpDownA.Location = new System.Drawing.Point(311, 15);
			this.numericUpDownA.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numericUpDownA.Name = "numericUpDownA";
			this.numericUpDownA.Size = new System.Drawing.Size(60, 26);
			this.numericUpDownA.TabIndex = 4;
			// 
			// labelA
			// 
			this.labelA.AutoSize = true;
			this.labelA.Location = new System.Drawing.Point(287, 17);
			this.labelA.Name = "labelA";
			this.labelA.Size = new System.Drawing.Size(18, 20);
			this.labelA.TabIndex = 5;
			this.labelA.Text = "a";
			// 
			// labelB
			// 
			this.labelB.AutoSize = true;
			this.labelB.Location = new System.Drawing.Point(427, 17);
			this.labelB.Name = "labelB";
			this.labelB.Size = new System.Drawing.Size(18, 20);
			this.labelB.TabIndex = 7;
			this.labelB.Text = "b";
			// 
			// numericUpDownB
			// 
			this.numericUpDownB.Location = new System.Drawing.Point(451, 15);
			this.numericUpDownB.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numericUpDownB.Name = "numericUpDownB";
			this.numericUpDownB.Size = new System.Drawing.Size(60, 26);
			this.numericUpDownB.TabIndex = 6;
			// 
			// labelN
			// 
			this.labelN.AutoSize = true;
			this.labelN.Location = new System.Drawing.Point(532, 17);
			this.labelN.Name = "labelN";
			this.labelN.Size = new System.Drawing.Size(18, 20);
			this.labelN.TabIndex = 9;
			this.labelN.Text = "n";
			// 
			// numericUpDownN
			// 
			this.numericUpDownN.Location = new System.Drawing.Point(556, 15);
			this.numericUpDownN.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numericUpDownN.Name = "numericUpDownN";
			this.numericUpDownN.Size = new System.Drawing.Size(60, 26);
			this.numericUpDownN.TabIndex = 8;
			// 
			// labelImage
			// 
			this.labelImage.AutoSize = true;
			this.labelImage.Location = new System.Drawing.Point(12, 48);
			this.labelImage.Name = "labelImage";
			this.labelImage.Size = new System.Drawing.Size(54, 20);
			this.labelImage.TabIndex = 10;
			this.labelImage.Text = "Image";
			// 
			// checkBoxImgFixed
			// 
			this.checkBoxImgFixed.AutoSize = true;
			this.checkBoxImgFixed.Location = new System.Drawing.Point(115, 47);
			this.checkBoxImgFixed.Name = "checkBoxImgFixed";
			this.checkBoxImgFixed.Size = new System.Drawing.Size(73, 24);
			this.checkBoxImgFixed.TabIndex = 11;
			this.checkBoxImgFixed.Text = "Fixed";
			this.checkBoxImgFixed.UseVisualStyleBackColor = true;
			this.checkBoxImgFixed.CheckedChanged += new System.EventHandler(this.checkBoxImgFixed_CheckedChanged);
			// 
			// labelHeight
			// 
			this.labelHeight.AutoSize = true;
			this.labelHeight.Location = new System.Drawing.Point(394, 51);
			this.labelHeight.Name = "labelHeight";
			this.labelHeight.Size = new System.Drawing.Size(53, 20);
			this.labelHeight.TabIndex = 15;
			this.labelHeight.Text = "height";
			// 
			// numericUpDownImgHeight
			// 
			this.numericUpDownImgHeight.Location = new System.Drawing.Point(451, 49);
			this.numericUpDownImgHeight.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.numericUpDownImgHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownImgHeight.Name = "numericUpDownImgHeight";
			this.numericUpDownImgHeight.Size = new System.Drawing.Size(60, 26);
			this.numericUpDownImgHeight.TabIndex = 14;
			this.numericUpDownImgHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// labelWidth
			// 
			this.labelWidth.AutoSize = true;
			this.labelWidth.Location = new System.Drawing.Point(264, 50);
			this.labelWidth.Name = "labelWidth";
			this.labelWidth.Size = new System.Drawing.Size(46, 20);
			this.labelWidth.TabIndex = 13;
			this.labelWidth.Text = "width";
			// 
			// numericUpDownImgWidth
			// 
			this.numericUpDownImgWidth.Location = new System.Drawing.Point(311, 49);
			this.numericUpDownImgWidth.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.numericUpDownImgWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownImgWidth.Name = "numericUpDownImgWidth";
			this.numericUpDownImgWidth.Size = new System.Drawing.Size(60, 26);
			this.numericUpDownImgWidth.TabIndex = 12;
			this.numericUpDownImgWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// Configuration
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(709, 141);
			this.Controls.Add(this.labelHeight);
			this.Controls.Add(this.numericUpDownImgHeight);
			this.Controls.Add(this.labelWidth);
			this.Controls.Add(this.numericUpDownImgWidth);
			this.Controls.Add(this.checkBoxImgFixed);
			this.Controls.Add(this.labelImage);
			this.Controls.Add(this.labelN);
			this.Controls.Add(this.numericUpDownN);
			this.Controls.Add(this.labelB);
			this.Controls.Add(this.numericUpDownB);
			this.Controls.Add(this.labelA);
			this.Controls.Add(this.numericUpDownA);
			this.Controls.Add(this.labelFormula);
			this.Controls.Add(this.comboBoxFormula);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Name = "Configuration";
			this.Text = "Configuration";
			this.Load += new System.EventHandler(this.Configuration_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownN)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownImgHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownImgWidth)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ComboBox comboBoxFormula;
        private System.Windows.Forms.Label labelFormula;
        private System.Windows.Forms.NumericUpDown numericUpDownA;
        private System.Windows.Forms.Label labelA;
        private System.Windows.Forms.Label labelB;
        private System.Windows.Forms.NumericUpDown numericUpDownB;
        private System.Windows.Forms.Label labelN;
        private System.Windows.Forms.NumericUpDown numericUpDownN;
        private System.Windows.Forms.Label labelImage;
        private System.Windows.Forms.CheckBox checkBoxImgFixed;
        private System.Windows.Forms.Label labelHeight;
        private System.Windows.Forms.NumericUpDown numericUpDownImgHeight;
        private System.Windows.Forms.Label labelWidth;
        private System.Windows.Forms.NumericUpDown numericUpDownImgWidth;
    }
}
