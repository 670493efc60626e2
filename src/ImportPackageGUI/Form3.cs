/*
 * Lists the folders under Program.usersPath and installs into the one picked by passing its full
 * path to Program.HandleUserPath. Whether that succeeds or throws, this form then hides and shows
 * Program.ExitForm, which reads Program.message. Back returns to the package choice through
 * Program.ShowImportPackageForm, and closing this form closes Program.ImportPackage.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ImportPackageGUI
{
    public partial class Form3 : Form
    {
        public Form3()
        {
            InitializeComponent();
        }

        private void Form3_Load(object sender, EventArgs e)
        {
            if (Program.UserLanguage == "Arabic" || Program.UserLanguage == "Hebrew")
            {
                this.RightToLeft = RightToLeft.Yes;
            }

            SelectUserLabel.Text = Program.GetTranslatedText("SelectUser");
            Install.Text = Program.GetTranslatedText("Install");
            Back.Text = Program.GetTranslatedText("Back");
            // Items are DirectoryInfo objects, shown by their Name through DisplayMember;
            // Install_Click casts SelectedItem back to DirectoryInfo.
            usersListBox.Items.AddRange(new DirectoryInfo(Program.usersPath).GetDirectories());
        }

        private void usersListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Install starts disabled in the designer and is enabled only while an item is
            // selected, so the cast in Install_Click has a selection to work on.
            Install.Enabled = usersListBox.SelectedItem != null;
        }

        private void Install_Click(object sender, EventArgs e)
        {
            try
            {
                Program.HandleUserPath(((DirectoryInfo)usersListBox.SelectedItem).FullName);
            }
            catch (Exception ex)
            {
                // The exception text replaces Program.message, so the exit form shows the error
                // instead of a result.
                Program.message = ex.Message;
            }

            this.Hide();
            Program.ExitForm.Show();
        }

        private void Back_Click(object sender, EventArgs e)
        {
            this.Hide();
            Program.ShowImportPackageForm();
        }

        private void Form3_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.ImportPackage.Close();
        }
    }
}
