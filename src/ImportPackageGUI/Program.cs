/*
 * Installs a staged package of gridset files and their index into one chosen user's folder. Main
 * loads the caption and language-suffix tables, builds the forms and looks for a matching running
 * process. If one is found, it shows an alert and stops. Otherwise it reads the users root from
 * the registry and opens the import form when at least one user folder exists. HandleUserPath then
 * runs the install for one user folder in a fixed order: check folders, back up old-format and
 * same-named files, merge the .info index, and copy the staged files. The steps share static
 * state: userPath, backupPath and the result fields message and InstallSucceeded.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ImportPackageGUI
{
    static class Program
    {
        /// <summary>
        /// Packages are staged under the current user's local temp folder. tempPath below is built
        /// by string concatenation, so this value must keep its trailing backslash.
        /// </summary>
        public static string G3JoinInPackagesPath = Environment.ExpandEnvironmentVariables(@"%USERPROFILE%\AppData\Local\Temp\G3JoinInPackages\");
        /// <summary>
        /// Staging folder holding the .gridset, .gridsetx and .info files that HandleUserPath
        /// checks, compares against and copies from.
        /// </summary>
        public static string tempPath = G3JoinInPackagesPath + @"Temp";
        /// <summary>
        /// Root under which each backup step creates its own timestamped subfolder. The trailing
        /// backslash lets folder names be appended directly.
        /// </summary>
        public static string rootBackupPath = Environment.ExpandEnvironmentVariables(@"%USERPROFILE%\Documents\Join-In Backups\");
        /// <summary>
        /// Namespace of the type attribute the index uses to tell gridset items from folder items.
        /// </summary>
        public static XNamespace XsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>
        /// Highest numeric suffix tried by GetIdxAddition and BackupFoldersNames when a name is
        /// already taken.
        /// </summary>
        private const int IDX_LIMIT = 20;
        /// <summary>
        /// Set only by ReadUsersPathFromRegistry. It stays null if the registry key or value is
        /// missing, and Main then shows the users-folder error.
        /// </summary>
        public static string usersPath;
        /// <summary>
        /// Set by HandleUserPath to the user's Grid Sets folder. Every file helper below builds its
        /// paths from it, so the helpers must run after it is set.
        /// </summary>
        private static string userPath;
        /// <summary>
        /// Shared by both backup steps: each overwrites it before moving files, and BackupFile uses
        /// whichever value was set last.
        /// </summary>
        public static string backupPath;
        /// <summary>
        /// Text for the UI: the translated success message, or the reason FoldersExist returned
        /// false.
        /// </summary>
        public static string message;
        public static string secondMessage;
        private static string userInfoText;
        public static bool PackageImported = false;
        /// <summary>
        /// Set true only after every step of HandleUserPath has returned without throwing.
        /// </summary>
        public static bool InstallSucceeded = false;

        /// <summary>
        /// Holds the last matching process found in Main. Any non-null value makes Main refuse to
        /// install.
        /// </summary>
        public static Process Grid;

        /// <summary>
        /// Parsed caption table: each key maps to an object of language names and texts, as read by
        /// GetTranslatedText.
        /// </summary>
        public static JObject langCaptions;
        /// <summary>
        /// Array of objects with "language" and "suffix" strings, used by UpdateFoldersToNewFormat
        /// to rename the endings of folder names.
        /// </summary>
        public static JArray langSuffixes;
        /// <summary>
        /// First word of the UI culture's English name, used as the language key into langCaptions.
        /// </summary>
        public static string UserLanguage;

        public static Form ImportPackage;
        public static Form SelectUser;
        public static Form ExitForm;

        [STAThread]
        static void Main()
        {
            // The tables and language are loaded first, so GetTranslatedText can answer by the
            // time the forms or HandleUserPath ask.
            LoadTextCaptions();
            LoadLangSuffixes();
            ReadLanguage();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            ImportPackage = new Form1();
            SelectUser = new Form3();
            ExitForm = new Form4();

            // Scans every running process. If several names match, the last one seen is kept; only
            // whether any was found matters below.
            foreach (Process process in Process.GetProcesses())
            {
                if (!string.IsNullOrEmpty(process.ProcessName))
                {
                    if (process.ProcessName.StartsWith("Grid 3"))
                    {
                        Grid = process;
                    }     
                }
            }

            // The alert form runs its own message loop. After it closes, the second check returns,
            // because Grid is not re-read and nothing is installed once a match was seen.
            if (Grid != null)
            {
                Application.Run(new Form2()); // Alert Form
            }

            if (Grid != null)
            {
                return;
            }
            ReadUsersPathFromRegistry();

            if (Directory.Exists(rootBackupPath))
            {
                Directory.CreateDirectory(rootBackupPath);
            }

            // Each top-level subfolder of usersPath counts as one user. The import form only opens
            // when at least one exists.
            if (Directory.Exists(usersPath))
            {
                string[] users = Directory.GetDirectories(usersPath, "*", SearchOption.TopDirectoryOnly);
                if (users.Length == 0)
                {
                    MessageBox.Show("Cannot find any Grid 3 user");
                    return;
                }

                if (users.Length > 0)
                {
                    Application.Run(ImportPackage);
                }
            }
            else
            {
                MessageBox.Show("Cannot find users folder.\n'" + usersPath + "'");
            }   
        }

        /// <summary>
        /// Reads the embedded JSON caption table. If the resource name does not match the manifest
        /// name, the stream is null and the StreamReader constructor throws.
        /// </summary>
        private static void LoadTextCaptions()
        {
            var assembly = Assembly.GetExecutingAssembly();
            var resourceName = "PackageInstaller.Resources.LangCaptions.json";

            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            using (StreamReader reader = new StreamReader(stream))
            {
                langCaptions = JObject.Parse(reader.ReadToEnd());
            }
        }

        /// <summary>
        /// Same pattern as LoadTextCaptions, but the content is parsed as a JSON array.
        /// </summary>
        private static void LoadLangSuffixes()
        {
            var assembly = Assembly.GetExecutingAssembly();
            var resourceName = "PackageInstaller.Resources.LangSuffixes.json";

            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            using (StreamReader reader = new StreamReader(stream))
            {
                langSuffixes = JArray.Parse(reader.ReadToEnd());
            }
        }

        private static void ReadLanguage()
        {
            // Splitting on the space keeps only the language, e.g. "German (Germany)" gives
            // "German".
            UserLanguage = CultureInfo.CurrentUICulture.EnglishName.Split(' ')[0];
        }

        public static void ShowImportPackageForm()
        {
            ImportPackage.Show();
        }

        /// <summary>
        /// Builds usersPath from the machine-wide Common Documents shell folder. It returns without
        /// setting the path if the key or the value is missing.
        /// </summary>
        private static void ReadUsersPathFromRegistry()
        {
            RegistryKey hklm = Registry.LocalMachine;
            RegistryKey shellFolders = hklm.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders");
            if (shellFolders == null)
            {
                return;
            }
            object commonDocuments = shellFolders.GetValue("Common Documents");
            if (commonDocuments == null)
            {
                return;
            }
            usersPath = commonDocuments.ToString() + @"\smartbox\grid 3\users";
        }

        /// <summary>
        /// The order matters. Old-format backups are moved out first. Next, files whose names
        /// exactly match a staged file are moved to a backup folder, so the non-overwriting
        /// File.Copy at the end does not meet them. The index is merged before the files are
        /// copied. If FoldersExist fails, message holds the reason and InstallSucceeded stays
        /// false.
        /// </summary>
        public static void HandleUserPath(string UserPath)
        {
            userPath = UserPath + @"\Grid Sets";
            
            if (!FoldersExist())
            {
                return;
            }

            ClearOldBackupFormatFiles();
            HandleDuplicatedFiles();
            UpdateUserInfo();
            CopyGridsetFileToUser();

            message = GetTranslatedText("JoinInstalled");
            InstallSucceeded = true;
        }

        /// <summary>
        /// The user folder is checked first, so message names the first missing folder only.
        /// </summary>
        private static bool FoldersExist()
        {
            if (!Directory.Exists(userPath))
            {
                message = GetTranslatedText("NoGridSetsFolder") + "\n'" + userPath + "'";
                return false;
            }

            if (!Directory.Exists(tempPath))
            {
                message = GetTranslatedText("NoTempFolder") + "\n'" + tempPath + "'";
                return false;
            }

            return true;
        }

        private static void ClearOldBackupFormatFiles()
        {
            // The prefix keeps this folder apart from the duplicate backup folder made in the same
            // minute by HandleDuplicatedFiles.
            backupPath = rootBackupPath + "OldFormatBackupFiles_" + GetBackupTimestamp();
            Directory.CreateDirectory(backupPath);

            // Selects earlier-style backup copies: names with the package prefix that contain "
            // backup", the form GetDateAddition produces.
            var FileList = Directory.GetFiles(userPath, "*.gridset", SearchOption.TopDirectoryOnly)
                .Select(x => GetFilesName(x))
                .Where(filename => filename.StartsWith("Join-In") && filename.Contains(" backup"));

            foreach (var file in FileList)
            {
                BackupFile(file);
            }

            var FileListx = Directory.GetFiles(userPath, "*.gridsetx", SearchOption.TopDirectoryOnly)
                .Select(x => GetFilesName(x))
                .Where(filename_x => filename_x.StartsWith("Join-In") && filename_x.Contains(" backup"));

            foreach (var file in FileListx)
            {
                BackupFile(file);
            }

            // Deleting the folder when nothing was moved avoids leaving empty timestamped folders
            // behind.
            if (Directory.GetFiles(backupPath).Length == 0)
            {
                Directory.Delete(backupPath);
            }
        }

        private static void HandleDuplicatedFiles()
        {
            // Two runs in the same minute give the same folder name; CreateDirectory returns
            // normally when the folder already exists.
            backupPath = rootBackupPath + GetBackupTimestamp();
            Directory.CreateDirectory(backupPath);

            var gridsetFilesInUserFolder = Directory.GetFiles(userPath, "*.gridset", SearchOption.TopDirectoryOnly)
                .Select(x => GetFilesName(x));

            var gridsetFilesInTempFolder = Directory.GetFiles(tempPath, "*.gridset", SearchOption.TopDirectoryOnly)
                .Select(x => GetFilesName(x));

            // Intersect compares bare file names with the default string comparer, so only
            // exact-case matches are moved.
            var duplicatedGridsetFiles = gridsetFilesInUserFolder.Intersect(gridsetFilesInTempFolder);

            foreach (var duplicatedGridsetFile in duplicatedGridsetFiles)
            {
                BackupFile(duplicatedGridsetFile);
            }

            var gridsetxFilesInUserFolder = Directory.GetFiles(userPath, "*.gridsetx", SearchOption.TopDirectoryOnly)
                .Select(x => GetFilesName(x));

            var gridsetxFilesInTempFolder = Directory.GetFiles(tempPath, "*.gridsetx", SearchOption.TopDirectoryOnly)
                .Select(x => GetFilesName(x));

            var duplicatedGridsetxFiles = gridsetxFilesInUserFolder.Intersect(gridsetxFilesInTempFolder);

            foreach (var duplicatedGridsetxFile in duplicatedGridsetxFiles)
            {
                BackupFile(duplicatedGridsetxFile);
            }

            if (Directory.GetFiles(backupPath).Length == 0)
            {
                Directory.Delete(backupPath);
            }
        }

        /// <summary>
        /// File.Copy without overwrite throws if the target exists. HandleDuplicatedFiles runs
        /// first to move exact-name matches out of the way.
        /// </summary>
        private static void CopyGridsetFileToUser()
        {
            foreach (var gridsetFile in Directory.GetFiles(tempPath, "*.gridset", SearchOption.TopDirectoryOnly))
            {
                File.Copy(gridsetFile, userPath + "\\" + Path.GetFileName(gridsetFile));
            }

            foreach (var gridsetFilex in Directory.GetFiles(tempPath, "*.gridsetx", SearchOption.TopDirectoryOnly))
            {
                File.Copy(gridsetFilex, userPath + "\\" + Path.GetFileName(gridsetFilex));
            }
        }   
        
        /// <summary>
        /// Each staged .info index is merged into the same user index file in turn, so later merges
        /// see the results of earlier ones.
        /// </summary>
        private static void UpdateUserInfo()
        {
            foreach (var infoFile in Directory.GetFiles(tempPath, "*.info", SearchOption.TopDirectoryOnly))
            {
                MergeUserInfoFile(infoFile);
            }   
        }

        private static void MergeUserInfoFile(string injectedInfoPath)
        {
            string userInfoPath = userPath + "\\GridSetsInfo.info";
            string userInfoContent = File.ReadAllText(userInfoPath);
            XElement userXml = XElement.Parse(userInfoContent);
            // Both indexes are brought to the new folder names before comparing, so the name test
            // below compares renamed names.
            UpdateFoldersToNewFormat(userXml);

            // The root's first child is the pages container. If it is empty, the user has no
            // entries yet, and the staged index replaces the file unchanged, without the folder
            // renaming.
            XElement userPagesElm = userXml.Elements().First();
            if (userPagesElm.Elements().Count() == 0)
            {
                File.WriteAllText(userInfoPath, File.ReadAllText(injectedInfoPath));
                return;
            }

            // Removes page-level entries whose names mark them as old backups, matching the files
            // ClearOldBackupFormatFiles moved out.
            foreach (var page in userPagesElm.Elements())
            {
                page.Elements().Where(item => item.Attribute("Name").Value.StartsWith("Join-In") && item.Attribute("Name").Value.Contains(" backup")).Remove();
            }

            // This is a deferred query: it is re-evaluated on every enumeration. Gridsets added
            // into userXml during the loop are therefore seen by later iterations.
            var oldPackageGridsets = userXml.Descendants("ExplorerItem").Where(el => el.Attribute(XsiNamespace + "type").Value == "GridSetItem");

            XElement newPackageXml = XElement.Parse(File.ReadAllText(injectedInfoPath));
            UpdateFoldersToNewFormat(newPackageXml);

            // For each staged gridset: skip it if the same name exists. Otherwise place it in a
            // same-named user folder, or move its whole folder onto a page with room.
            foreach (var gridsetElm in newPackageXml.Descendants("ExplorerItem").Where(el => el.Attribute(XsiNamespace + "type").Value == "GridSetItem"))
            {
                bool alreadyExist = false;
                foreach (var existGridset in oldPackageGridsets)
                {
                    if (existGridset.Attribute("Name").Value == gridsetElm.Attribute("Name").Value)
                    {
                        alreadyExist = true;
                        break;
                    }
                }
                if (alreadyExist)
                {
                    continue;
                }

                // A gridset sits three levels below its folder (folder, container, list, gridset).
                // If that ancestor element is itself named FolderItem, the gridset is skipped.
                XElement folderToPlaceElm = gridsetElm.Parent.Parent.Parent;

                if (folderToPlaceElm.Name == "FolderItem")
                {
                    continue;
                }
                
                bool needToPlaceInThisFolder = false;

                // Looks for a page-level user folder with the same renamed name, whose gridset
                // list has fewer than 12 entries. If matching folders exist but every list is
                // full, the flag is still true, so the gridset is skipped, e.g. a matching folder
                // with 12 gridsets.
                foreach (var gridset in oldPackageGridsets)
                {
                    XElement parentFolder = gridset.Parent.Parent.Parent;
                    if (parentFolder.Name == "FolderItem")
                    {
                        continue;
                    }
                    if (parentFolder.Attribute("Name").Value == folderToPlaceElm.Attribute("Name").Value)
                    {
                        needToPlaceInThisFolder = true;
                        var numOfGridsetsInFolder = gridset.Parent.Elements().Count();
                        if (numOfGridsetsInFolder < 12)
                        {
                            gridset.Parent.Add(gridsetElm);
                            break;
                        }
                    }
                }

                if (needToPlaceInThisFolder)
                {
                    continue;
                }

                // Stays true only when no page has fewer than 12 items. In that case a new
                // ExplorerPage is created holding the folder.
                bool existingPageHasFreeSpace = true;
                foreach (var page in userPagesElm.Elements())
                {
                    int numOfGridsetsInPage = page.Elements().Count();
                    if (numOfGridsetsInPage < 12)
                    {
                        existingPageHasFreeSpace = false;
                        // Places the whole staged folder, with all its gridsets, on the first page
                        // with fewer than 12 items.
                        page.Add(folderToPlaceElm);
                        break;
                    }
                }

                if (existingPageHasFreeSpace)
                {
                    XElement newExplorerPage = new XElement("ExplorerPage");
                    newExplorerPage.Add(folderToPlaceElm);
                    userPagesElm.Add(newExplorerPage);
                }

                foreach (var itemInTempFolder in folderToPlaceElm.Elements().First().Elements().First().Elements())
                {
                    bool itemExist = oldPackageGridsets.Any(item => item.Attribute("Name").Value == itemInTempFolder.Attribute("Name").Value);
                    if (!itemExist)
                    {
                        oldPackageGridsets.Append(itemInTempFolder);
                    }
                }
            }

            // Writes the renamed folder names and all new placements back over the user index.
            File.WriteAllText(userInfoPath, userXml.ToString());
        }

        /// <summary>
        /// Renames folder items on every page in two steps. First it maps three legacy name
        /// prefixes to shorter forms. Then it replaces the first matching "language" ending from
        /// langSuffixes with its "suffix". Replace swaps every occurrence of that text in the name,
        /// not only the ending.
        /// </summary>
        private static void UpdateFoldersToNewFormat(XElement root)
        {
            XElement pagesElm = root.Elements().First();
            if (pagesElm.Elements().Count() == 0)
            {
                return;
            }
            foreach (var page in pagesElm.Elements())
            {
                var folders = page.Elements().Where(item => item.Attribute(XsiNamespace + "type").Value == "FolderItem");
                foreach (var folder in folders)
                {
                    if (folder.Attribute("Name").Value.StartsWith("Join-In Apps"))
                    {
                        folder.Attribute("Name").Value = folder.Attribute("Name").Value.Replace("Join-In Apps", "Join-In");
                    }
                    else if (folder.Attribute("Name").Value.StartsWith("Join-In Lite Apps"))
                    {
                        folder.Attribute("Name").Value = folder.Attribute("Name").Value.Replace("Join-In Lite Apps", "Join-In Lite");
                    }
                    else if (folder.Attribute("Name").Value.StartsWith("Join-In for Symbol Users"))
                    {
                        folder.Attribute("Name").Value = folder.Attribute("Name").Value.Replace("Join-In for Symbol Users", "Join-In Symbol");
                    }   
                    foreach (JObject lang in langSuffixes)
                    {
                        var old = lang.GetValue("language").ToString();
                        var newFormat = lang.GetValue("suffix").ToString();
                        if (folder.Attribute("Name").Value.EndsWith(old))
                        {
                            folder.Attribute("Name").Value = folder.Attribute("Name").Value.Replace(old, newFormat);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves a user file, given by bare name, into the current backupPath folder under the same
        /// name.
        /// </summary>
        private static void BackupFile(string targetFile)
        {
            string backupFileName = backupPath + "\\" + targetFile;
            if (backupFileName == null)
            {
                return;
            }
            MoveUserFile(targetFile, backupFileName);
        }

        /// <summary>
        /// targetFile is a bare name resolved against userPath. File.Move throws if newPathName
        /// already exists.
        /// </summary>
        private static void MoveUserFile(string targetFile, string newPathName)
        {
            File.Move(userPath + "\\" + targetFile, newPathName);
        }

        /// <summary>
        /// No zero padding is used: day 5 of month 3 gives " backup 5-3-" followed by the
        /// four-digit year.
        /// </summary>
        private static string GetDateAddition()
        {
            DateTime date = DateTime.Now;
            return " backup " + Convert.ToString(date.Day) + "-" + Convert.ToString(date.Month) + "-" + Convert.ToString(date.Year);
        }

        /// <summary>
        /// Minute resolution in year-month-day order, so backup folder names sort chronologically.
        /// </summary>
        private static string GetBackupTimestamp()
        {
            return DateTime.Now.ToString("yyyy-MM-dd_HH-mm");
        }

        /// <summary>
        /// Returns the path unchanged if it is free. Otherwise it tries " (1)" to " (20)" before
        /// ".gridset" and returns the first free name, or null when all 20 are taken. For example,
        /// if "a.gridset" exists it yields "a (1).gridset"; a ".gridsetx" path becomes "a
        /// (1).gridsetx".
        /// </summary>
        private static string GetIdxAddition(string newPath)
        {
            if (!File.Exists(newPath))
            {
                return newPath;
            }

            for (int i = 1; i <= IDX_LIMIT; i++)
            {
                if (!File.Exists(newPath.Replace(".gridset", " (" + i + ").gridset")))
                {
                    return newPath.Replace(".gridset", " (" + i + ").gridset");
                }
            }

            return null;
        }

        /// <summary>
        /// Returns only the file name with its extension, which the backup and copy steps recombine
        /// with a folder.
        /// </summary>
        private static string GetFilesName(string fileFullPath)
        {
            FileInfo fileInfo = new FileInfo(fileFullPath);
            return fileInfo.Name;
        }

        /// <summary>
        /// Relative to the process working directory, not to tempPath.
        /// </summary>
        public static void CreateTempFolder()
        {
            Directory.CreateDirectory(Directory.GetCurrentDirectory() + "\\Temp");
        }

        /// <summary>
        /// A missing key returns an empty string. A key with no entry for UserLanguage falls back
        /// to its "English" entry. The cast assumes every key maps to a JSON object.
        /// </summary>
        public static string GetTranslatedText(string key)
        {
            if (!langCaptions.TryGetValue(key, out JToken captionsForKey))
            {
                return "";
            }
            
            if (((JObject)captionsForKey).TryGetValue(UserLanguage, out JToken translation))
            {
                return translation.ToString();
            }
            else
            {
                return ((JObject)captionsForKey)["English"].ToString();
            }
        }

        /// <summary>
        /// Counts the direct children of the first ExplorerPage element found anywhere in the file.
        /// </summary>
        private static int GetNumberOfFolders(string infoPath)
        {
            return XElement.Parse(File.ReadAllText(infoPath)).Descendants().Where(x => x.Name == "ExplorerPage").First().Elements().Count();
        }

        /// <summary>
        /// Adds the staged index's first-page items to the first user page where the combined count
        /// stays within 12. If no page has room, it appends the staged page as a new page once the
        /// last one is checked.
        /// </summary>
        private static void UpdateUserInfoFile(int numOfFolders, string injectedInfoPath)
        {
            string userInfoPath = userPath + "\\GridSetsInfo.info";
            string userInfoContent = File.ReadAllText(userInfoPath);
            XElement userXml = XElement.Parse(userInfoContent);

            XElement userPagesElm = userXml.Elements().First();
            if (userPagesElm.Elements().Count() == 0)
            {
                File.WriteAllText(userInfoPath, File.ReadAllText(injectedInfoPath));
                return;
            }

            // The staged file is reparsed each pass, giving fresh elements. Example: with 3 staged
            // items and pages holding 11 and 5, page 0 fails (14) and page 1 takes them (8).
            for (int i = 0; i < userPagesElm.Elements().Count(); i++)
            {
                XElement newPackageXml = XElement.Parse(File.ReadAllText(injectedInfoPath));
                if (numOfFolders + userPagesElm.Elements().ElementAt(i).Elements().Count() <= 12)
                {
                    foreach (var item in newPackageXml.Elements().First().Elements().First().Elements())
                    {
                        userPagesElm.Elements().ElementAt(i).Add(item);
                    }
                    break;
                }
                else if (i == userPagesElm.Elements().Count() - 1)
                {
                    userPagesElm.Add(newPackageXml.Elements().First().Elements().First());
                    break;
                }
            }

            File.WriteAllText(userInfoPath, userXml.ToString());
        }

        /// <summary>
        /// "x.gridset" becomes "x backup D-M-YYYY.gridset", then takes a " (i)" index through
        /// GetIdxAddition if that name is taken.
        /// </summary>
        private static string GetNewPath(string targetFile)
        {
            string dateAddition;
            dateAddition = GetDateAddition();
            return GetIdxAddition(targetFile.Replace(".gridset", dateAddition + ".gridset"));
        }

        /// <summary>
        /// Works on raw text rather than XML. It relies on the type attribute directly preceding
        /// Name with exactly this quoting, and takes each folder's last attribute as its name. A
        /// matching user folder gets the date text appended, or the date plus the first free " (i)"
        /// if the dated name already exists.
        /// </summary>
        private static void BackupFoldersNames(string injectedInfoPath)
        {
            string userInfoPath = userPath + "\\GridSetsInfo.info";
            string fileContent = File.ReadAllText(userInfoPath);
            string packageContent = File.ReadAllText(injectedInfoPath);
            XElement packageXml = XElement.Parse(packageContent);
            foreach (XElement folder in packageXml.Elements().First().Elements().First().Elements())
            {
                string oldform = "type=\"FolderItem\" Name=\"" + folder.LastAttribute.Value + "\"";
                if (fileContent.Contains(oldform))
                {
                    if (fileContent.Contains("type=\"FolderItem\" Name=\"" + folder.LastAttribute.Value + GetDateAddition() + "\""))
                    {
                        for (int i = 1; i <= IDX_LIMIT; i++)
                        {
                            if (!fileContent.Contains("type=\"FolderItem\" Name=\"" + folder.LastAttribute.Value + GetDateAddition() + " (" + i + ")\""))
                            {
                                fileContent = fileContent.Replace(oldform, "type=\"FolderItem\" Name=\"" + folder.LastAttribute.Value + GetDateAddition() + " (" + i + ")\"");
                                break;
                            }
                        }
                    }
                    else
                    {
                        fileContent = fileContent.Replace(oldform, "type=\"FolderItem\" Name=\"" + folder.LastAttribute.Value + GetDateAddition() + "\"");
                    }
                }
            }
            File.WriteAllText(userInfoPath, fileContent);
        }
    }
}
