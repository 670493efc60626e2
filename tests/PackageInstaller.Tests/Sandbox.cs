/*
 * Gives each test a newly named folder under the system temp path, points Program's static paths
 * at it and copies the user folders from stubs/ into it. Tests share Program's statics, so the
 * assembly attribute turns off parallel test runs. The helpers copy folder trees, call Program's
 * private static methods through reflection, and process the message loop while waiting for a
 * condition.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ImportPackageGUI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PackageInstaller.Tests
{
    /// <summary>A fresh folder per test, laid out from the stand-in files in stubs/.</summary>
    class Sandbox
    {
        public static readonly string Stubs = FindStubs();
        /// <summary>
        /// The GUID in "N" format (32 hex digits, no dashes) gives every Sandbox its own folder.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "package-installer-" + Guid.NewGuid().ToString("N"));
        public string Users => Path.Combine(Root, "smartbox", "grid 3", "users");

        public Sandbox()
        {
            // The caption and suffix tables are loaded first, so GetTranslatedText works for forms
            // created without running Main.
            CallPrivate("LoadTextCaptions");
            CallPrivate("LoadLangSuffixes");
            Program.UserLanguage = "English";
            // The trailing slash matters because tempPath is built by string concatenation, which
            // gives <Root>/packages/Temp.
            Program.G3JoinInPackagesPath = Path.Combine(Root, "packages") + "/";
            Program.tempPath = Program.G3JoinInPackagesPath + "Temp";
            Program.rootBackupPath = Path.Combine(Root, "backups") + "/";
            Program.usersPath = Users;
            // Reset so that one test's result cannot satisfy the next test's assertions.
            Program.message = null;
            Program.InstallSucceeded = false;
            Copy(Path.Combine(Stubs, "grid3", "users"), Users);
            // An empty user folder, used for the case where the Grid Sets folder is missing.
            Directory.CreateDirectory(Path.Combine(Users, "Guest"));
        }

        /// <summary>Lays out a package from stubs/packages as the download leaves it.</summary>
        public static void Download(string package) =>
            Copy(Path.Combine(Stubs, "packages", package), Program.tempPath);

        /// <summary>
        /// Works only for parameterless non-public static methods; an unknown name makes GetMethod
        /// return null, and the Invoke call then throws.
        /// </summary>
        public static void CallPrivate(string method) =>
            typeof(Program).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

        public static void Copy(string from, string to)
        {
            // File.Copy is called without overwrite, so a file that already exists at the target
            // makes the copy throw.
            Directory.CreateDirectory(to);
            foreach (var file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            }
            foreach (var dir in Directory.GetDirectories(from))
            {
                Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
            }
        }

        public static void WaitFor(Func<bool> done)
        {
            var clock = Stopwatch.StartNew();
            // Gives up after 30 seconds, and the final Assert turns the timeout into a test
            // failure. DoEvents lets pending form messages and callbacks run on this thread
            // between checks.
            while (!done() && clock.Elapsed < TimeSpan.FromSeconds(30))
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        static string FindStubs()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binary folder until it finds a folder containing stubs. If
            // none exists, GetDirectoryName eventually returns null and Path.Combine throws.
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return Path.Combine(dir, "stubs");
        }
    }
}
