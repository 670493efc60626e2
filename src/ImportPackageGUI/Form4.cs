/*
 * Last screen of the install. It shows Program.message, and shows Program.secondMessage only when
 * Program.InstallSucceeded is true. Closing it, through Exit or otherwise, also closes
 * Program.ImportPackage.
 */
using System;
using System.Windows.Forms;

namespace ImportPackageGUI
{
    public partial class Form4 : Form
    {
        public Form4()
        {
            InitializeComponent();
        }

        private void Form4_Load(object sender, EventArgs e)
        {
            if (Program.UserLanguage == "Arabic" || Program.UserLanguage == "Hebrew")
            {
                this.RightToLeft = RightToLeft.Yes;
            }

            MessageLabel.Text = Program.message;
            // After a failed install the second label keeps its empty designer text.
            if (Program.InstallSucceeded)
            {
                SecondMessageLabel.Text = Program.secondMessage;
            }
            Exit.Text = Program.GetTranslatedText("Exit");
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Form4_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.ImportPackage.Close();
        }
    }
}
