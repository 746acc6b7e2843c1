using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(CollectionBehavior.CollectionPerAssembly)]

namespace MyShortcuts.Tests
{
    /// <summary>
    /// The test's bin folder is Form1's application folder. Reset puts it back as it was built,
    /// with no Source folder. Start shows a Form1 as Program starts it. Form1 reads AppSettings
    /// from the test's own config (App.config), so Start writes that config, with the given
    /// settings added, as the MyShortcuts.exe.config that Form1 reads and rewrites.
    /// </summary>
    static class Bar
    {
        public static readonly string AppDir = Application.StartupPath;
        public static readonly string Config = Path.Combine(AppDir, "MyShortcuts.exe.config");
        public static readonly string Source = Path.Combine(AppDir, "Source");
        /// <summary>The source folder as Form1 names it in its Index keys.</summary>
        public static readonly string SourceKey = AppDir + "\\Source";
        public static readonly string FolderLink = Path.Combine(AppDir, "Folder.lnk");
        static readonly string AsBuilt = Path.Combine(AppDir, "as-built");

        /// <summary>Each test class calls this before each test.</summary>
        public static void Reset()
        {
            if (Directory.Exists(Source))
                Directory.Delete(Source, true);
            foreach (string file in new[] { "MyComputer.ln", "Notepad.exe.ln" })
                File.Copy(Path.Combine(AsBuilt, file), Path.Combine(AppDir, file), true);
        }

        public static Form1 Start(params string[] settings)
        {
            string config = File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            for (int i = 0; i < settings.Length; i += 2)
                config = config.Replace("</appSettings>",
                    "<add key=\"" + settings[i] + "\" value=\"" + settings[i + 1] + "\"/>" + Environment.NewLine + "</appSettings>");
            File.WriteAllText(Config, config);

            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static ToolStripMenuItem Menu(Form1 form)
        {
            return (ToolStripMenuItem)form.MainMenuStrip.Items[0];
        }

        public static string[] MenuTexts(Form1 form)
        {
            return Menu(form).DropDownItems.Cast<ToolStripItem>().Select(item => item.Text).ToArray();
        }

        public static void ClickMenu(Form1 form, string text)
        {
            Menu(form).DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == text).PerformClick();
        }

        /// <summary>
        /// Clicks the context menu item with this text. For Settings, edit runs on the open
        /// dialog and must close it.
        /// </summary>
        public static void ClickContextMenu(Form1 form, string text, Action<FormSettings> edit = null)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                FormSettings dialog = Application.OpenForms.OfType<FormSettings>().FirstOrDefault(open => open.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                edit(dialog);
            };
            if (edit != null)
                timer.Start();
            form.MainMenuStrip.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(item => item.Text == text).PerformClick();
            timer.Dispose();
        }

        public static string Setting(string key)
        {
            Match match = Regex.Match(File.ReadAllText(Config), "<add key=\"" + Regex.Escape(key) + "\" value=\"([^\"]*)\"");
            return match.Success ? match.Groups[1].Value : null;
        }

        /// <summary>Waits up to five seconds for a started process to write its lines.</summary>
        public static string[] WaitForLines(string file, int count)
        {
            for (int i = 0; i < 100 && (!File.Exists(file) || File.ReadAllLines(file).Length < count); i++)
                Thread.Sleep(50);
            return File.ReadAllLines(file);
        }
    }
}
