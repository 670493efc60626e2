/*
 * Runs the installer's selection screen. The user picks a language, an input device and a Full or
 * Lite version, and Continue turns those choices into package archive URLs, downloads each one
 * into a Zip folder, unpacks it into the temp folder and then hands over to the user-selection
 * form. The chosen input device is kept only as which of the four device buttons has a red border,
 * and the submit and message-building code read it back from there. Continue is enabled once all
 * three static selection flags are true. Downloads run one after another on a single WebClient,
 * and ActiveZipFile tells the progress and completion handlers which archive is in flight.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Globalization;
using System.Net;
using System.Windows.Forms;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace ImportPackageGUI
{
    public partial class Form1 : Form
    {
		/// <summary>
		/// Static, so these flags are shared by every Form1 instance. The device and version flags
		/// start true because the designer preselects Eye Gaze (red border) and Full, so only the
		/// language choice holds Continue back.
		/// </summary>
		static bool SelectLanguageFlag = false;
        static bool SelectInputDeviceFlag = true;
        static bool SelectVersionFlag = true;
        // The package server's address; the PACKAGE_SERVER environment variable points it elsewhere.
        static string PackageServer => Environment.GetEnvironmentVariable("PACKAGE_SERVER") ?? "https://download.example/Join-In-Gridsets/";
        /// <summary>
        /// Base URL plus name prefix; submit rebuilds it from scratch each time, so a retry after a
        /// failed download does not keep appending suffixes.
        /// </summary>
        static string ZipFileName = PackageServer + "Join-In_for_G3_";
        private string ActiveZipFile;
        private string[] ZipFiles;
        /// <summary>
        /// One client is reused for all archives of a submit; DownloadFiles replaces it on each new
        /// submit.
        /// </summary>
        private WebClient wc;

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            SelectInfoLabel.Text = Program.GetTranslatedText("SelectInfo");
            
            // Right-to-left layout follows the program's user language, not the item picked in the
            // combo box.
            if (Program.UserLanguage == "Arabic" || Program.UserLanguage == "Hebrew")
            {
                this.RightToLeft = RightToLeft.Yes;
            }
            
            SelectLanguageLabel.Text = Program.GetTranslatedText("SelectLanguage");
            SelectInputDeviceLabel.Text = Program.GetTranslatedText("SelectInputDevice");
            SelectVersionLabel.Text = Program.GetTranslatedText("SelectVersion");
            EyeGazeButton.Text = Program.GetTranslatedText("EyeGazeButton");
            TouchButton.Text = Program.GetTranslatedText("TouchButton");
            SwitchButton.Text = Program.GetTranslatedText("SwitchButton");
            MouseDwellButton.Text = Program.GetTranslatedText("MouseDwellButton");
            FullVersionButton.Text = Program.GetTranslatedText("FullButton");
            LiteVersionButton.Text = Program.GetTranslatedText("LiteButton");
            Continue.Text = Program.GetTranslatedText("Continue");
            Exit.Text = Program.GetTranslatedText("Exit");

            
            // Takes the first word of the UI culture's English name, e.g. "English (United
            // States)" becomes "English". When that matches a combo item, setting SelectedItem
            // fires languageComboBox_SelectedIndexChanged, which can enable Continue without a
            // click.
            string languageSystem = CultureInfo.CurrentUICulture.EnglishName;
            languageSystem = languageSystem.Split(' ')[0];

            languageComboBox.SelectedItem = languageSystem;
        }

        private void languageComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectLanguageFlag = true;
            
            // Same three-flag check as in every selection handler; Continue is only ever enabled
            // here and in the failed-download path.
            if (SelectLanguageFlag && SelectInputDeviceFlag && SelectVersionFlag)
            {
                Continue.Enabled = true;
            }
        }

        private void submitPackageButton_Click(object sender, System.EventArgs e)
        {
            Continue.Enabled = false;
            //Path for taking the Join-In package
            ZipFileName = PackageServer + "Join-In_for_G3_";
            // Builds the name from language, device and version, e.g. English + Touch + Full gives
            // PackageServer + "Join-In_for_G3_English_Touch_Full.zip".
            ZipFileName += getLanguage();

            // The device is recovered from whichever button has the red border that the device
            // click handlers set.
            if (EyeGazeButton.FlatAppearance.BorderColor == Color.FromName("Red"))
            {
                ZipFileName += "_Eye_Gaze";
            }
            else if (TouchButton.FlatAppearance.BorderColor == Color.FromName("Red"))
            {
                ZipFileName += "_Touch";
            }
            else if (SwitchButton.FlatAppearance.BorderColor == Color.FromName("Red"))
            {
                ZipFileName += "_Switch";
            }
            else if (MouseDwellButton.FlatAppearance.BorderColor == Color.FromName("Red"))
            {
                ZipFileName += "_Mouse_Dwell";
            }

            List<string> urls = new List<string>();
            // If both radio buttons report checked, both archives are queued, Full first.
            if (FullVersionButton.Checked && LiteVersionButton.Checked)
            {
                urls.Add(ZipFileName + "_Full.zip");
                urls.Add(ZipFileName + "_Lite.zip");
            }
            else if (FullVersionButton.Checked)
            {
                urls.Add(ZipFileName + "_Full.zip");
            }
            else if (LiteVersionButton.Checked)
            {
                urls.Add(ZipFileName + "_Lite.zip");
            }

            ZipFiles = urls.ToArray();
            // The message is built before the download starts, from the same selections that chose
            // the URLs.
            BuildSecondMessage();
            downloadProgressBar.Visible = true;
            ClearG3JoinInPackagesFolder();
            CreateTempFolder();
            CreateZipFolder();
            DownloadFiles();
        }

        private string getLanguage()
        {
            // Returns the combo text as shown, except that "Arabic IL" maps to "AR_IL", which then
            // appears in both the URL and the translation key.
            string sLanguage = languageComboBox.SelectedItem.ToString();

            if (sLanguage == "Arabic IL")
            {
                sLanguage = "AR_IL";    
            }

            return sLanguage;
        }

        private void BuildSecondMessage()
        {
            Program.secondMessage = Program.GetTranslatedText("InstalledMessage");
            Program.secondMessage =  Program.secondMessage.Replace("%L", Program.GetTranslatedText(getLanguage().ToUpper()));
            
            if (FullVersionButton.Checked)
            {
                Program.secondMessage = Program.secondMessage.Replace("%V", Program.GetTranslatedText("Full"));
            }
            else if (LiteVersionButton.Checked)
            {
                Program.secondMessage = Program.secondMessage.Replace("%V", Program.GetTranslatedText("Lite"));
            }

            if (EyeGazeButton.FlatAppearance.BorderColor == Color.FromName("Red"))
            {
                Program.secondMessage = Program.secondMessage.Replace("%I", Program.GetTranslatedText("EyeGaze"));
            }
            else if (TouchButton.FlatAppearance.BorderColor == Color.FromName("Red"))
            {
                Program.secondMessage = Program.secondMessage.Replace("%I", Program.GetTranslatedText("Touch"));
                
            }
            else if (SwitchButton.FlatAppearance.BorderColor == Color.FromName("Red"))
            {
                Program.secondMessage = Program.secondMessage.Replace("%I", Program.GetTranslatedText("Switch"));
            }
            else if (MouseDwellButton.FlatAppearance.BorderColor == Color.FromName("Red"))
            {
                Program.secondMessage = Program.secondMessage.Replace("%I", Program.GetTranslatedText("MouseDwell"));
            }
        }

        private static void ClearG3JoinInPackagesFolder()
        {
            if (Directory.Exists(Program.G3JoinInPackagesPath))
            {
                DirectoryInfo di = new DirectoryInfo(Program.G3JoinInPackagesPath);
                // Recursive delete removes the previous downloads and extracted packages, so
                // CreateZipFolder must run after it.
                di.Delete(true);
            }
        }

        private static void CreateTempFolder()
        {
            if (!Directory.Exists(Program.tempPath))
            {
                Directory.CreateDirectory(Program.tempPath);
            }
        }

        private static void CreateZipFolder()
        {
            // "Zip" is appended straight onto G3JoinInPackagesPath, as the download targets are,
            // so the ending of that path decides where the folder is created.
            if (!Directory.Exists(Program.G3JoinInPackagesPath +"Zip" ))
            {
                Directory.CreateDirectory(Program.G3JoinInPackagesPath + "Zip");
            }
        }

        private async void DownloadFiles()
        {
            // A client left from an earlier submit is disposed before a new one is wired to the
            // two handlers.
            wc?.Dispose();
            wc = new WebClient();
            wc.DownloadFileCompleted += fileDownloadCompleted;
            wc.DownloadProgressChanged += wc_DownloadProgressChanged;

            foreach (var file in ZipFiles)
            {
                // WebClient allows only one pending operation, so the loop polls IsBusy every
                // second before starting the next archive.
                while (true)
                {
                    if (!wc.IsBusy)
                    {
                        break;
                    }

                    await Task.Delay(1000);
                }

                await Task.Delay(3000);
                // ActiveZipFile must be set before the download starts, because the progress and
                // completion handlers use it to name and locate the file.
                ActiveZipFile = file;
                downloadProgressBar.Value = 0;
                Uri uriAddress = new Uri(file);
                // Saves under Zip with the last URL segment as the file name, e.g.
                // "Join-In_for_G3_English_Touch_Full.zip".
                wc.DownloadFileAsync(uriAddress, Program.G3JoinInPackagesPath + $"Zip\\{file.Split('/')[file.Split('/').Length - 1]}");
            }
        }

        private void fileDownloadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // On error or cancel, the form shows the failure, hides the bar and re-enables
            // Continue so the user can submit again; extraction is skipped.
            if (e.Error != null || e.Cancelled)
            {
                DownloadMessageLabel.Text = Program.GetTranslatedText("DownloadFailed");
                downloadProgressBar.Visible = false;
                Continue.Enabled = true;
                return;
            }

            DownloadMessageLabel.Text = Program.GetTranslatedText("DownloadCompleted");

            var zipFilePath = $"{Program.G3JoinInPackagesPath}Zip\\{ActiveZipFile.Split('/')[ActiveZipFile.Split('/').Length - 1]}";
            // Only an existing, non-empty archive is unpacked into tempPath.
            if (File.Exists(zipFilePath) && new FileInfo(zipFilePath).Length != 0)
            {
                ZipFile.ExtractToDirectory(zipFilePath, Program.tempPath);
            }

            // Hands over only when the finished file is the last queued one; with two archives,
            // index 0 of 2 waits and index 1 (2 - 1) triggers ShowSelectUser.
            if (ZipFiles.Length - 1 == Array.IndexOf(ZipFiles, ActiveZipFile))
            {
                ShowSelectUser();
            }
        }

        private async void ShowSelectUser()
        {
            // A one-second pause leaves the completion message visible before the form is reset
            // and hidden.
            await Task.Delay(1000);
            DownloadMessageLabel.Text = "";
            downloadProgressBar.Value = 0;
            downloadProgressBar.Visible = false;
            this.Hide();
            Program.SelectUser.Show();
        }

        private void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            DownloadMessageLabel.Text = Program.GetTranslatedText("Downloading") + " " + 
                                        ActiveZipFile.Split('/')[ActiveZipFile.Split('/').Length - 1] + " files...";
            // ProgressPercentage runs from 0 to 100, which fits the bar's default Minimum and
            // Maximum, since the designer sets neither.
            downloadProgressBar.Value = e.ProgressPercentage;
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Single-letter shortcuts without modifiers: G opens the language list, E/T/S/M pick a
        /// device, F/L pick a version, O continues and X exits. Returning true consumes the key, so
        /// the focused control never receives these letters.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.G)
            {
                languageComboBox.Focus();
                languageComboBox.DroppedDown = true;
                return true;
            }
            
            if (keyData == Keys.E)
            {
                EyeGazeButton_Click(new object(), new EventArgs());
                return true;
            }
            
            if (keyData == Keys.T)
            {
                TouchButton_Click(new object(), new EventArgs());
                return true;
            }
            
            if (keyData == Keys.S)
            {
                SwitchButton_Click(new object(), new EventArgs());
                return true;
            }
            
            if (keyData == Keys.M)
            {
                MouseDwellButton_Click(new object(), new EventArgs());
                return true;
            }
            
            if (keyData == Keys.F)
            {
                // Setting Checked already raises CheckedChanged when the value changes; the direct
                // call makes the handler run even when Full was already checked.
                FullVersionButton.Checked = true;
                FullVersionButton_CheckedChanged(new object(), new EventArgs());
                return true;
            }
            
            if (keyData == Keys.L)
            {
                LiteVersionButton.Checked = true;
                LiteVersionButton_CheckedChanged( new object(), new EventArgs());
                return true;
            }
            
            if (keyData == Keys.O)
            {
                // O obeys the same gate as the button, so the shortcut cannot submit before the
                // selections are complete.
                if (Continue.Enabled)
                {
                    submitPackageButton_Click( new object(), new EventArgs());
                }
                return true;
            }
            if (keyData == Keys.X)
            {
                Exit_Click(new object(), new EventArgs());
                return true;
            }
            
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Each device handler paints its own button red and the other three gray, so at most one
        /// button is red and the submit code finds exactly that one.
        /// </summary>
        private void EyeGazeButton_Click(object sender, EventArgs e)
        {
            SelectInputDeviceFlag = true;
            EyeGazeButton.FlatAppearance.BorderColor = Color.FromName("Red");
            TouchButton.FlatAppearance.BorderColor = Color.FromName("Gray");
            SwitchButton.FlatAppearance.BorderColor = Color.FromName("Gray");
            MouseDwellButton.FlatAppearance.BorderColor = Color.FromName("Gray");

            if (SelectLanguageFlag && SelectInputDeviceFlag && SelectVersionFlag)
            {
                Continue.Enabled = true;
            }
        }

        private void TouchButton_Click(object sender, EventArgs e)
        {
            SelectInputDeviceFlag = true;
            EyeGazeButton.FlatAppearance.BorderColor = Color.FromName("Gray");
            TouchButton.FlatAppearance.BorderColor = Color.FromName("Red");
            SwitchButton.FlatAppearance.BorderColor = Color.FromName("Gray");
            MouseDwellButton.FlatAppearance.BorderColor = Color.FromName("Gray");

            if (SelectLanguageFlag && SelectInputDeviceFlag && SelectVersionFlag)
            {
                Continue.Enabled = true;
            }
        }

        private void SwitchButton_Click(object sender, EventArgs e)
        {
            SelectInputDeviceFlag = true;
            EyeGazeButton.FlatAppearance.BorderColor = Color.FromName("Gray");
            TouchButton.FlatAppearance.BorderColor = Color.FromName("Gray");
            SwitchButton.FlatAppearance.BorderColor = Color.FromName("Red");
            MouseDwellButton.FlatAppearance.BorderColor = Color.FromName("Gray");

            if (SelectLanguageFlag && SelectInputDeviceFlag && SelectVersionFlag)
            {
                Continue.Enabled = true;
            }
        }

        private void MouseDwellButton_Click(object sender, EventArgs e)
        {
            SelectInputDeviceFlag = true;
            EyeGazeButton.FlatAppearance.BorderColor = Color.FromName("Gray");
            TouchButton.FlatAppearance.BorderColor = Color.FromName("Gray");
            SwitchButton.FlatAppearance.BorderColor = Color.FromName("Gray");
            MouseDwellButton.FlatAppearance.BorderColor = Color.FromName("Red");

            if (SelectLanguageFlag && SelectInputDeviceFlag && SelectVersionFlag)
            {
                Continue.Enabled = true;
            }
        }

        private void FullVersionButton_CheckedChanged(object sender, EventArgs e)
        {
            // Either version choice sets the same flag; which version is used is read later from
            // the radio buttons' Checked state.
            SelectVersionFlag = true;
            
            if (SelectLanguageFlag && SelectInputDeviceFlag && SelectVersionFlag)
            {
                Continue.Enabled = true;
            }
        }

        private void LiteVersionButton_CheckedChanged(object sender, EventArgs e)
        {
            SelectVersionFlag = true;
            
            if (SelectLanguageFlag && SelectInputDeviceFlag && SelectVersionFlag)
            {
                Continue.Enabled = true;
            }
        }
    }
}
