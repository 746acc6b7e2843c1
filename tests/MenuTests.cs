/*
 * Drives Form1's shortcut menu with real files in the Source folder and checks the item texts and
 * the Index keys saved to the config. Bar.Start takes keys and values in pairs, so Index settings
 * can seed a saved order before the form reads the folder. Item texts drop the .lnk or .url
 * extension, in either case.
 */
using System;
using System.IO;
using Xunit;

namespace MyShortcuts.Tests
{
    public class MenuTests
    {
        public MenuTests()
        {
            Bar.Reset();
        }

        [Fact]
        public void FirstRunMovesTheBundledLinksIntoTheSourceFolder()
        {
            // A link of the same name left in the source folder, as after a reinstall, is replaced.
            Directory.CreateDirectory(Bar.Source);
            File.Copy(Bar.FolderLink, Path.Combine(Bar.Source, "MyComputer.lnk"));
            Form1 form = Bar.Start();

            Assert.False(File.Exists(Path.Combine(Bar.AppDir, "MyComputer.ln")));
            // A byte match with the as-built copy shows that the bundled link overwrote the
            // Folder.lnk copy placed under its name.
            Assert.Equal(File.ReadAllBytes(Path.Combine(Bar.AppDir, "as-built", "MyComputer.ln")),
                File.ReadAllBytes(Path.Combine(Bar.Source, "MyComputer.lnk")));
            Assert.True(File.Exists(Path.Combine(Bar.Source, "Notepad.exe.lnk")));
            Assert.Contains("MyComputer", Bar.MenuTexts(form));
            Assert.Contains("Notepad", Bar.MenuTexts(form));
            Assert.Equal("False", Bar.Setting("FirstTimeRun"));
            form.Close();
        }

        [Fact]
        public void MenuListsFoldersFirstThenLinksInSavedOrderAndRenumbersWhenOneIsGone()
        {
            Directory.CreateDirectory(Path.Combine(Bar.Source, "Sub"));
            File.Copy(Bar.FolderLink, Path.Combine(Bar.Source, "A.lnk"));
            File.Copy(Bar.FolderLink, Path.Combine(Bar.Source, "B.lnk"));
            File.WriteAllText(Path.Combine(Bar.Source, "C.url"), "[InternetShortcut]\r\nURL=http://localhost/\r\n");
            File.WriteAllText(Path.Combine(Bar.Source, "D.URL"), "[InternetShortcut]\r\nURL=http://localhost/\r\n");
            Form1 form = Bar.Start("Index:0:" + Bar.SourceKey, "B.lnk", "Index:1:" + Bar.SourceKey, "MyComputer.lnk",
                "Index:2:" + Bar.SourceKey, "Notepad.exe.lnk", "Index:3:" + Bar.SourceKey, "D.URL");

            // Expected order is the subfolder, then the saved Index entries 0 to 3, then the
            // unsaved A.lnk and C.url, which are saved next as Index 4 and 5.
            Assert.Equal(new[] { "Sub", "B", "MyComputer", "Notepad", "D", "A", "C" }, Bar.MenuTexts(form));
            Assert.Equal("A.lnk", Bar.Setting("Index:4:" + Bar.SourceKey));
            Assert.Equal("C.url", Bar.Setting("Index:5:" + Bar.SourceKey));

            File.Delete(Path.Combine(Bar.Source, "B.lnk"));
            // With B gone, Refresh shifts the remaining entries down, so Index 0 becomes
            // MyComputer.lnk, C.url moves to 4, and 5 is removed.
            Bar.ClickContextMenu(form, "Refresh");

            Assert.Equal(new[] { "Sub", "MyComputer", "Notepad", "D", "A", "C" }, Bar.MenuTexts(form));
            Assert.Equal("MyComputer.lnk", Bar.Setting("Index:0:" + Bar.SourceKey));
            Assert.Equal("C.url", Bar.Setting("Index:4:" + Bar.SourceKey));
            Assert.Null(Bar.Setting("Index:5:" + Bar.SourceKey));
            form.Close();
        }

        [Fact]
        public void ClickingAFolderOrMyComputerStartsExplorer()
        {
            string log = Path.Combine(Bar.AppDir, "explorer.log");
            File.Delete(log);
            // A started process writes the log, not the form, so WaitForLines polls it.
            Environment.SetEnvironmentVariable("EXPLORER_LOG", log);
            // The first log line expects this path, so the folder is created before the link is
            // clicked.
            Directory.CreateDirectory("/tmp/MyShortcutsFolder");
            Directory.CreateDirectory(Bar.Source);
            File.Copy(Bar.FolderLink, Path.Combine(Bar.Source, "Folder.lnk"));
            Form1 form = Bar.Start();

            Bar.ClickMenu(form, "Folder");
            Assert.Equal(new[] { "explorer.exe /tmp/MyShortcutsFolder" }, Bar.WaitForLines(log, 1));
            Bar.ClickMenu(form, "MyComputer");
            Assert.Equal("explorer.exe /e,/select,c:", Bar.WaitForLines(log, 2)[1]);
            form.Close();
        }
    }
}
