/*
 * Shows the formula and image-size settings held in Program.Conf and writes back only the values
 * the user changed. The Load handler copies each setting into a field and into its control. OK
 * compares each control with its field and sets only the properties that differ, then closes with
 * DialogResult.OK. The a, b and n boxes are enabled only for the non-classic formula, and the
 * width and height boxes only while "Fixed" is checked.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Dorvaren.HexMandala.Forms
{
    public partial class Configuration : Form
    {
        private const string CLASSIC = "x + y";
        private string CalcFormula;
        private int CalcA;
        private int CalcB;
        private int CalcN;
        private bool ImgFixed;
        private int ImgWidth;
        private int ImgHeight;

        public Configuration()
        {
            InitializeComponent();
        }

        private void Configuration_Load(object sender, EventArgs e)
        {
            CalcFormula = Program.Conf.CalcFormula;
            CalcA = Program.Conf.CalcA;
            CalcB = Program.Conf.CalcB;
            CalcN = Program.Conf.CalcN;
            numericUpDownA.Value = CalcA;
            numericUpDownB.Value = CalcB;
            numericUpDownN.Value = CalcN;
            // Spaces are optional between the tokens, so a stored "(ax+by)^n" still selects the
            // "(ax + by)^n" entry.
            var rex_formula = new Regex(@"\( *a *x *\+ *b *y *\) *\^ *n");
            var idx_formula = rex_formula.Match(CalcFormula).Success
                                ? comboBoxFormula.FindStringExact("(ax + by)^n")
                                : comboBoxFormula.FindStringExact(CLASSIC);
            // If the entry is not found, the first combo item is selected instead.
            if (idx_formula < 0)
                idx_formula = 0;
            // Setting the index also fires SelectedIndexChanged, which sets the same enabled
            // states as the switch below.
            comboBoxFormula.SelectedIndex = idx_formula;
            switch ((string)comboBoxFormula.SelectedItem)
            {
                case "(ax + by)^n":
                    numericUpDownA.Enabled = true;
                    numericUpDownB.Enabled = true;
                    numericUpDownN.Enabled = true;
                    break;
                case CLASSIC:
                default:
                    numericUpDownA.Enabled = false;
                    numericUpDownB.Enabled = false;
                    numericUpDownN.Enabled = false;
                    break;
            }
            ImgFixed = Program.Conf.ImgFixed;
            ImgWidth = Program.Conf.ImgWidth;
            ImgHeight = Program.Conf.ImgHeigth;
            checkBoxImgFixed.Checked = ImgFixed;
            numericUpDownImgWidth.Value = ImgWidth;
            numericUpDownImgWidth.Enabled = ImgFixed;
            numericUpDownImgHeight.Value = ImgHeight;
            numericUpDownImgHeight.Enabled = ImgFixed;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The stored formula text is compared, not just the choice. A stored "(ax+by)^n"
            // differs from the combo text, so OK rewrites it as "(ax + by)^n".
            if ((string)comboBoxFormula.SelectedItem != CalcFormula)
                Program.Conf.CalcFormula = (string)comboBoxFormula.SelectedItem;
            // Each NumericUpDown.Value is a decimal compared with the saved int. The designer
            // limits are 0–1000 for a, b and n and 1–100000 for width and height, and assigning a
            // stored value outside these limits in the Load handler throws.
            if (numericUpDownA.Value != CalcA)
                Program.Conf.CalcA = (int)numericUpDownA.Value;
            if (numericUpDownB.Value != CalcB)
                Program.Conf.CalcB = (int)numericUpDownB.Value;
            if (numericUpDownN.Value != CalcN)
                Program.Conf.CalcN = (int)numericUpDownN.Value;
            if (checkBoxImgFixed.Checked != ImgFixed)
                Program.Conf.ImgFixed = checkBoxImgFixed.Checked;
            if (numericUpDownImgWidth.Value != ImgWidth)
                Program.Conf.ImgWidth = (int)numericUpDownImgWidth.Value;
            if (numericUpDownImgHeight.Value != ImgHeight)
                Program.Conf.ImgHeigth = (int)numericUpDownImgHeight.Value;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void comboBoxFormula_SelectedIndexChanged(object sender, EventArgs e)
        {
            var edit = (string)comboBoxFormula.SelectedItem != CLASSIC;
            numericUpDownA.Enabled = edit;
            numericUpDownB.Enabled = edit;
            numericUpDownN.Enabled = edit;
        }

        private void checkBoxImgFixed_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDownImgWidth.Enabled = checkBoxImgFixed.Checked;
            numericUpDownImgHeight.Enabled = checkBoxImgFixed.Checked;
        }
    }
}
