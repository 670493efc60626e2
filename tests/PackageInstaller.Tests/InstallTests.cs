/*
 * Calls Program.HandleUserPath directly on sandbox user folders after Sandbox.Download lays a
 * package out in tempPath. Each test then checks Program's result fields, the backups, the copied
 * gridset files and the merged GridSetsInfo.info index. The helpers read that index as XML: Folder
 * finds the single ExplorerItem with a given Name, and GridsetNames lists the names of all
 * ExplorerItems beneath it.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ImportPackageGUI;
using Xunit;

namespace PackageInstaller.Tests
{
    public class InstallTests
    {
        readonly Sandbox sandbox = new Sandbox();

        string GridSets(string user) => Path.Combine(sandbox.Users, user, "Grid Sets");

        /// <summary>
        /// Single fails the test when the name is missing or appears more than once.
        /// </summary>
        static XElement Folder(XElement index, string name) =>
            index.Descendants("ExplorerItem").Single(item => (string)item.Attribute("Name") == name);

        static string[] GridsetNames(XElement folder) =>
            folder.Descendants("ExplorerItem").Select(item => (string)item.Attribute("Name")).ToArray();

        [Fact]
        public void Install_BacksUpReplacedGridsets_MergesTheIndex_AndCopiesTheGridsets()
        {
            Sandbox.Download("Join-In_for_G3_English_Touch_Lite");

            Program.HandleUserPath(Path.Combine(sandbox.Users, "Dana"));

            Assert.True(Program.InstallSucceeded);
            Assert.Equal("Join-In is installed.", Program.message);
            // Backups are searched in all subfolders of rootBackupPath.
            var backups = Directory.GetFiles(Program.rootBackupPath, "*.gridset", SearchOption.AllDirectories);
            // The replaced user file's earlier content must be kept in its backup.
            Assert.Equal("Dana's Join-In Games gridset", File.ReadAllText(backups.Single(f => f.EndsWith("Join-In Games.gridset"))).Trim());
            // An older backup gridset from the user folder is expected under a path that contains
            // OldFormatBackupFiles_.
            Assert.Contains(backups, f => f.Contains("OldFormatBackupFiles_") && f.EndsWith("Join-In English backup 3-5-2024.gridset"));
            // The user's own gridset stays next to the two from the package.
            Assert.Equal(new[] { "Join-In Games.gridset", "Join-In Stories Lite.gridset", "My Chat.gridset" },
                Directory.GetFiles(GridSets("Dana"), "*.gridset").Select(Path.GetFileName).OrderBy(f => f));
            // The package's content replaced the user's file.
            Assert.StartsWith("Join-In Games gridset from", File.ReadAllText(Path.Combine(GridSets("Dana"), "Join-In Games.gridset")));
            var index = XElement.Load(Path.Combine(GridSets("Dana"), "GridSetsInfo.info"));
            Assert.Equal(new[] { "Join-In Games", "Join-In Stories Lite" }, GridsetNames(Folder(index, "Join-In EN")));
            // No entry with " backup" in its name may remain in the merged index.
            Assert.DoesNotContain(index.Descendants("ExplorerItem"), item => ((string)item.Attribute("Name")).Contains(" backup"));
        }

        [Fact]
        public void Install_IntoAnEmptyIndex_TakesThePackageIndexAsItIs()
        {
            Sandbox.Download("Join-In_for_G3_Hebrew_Switch_Full");

            Program.HandleUserPath(Path.Combine(sandbox.Users, "Noam"));

            Assert.True(Program.InstallSucceeded);
            // With nothing to merge, the user's index must match the package index text exactly.
            Assert.Equal(File.ReadAllText(Path.Combine(Program.tempPath, "Join-In.info")),
                File.ReadAllText(Path.Combine(GridSets("Noam"), "GridSetsInfo.info")));
            Assert.True(File.Exists(Path.Combine(GridSets("Noam"), "Join-In Songs.gridset")));
        }

        [Fact]
        public void Install_PutsANewPackageFolderOnANewPage_WhenEveryPageIsFull()
        {
            var infoPath = Path.Combine(GridSets("Dana"), "GridSetsInfo.info");
            var index = XElement.Load(infoPath);
            var page = index.Element("Pages").Element("ExplorerPage");
            // Thirteen items: the old backup entry among them is dropped before the merge.
            for (int i = page.Elements().Count(); i < 13; i++)
            {
                // Each filler item gets an xsi:type of GridSetItem, built from
                // Program.XsiNamespace, and a distinct name.
                page.Add(new XElement("ExplorerItem", new XAttribute(Program.XsiNamespace + "type", "GridSetItem"), new XAttribute("Name", "Chat " + i)));
            }
            index.Save(infoPath);
            Sandbox.Download("Join-In_for_G3_Hebrew_Switch_Full");

            Program.HandleUserPath(Path.Combine(sandbox.Users, "Dana"));

            // A second page must be created, and the new package folder must be placed on it.
            var pages = XElement.Load(infoPath).Element("Pages").Elements("ExplorerPage").ToArray();
            Assert.Equal(2, pages.Length);
            Assert.Equal(new[] { "Join-In Songs" }, GridsetNames(Folder(pages[1], "Join-In HE")));
        }

        [Fact]
        public void Install_ReportsAMissingGridSetsFolderOrDownloadFolder_AndDoesNotSucceed()
        {
            // The sandbox creates this user folder empty, so it has no Grid Sets folder.
            Program.HandleUserPath(Path.Combine(sandbox.Users, "Guest"));
            Assert.StartsWith("Cannot find the user's Grid Sets folder.", Program.message);

            // This user has a Grid Sets folder, but nothing was downloaded into tempPath.
            Program.HandleUserPath(Path.Combine(sandbox.Users, "Dana"));
            Assert.StartsWith("Cannot find the downloaded gridsets folder.", Program.message);
            // Checked once after both calls, so the flag reflects the outcome of the second call.
            Assert.False(Program.InstallSucceeded);
        }
    }
}
