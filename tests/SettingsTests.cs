/*
 * Opens FormSettings from Form1's context menu and checks three things: OK saves and applies the
 * edits, Cancel writes nothing, and auto start adds and removes the Run registry value. Each edit
 * runs in ClickContextMenu's timer while the dialog is open. Each edit ends with a button click,
 * which closes the dialog and lets the menu click return.
 */
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace MyShortcuts.Tests
{
    public class SettingsTests
    {
        public SettingsTests()
        {
            Bar.Reset();
        }

        /// <summary>
        /// Controls are looked up by their designer Name, so renaming a control breaks these
        /// lookups.
        /// </summary>
        static void Click(FormSettings dialog, string button)
        {
            ((Button)dialog.Controls[button]).PerformClick();
        }

        static CheckBox AutoStart(FormSettings dialog)
        {
            return (CheckBox)dialog.Controls["checkBoxAutoStart"];
        }

        [Fact]
        public void OkSavesAndAppliesTheNewValues()
        {
            string other = Path.Combine(Bar.AppDir, "Other");
            if (Directory.Exists(other))
                Directory.Delete(other, true);
            Directory.CreateDirectory(other);
            File.Copy(Bar.FolderLink, Path.Combine(other, "Docs.lnk"));
            Form1 form = Bar.Start();

            Bar.ClickContextMenu(form, "Settings", dialog =>
            {
                Assert.Equal("Left, Right", dialog.Controls["textBoxFormText"].Text);
                // The comma is saved as ~comma~ because the settings string is split on commas,
                // and the title shows it restored.
                dialog.Controls["textBoxFormText"].Text = "Work, Home";
                ((CheckBox)dialog.Controls["checkBoxAlwaysOnTop"]).Checked = true;
                ((TrackBar)dialog.Controls["trackBarOpacity"]).Value = 60;
                // A new source folder makes OK reload the menu, so only Docs from the new folder
                // is listed.
                dialog.Controls["textBoxDirectorySource"].Text = other;
                Click(dialog, "buttonOK");
            });

            Assert.Equal("Work~comma~ Home", Bar.Setting("FormText"));
            Assert.Equal("60", Bar.Setting("Opacity"));
            Assert.Equal("True", Bar.Setting("AlwaysOnTop"));
            Assert.Equal(other, Bar.Setting("DirectorySource"));
            Assert.Equal("Work, Home", Bar.Menu(form).Text);
            Assert.True(form.TopMost);
            Assert.Equal(new[] { "Docs" }, Bar.MenuTexts(form));
            form.Close();
        }

        /// <summary>Read through a new handle: under Mono an older one misses what another handle saved.</summary>
        static object RunValue()
        {
            using (RegistryKey run = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run"))
                return run.GetValue("AutoRunProgram");
        }

        [Fact]
        public void AutoStartWritesTheRunValueAndRemovesIt()
        {
            Form1 form = Bar.Start();

            Bar.ClickContextMenu(form, "Settings", dialog =>
            {
                AutoStart(dialog).Checked = true;
                Click(dialog, "buttonOK");
            });
            Assert.Equal(Application.ExecutablePath, RunValue());
            Assert.Equal("True", Bar.Setting("AutoStart"));

            for (int i = 0; i < 2; i++)
            {
                Bar.ClickContextMenu(form, "Settings", dialog =>
                {
                    // Only the first pass finds the box ticked. The second pass saves an unticked
                    // box again and shows that removing a Run value that is already gone still
                    // leaves it absent.
                    Assert.Equal(i == 0, AutoStart(dialog).Checked);
                    AutoStart(dialog).Checked = false;
                    Click(dialog, "buttonOK");
                });
                Assert.Null(RunValue());
                Assert.Equal("False", Bar.Setting("AutoStart"));
            }
            form.Close();
        }

        [Fact]
        public void CancelLeavesTheConfigUnchanged()
        {
            Form1 form = Bar.Start();
            // The whole file is compared, so Cancel must not save anything, including values it
            // did not touch.
            string before = File.ReadAllText(Bar.Config);

            Bar.ClickContextMenu(form, "Settings", dialog =>
            {
                dialog.Controls["textBoxFormText"].Text = "Changed";
                Click(dialog, "buttonCancel");
            });

            Assert.Equal(before, File.ReadAllText(Bar.Config));
            Assert.Equal("Left, Right", Bar.Menu(form).Text);
            form.Close();
        }
    }
}
