/*
 * Shows a one-button alert whose label and button text come from Program's translation table when
 * it loads, laid out right-to-left when the language is Arabic or Hebrew; OK only closes it.
 */
using System;
using System.Windows.Forms;

namespace ImportPackageGUI
{
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            if (Program.UserLanguage == "Arabic" || Program.UserLanguage == "Hebrew")
            {
                this.RightToLeft = RightToLeft.Yes;
            }

            AlertLabel.Text = Program.GetTranslatedText("GridIsRunning");
            OkButton.Text = Program.GetTranslatedText("OK");
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
