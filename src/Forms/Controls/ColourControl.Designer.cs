using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorvaren.HexMandala.Forms.Controls
{
    partial class ColourControl
    {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

        #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.labelNumber = new System.Windows.Forms.Label();
            this.textBoxRed = new System.Windows.Forms.TextBox();
            this.radioButtonNamed = new System.Windows.Forms.RadioButton();
            this.radioButtonRGB = new System.Windows.Forms.RadioButton();
            this.comboBoxName = new System.Windows.Forms.ComboBox();
            this.textBoxGreen = new System.Windows.Forms.TextBox();
            this.textBoxBlue = new System.Windows.Forms.TextBox();
            this.colorDialogIcon = new System.Windows.Forms.ColorDialog();
            this.pictureBoxNamed = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNamed)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.pictureBoxIcon.Location = new System.Drawing.Point(4, 4);
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.Size = new System.Drawing.Size(58, 58);
            this.pictureBoxIcon.TabIndex = 0;
            this.pictureBoxIcon.TabStop = false;
            this.pictureBoxIcon.Click += new System.EventHandler(this.pictureBoxIcon_Click);
            // 
            // labelNumber
            // 
            this.labelNumber.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.labelNumber.AutoSize = true;
            this.labelNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNumber.Location = new System.Drawing.Point(68, 16);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new System.Drawing.Size(47, 32);
            this.labelNumber.TabIndex = 1;
            this.labelNumber.Text = "88";
            // 
            // textBoxRed
            // 
            this.textBoxRed.AccessibleName = "Red";
            this.textBoxRed.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.textBoxRed.Location = new System.Drawing.Point(206, 38);
            this.textBoxRed.Name = "textBoxRed";
            this.textBoxRed.Size = new System.Drawing.Size(77, 26);
            this.textBoxRed.TabIndex = 4;
            this.textBoxRed.KeyUp += new KeyEventHandler(this.textBoxRGB_KeyUp);
            this.textBoxRed.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxRGB_Validating);
            this.textBoxRed.Validated += new System.EventHandler(this.textBoxRGB_Validated);
            // 
            // radioButtonNamed
            // 
            this.radioButtonNamed.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.radioButtonNamed.AutoSize = true;
            this.radioButtonNamed.Location = new System.Drawing.Point(115, 7);
            this.radioButtonNamed.Name = "radioButtonNamed";
            this.radioButtonNamed.Size = new System.Drawing.Size(85, 24);
            this.radioButtonNamed.TabIndex = 7;
            this.radioButtonNamed.Text = "Named";
            this.radioButtonNamed.UseVisualStyleBackColor = true;
            this.radioButtonNamed.CheckedChanged += new System.EventHandler(this.radioButtonNamed_CheckedChanged);
            // 
            // radioButtonRGB
            // 
            this.radioButtonRGB.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.radioButtonRGB.AutoSize = true;
            this.radioButtonRGB.Checked = true;
            this.radioButtonRGB.Location = new System.Drawing.Point(115, 39);
            this.radioButtonRGB.Name = "radioButtonRGB";
            this.radioButtonRGB.Size = new System.Drawing.Size(80, 24);
            this.radioButtonRGB.TabIndex = 8;
            this.radioButtonRGB.TabStop = true;
            this.radioButtonRGB.Text = "R-G-B";
            this.radioButtonRGB.UseVisualStyleBackColor = true;
            this.radioButtonRGB.CheckedChanged += new System.EventHandler(this.radioButtonRGB_CheckedChanged);
            // 
            // comboBoxName
            // 
            this.comboBoxName.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.comboBoxName.FormattingEnabled = true;
            this.comboBoxName.Location = new System.Drawing.Point(206, 3);
            this.comboBoxName.Name = "comboBoxName";
            this.comboBoxName.Size = new System.Drawing.Size(243, 28);
            this.comboBoxName.TabIndex = 9;
            this.comboBoxName.SelectedValueChanged += new System.EventHandler(this.comboBoxName_SelectedValueChanged);
            // 
            // textBoxGreen
            // 
            this.textBoxGreen.AccessibleName = "Green";
            this.textBoxGreen.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.textBoxGreen.Location = new System.Drawing.Point(289, 38);
            this.textBoxGreen.Name = "textBoxGreen";
            this.textBoxGreen.Size = new System.Drawing.Size(77, 26);
            this.textBoxGreen.TabIndex = 10;
            this.textBoxGreen.KeyUp += new KeyEventHandler(this.textBoxRGB_KeyUp);
            this.textBoxGreen.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxRGB_Validating);
            this.textBoxGreen.Validated += new System.EventHandler(this.textBoxRGB_Validated);
            // 
            // textBoxBlue
            // 
            this.textBoxBlue.AccessibleName = "Blue";
            this.textBoxBlue.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.textBoxBlue.Location = new System.Drawing.Point(372, 38);
            this.textBoxBlue.Name = "textBoxBlue";
            this.textBoxBlue.Size = new System.Drawing.Size(77, 26);
            this.textBoxBlue.TabIndex = 11;
            this.textBoxBlue.KeyUp += new KeyEventHandler(this.textBoxRGB_KeyUp);
            this.textBoxBlue.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxRGB_Validating);
            this.textBoxBlue.Validated += new System.EventHandler(this.textBoxRGB_Validated);
            // 
            // colorDialogIcon
            // 
            this.colorDialogIcon.AnyColor = true;
            this.colorDialogIcon.FullOpen = true;
            // 
            // pictureBoxNamed
            // 
            this.pictureBoxNamed.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pictureBoxNamed.Location = new System.Drawing.Point(33, 4);
            this.pictureBoxNamed.Name = "pictureBoxNamed";
            this.pictureBoxNamed.Size = new System.Drawing.Size(29, 29);
            this.pictureBoxNamed.TabIndex = 12;
            this.pictureBoxNamed.TabStop = false;
            // 
            // Colour
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBoxNamed);
            this.Controls.Add(this.textBoxBlue);
            this.Controls.Add(this.textBoxGreen);
            this.Controls.Add(this.comboBoxName);
            this.Controls.Add(this.radioButtonRGB);
            this.Controls.Add(this.radioButtonNamed);
            this.Controls.Add(this.textBoxRed);
            this.Controls.Add(this.labelNumber);
            this.Controls.Add(this.pictureBoxIcon);
            this.MinimumSize = new System.Drawing.Size(452, 67);
            this.Name = "Colour";
            this.Size = new System.Drawing.Size(452, 67);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNamed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxIcon;
        private System.Windows.Forms.Label labelNumber;
        private System.Windows.Forms.TextBox textBoxRed;
        private System.Windows.Forms.RadioButton radioButtonNamed;
        private System.Windows.Forms.RadioButton radioButtonRGB;
        private System.Windows.Forms.ComboBox comboBoxName;
        private System.Windows.Forms.TextBox textBoxGreen;
        private System.Windows.Forms.TextBox textBoxBlue;
        private System.Windows.Forms.ColorDialog colorDialogIcon;
        private System.Windows.Forms.PictureBox pictureBoxNamed;
    }
}
