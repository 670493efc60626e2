/*
 * Drives the real forms inside a Sandbox: startup through Program.Main, the download and extract
 * step on the choice form, and install through the user window. RunMain runs Main's message loop
 * and closes whichever form becomes visible first, so a startup test can read that form's controls
 * and then return. The tests set Program's static form fields (ImportPackage, SelectUser,
 * ExitForm) directly, because the forms reach one another through those fields.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using ImportPackageGUI;
using Microsoft.Win32;
using Xunit;

namespace PackageInstaller.Tests
{
    public class FormTests
    {
        readonly Sandbox sandbox = new Sandbox();

        /// <summary>
        /// Looks up a control by its designer Name among the form's top-level controls only; a
        /// nested control would not be found this way.
        /// </summary>
        static Control Find(Form form, string name) => form.Controls[name];

        /// <summary>Runs Program.Main; at the first idle moment with a form shown, looks at it if it is a T, and closes it.</summary>
        static void RunMain<T>(Action<T> look) where T : Form
        {
            // Declared before it is assigned so that the lambda can remove itself from
            // Application.Idle by reference.
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    // Removed before look runs, so only the first visible form is handled even
                    // though Idle keeps firing.
                    Application.Idle -= idle;
                    if (form is T shown)
                    {
                        look(shown);
                    }
                    // A form of another type is closed without calling look, which leaves the
                    // caller's captured variables at their initial values.
                    form.Close();
                }
            };
            Application.Idle += idle;
            Sandbox.CallPrivate("Main");
            // Also removed here in case Main returned before any form became visible.
            Application.Idle -= idle;
        }

        [Fact]
        public void StartUp_ShowsTheChoiceWithCaptionsAndLanguages_ForTheUsersFolderInTheRegistry()
        {
            // The last assertion expects usersPath to be built from this registry value, which
            // points at the sandbox root.
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders")
                .SetValue("Common Documents", sandbox.Root);
            // Reset so that values an earlier test left in these statics do not carry into this
            // run.
            Program.langCaptions = null;
            Program.Grid = null;
            string label = null;
            object[] languages = null;

            RunMain<Form1>(form =>
            {
                label = Find(form, "SelectLanguageLabel").Text;
                languages = ((ComboBox)Find(form, "languageComboBox")).Items.Cast<object>().ToArray();
            });

            Assert.Equal("Select Language", label);
            // Expects exactly these four entries, in this order.
            Assert.Equal(new object[] { "English", "Hebrew", "Arabic", "Arabic IL" }, languages);
            Assert.Equal(sandbox.Root + @"\smartbox\grid 3\users", Program.usersPath);
        }

        [Fact]
        public void StartUp_WhileGrid3Runs_ShowsTheAlertAndEnds()
        {
            // Copies /bin/sleep into the sandbox under the watched process name, makes it
            // executable, and runs it for 30 seconds, so the process is running when Main starts.
            var grid = Path.Combine(sandbox.Root, "Grid 3");
            File.Copy("/bin/sleep", grid);
            Process.Start("chmod", "+x \"" + grid + "\"").WaitForExit();
            using (var running = Process.Start(grid, "30"))
            {
                string alert = null;
                RunMain<Form2>(form => alert = Find(form, "AlertLabel").Text);
                // Killed before the assertions, because a failed assert would otherwise leave it
                // running until the sleep ends.
                running.Kill();

                Assert.Equal("Grid 3 is running. Close Grid 3, then start the installer again.", alert);
                // On the alert path the choice form must stay hidden.
                Assert.False(Program.ImportPackage.Visible);
            }
            // Cleared so that whatever this run left in Program.Grid does not reach later tests.
            Program.Grid = null;
        }

        [Fact]
        public void Continue_DownloadsAndExtractsTheChosenPackage_ThenShowsTheUserWindow()
        {
            // Builds a server folder holding one zipped package and sets PACKAGE_SERVER to that
            // folder's file: URI, which ends in a slash.
            var server = Path.Combine(sandbox.Root, "server");
            Directory.CreateDirectory(server);
            ZipFile.CreateFromDirectory(Path.Combine(Sandbox.Stubs, "packages", "Join-In_for_G3_English_Touch_Lite"),
                Path.Combine(server, "Join-In_for_G3_English_Touch_Lite.zip"));
            Environment.SetEnvironmentVariable("PACKAGE_SERVER", new Uri(server + "/").AbsoluteUri);
            var form = new Form1();
            // The choice form reaches the next window through Program.SelectUser, so both statics
            // are set before the form is shown.
            Program.ImportPackage = form;
            Program.SelectUser = new Form3();
            form.Show();

            ((ComboBox)Find(form, "languageComboBox")).SelectedItem = "English";
            ((Button)Find(form, "TouchButton")).PerformClick();
            ((RadioButton)Find(form, "LiteVersionButton")).Checked = true;
            ((Button)Find(form, "Continue")).PerformClick();
            // The download finishes later, so WaitFor processes messages until the user window is
            // visible or 30 seconds pass.
            Sandbox.WaitFor(() => Program.SelectUser.Visible);

            Assert.False(form.Visible);
            // The package's files are expected directly in tempPath; sorting the names keeps the
            // check independent of file system order.
            Assert.Equal(new[] { "Join-In Games.gridset", "Join-In Stories Lite.gridset", "Join-In.info" },
                Directory.GetFiles(Program.tempPath).Select(Path.GetFileName).OrderBy(f => f));
            Assert.Equal("The lite version of Join-In for touch in English is installed.", Program.secondMessage);

            // A package the server lacks is reported as a failed download, and the choice stays open to try again.
            Program.SelectUser.Hide();
            // Reuses the same form after the success. Switching the input kind selects a package
            // that is not in the server folder, so this download fails.
            form.Show();
            ((Button)Find(form, "SwitchButton")).PerformClick();
            ((Button)Find(form, "Continue")).PerformClick();
            // Continue being enabled again marks the end of the failed attempt.
            Sandbox.WaitFor(() => Find(form, "Continue").Enabled);
            Assert.Equal("The download failed. Press Continue to try again.", Find(form, "DownloadMessageLabel").Text);
            Assert.True(form.Visible);
            Assert.False(Program.SelectUser.Visible);
            form.Close();
        }

        /// <summary>
        /// Shared by the user-window tests. It puts a fresh Form1 and Form4 into Program's statics,
        /// checks that Install starts disabled, selects the named user folder and clicks Install.
        /// The click handler runs the install synchronously, so the result is ready once
        /// PerformClick returns.
        /// </summary>
        Form4 InstallThroughTheUserWindow(string user)
        {
            Program.ImportPackage = new Form1();
            Program.ExitForm = new Form4();
            var form = new Form3();
            form.Show();
            var install = (Button)Find(form, "Install");
            Assert.False(install.Enabled);

            var users = (ListBox)Find(form, "usersListBox");
            // Single throws if the sandbox lacks that folder, so the test fails at this point.
            users.SelectedItem = users.Items.Cast<DirectoryInfo>().Single(d => d.Name == user);
            install.PerformClick();

            Assert.False(form.Visible);
            Assert.True(Program.ExitForm.Visible);
            return (Form4)Program.ExitForm;
        }

        [Fact]
        public void UserWindow_InstallsIntoThePickedUser_ShowsTheResult_AndExitEndsTheProgram()
        {
            // Lays the package out the way a download leaves it, so no server is needed.
            Sandbox.Download("Join-In_for_G3_English_Eye_Gaze_Full");
            // Form4 shows secondMessage only after a successful install, so seeing it checks both
            // the flag and the text.
            Program.secondMessage = "The full version of Join-In for eye gaze in English is installed.";

            var result = InstallThroughTheUserWindow("Dana");

            Assert.True(File.Exists(Path.Combine(sandbox.Users, "Dana", "Grid Sets", "Join-In Stories.gridset")));
            Assert.Equal("Join-In is installed.", Find(result, "MessageLabel").Text);
            Assert.Equal(Program.secondMessage, Find(result, "SecondMessageLabel").Text);
            ((Button)Find(result, "Exit")).PerformClick();
            // Exit closes Form4, and its FormClosed handler closes ImportPackage; IsDisposed shows
            // that this chain of closes ran.
            Assert.True(Program.ImportPackage.IsDisposed);
        }

        [Fact]
        public void UserWindow_ReportsAFailedInstall_WithoutTheInstalledMessage()
        {
            // A user index that is not XML, merged with a minimal package index, makes the install
            // throw; the XML parser's message reaches MessageLabel through Program.message.
            Directory.CreateDirectory(Program.tempPath);
            File.WriteAllText(Path.Combine(sandbox.Users, "Dana", "Grid Sets", "GridSetsInfo.info"), "not an index");
            File.WriteAllText(Path.Combine(Program.tempPath, "Join-In.info"), "<FolderItem />");
            // Non-empty on purpose: the empty second label then proves that Form4 skipped it after
            // the failure.
            Program.secondMessage = "installed";

            var result = InstallThroughTheUserWindow("Dana");

            Assert.False(Program.InstallSucceeded);
            Assert.Contains("Data at the root level is invalid", Find(result, "MessageLabel").Text);
            Assert.Equal("", Find(result, "SecondMessageLabel").Text);
            result.Close();
        }
    }
}
