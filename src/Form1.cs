/*
 * Builds a small launcher window whose single top-level menu item drops down a menu that mirrors a
 * source directory tree of .lnk and .url files, and starts the target of whichever entry is
 * clicked. Settings live as <add key="..." value="..."/> lines in the config file and are read and
 * written by scanning that file line by line as text; every write goes to a copy named with a
 * trailing underscore, which then replaces the original. Menu order per folder is persisted as
 * Index:n:folder keys: AddItemsToMenu replays saved order, appends new links with fresh indexes,
 * and ShrinkIndexes renumbers once files have disappeared. Because the config file name is
 * relative, every method that opens it first calls SetApplicationDirectory and afterwards calls
 * SetWindowsStartupDirectory, and callers rely on that pairing. Load runs settings, first-run
 * setup, menu build and resize in that order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using MSjogren.Samples.ShellLink;

using System.Diagnostics;
using Microsoft.Win32;

using System.Configuration;


namespace MyShortcuts
{
    public partial class Form1 : Form
    {
        #region Define Variables

        /// <summary>
        /// Caption shown while the control box is visible; SetShowHideControlBox and
        /// HideAndShowControlBox swap between this and an empty caption.
        /// </summary>
        private const string _ApplicationName = "My Shortcuts";
        /// <summary>
        /// A relative name, so each open resolves against the current directory; this is why
        /// readers and writers switch to the application directory first.
        /// </summary>
        private const string ConfigurationFile = "MyShortcuts.exe.config";
        

        /// <summary>
        /// True between a right-button MouseDown and MouseUp on the main item, so Form1_Activated
        /// does not open the drop-down while the context menu is being used.
        /// </summary>
        private bool rightMouseClicked = false;
        /// <summary>
        /// Set on MouseEnter and cleared on MouseLeave of the main item; Form1_Activated checks it.
        /// </summary>
        private bool insideMenu = false;

        private String _AllSettings = string.Empty;
        /// <summary>
        /// Current directory captured at load before anything changes it;
        /// SetWindowsStartupDirectory returns to it after each config access.
        /// </summary>
        private String _WindowsStartUpDirectory = string.Empty;
        /// <summary>
        /// Root folder whose tree becomes the menu, filled from the DirectorySource setting or by
        /// SetDirectorySource.
        /// </summary>
        private String _DirectorySource = string.Empty;
        private String _ApplicationDirectory = string.Empty;
        /// <summary>
        /// Folder from which the arrow, browser and explorer images are loaded by file name while
        /// the menu is built.
        /// </summary>
        private String _ApplicationImageDirectory = string.Empty;
        private String[] _AllSettingsArray;
        /// <summary>
        /// Created once with the form and reused each time CallFormSettings shows it modally.
        /// </summary>
        private FormSettings formSettings = new FormSettings();

        /// <summary>
        /// Overwritten by both AddFileToMenu and tsItem_Click, so it holds nothing meaningful
        /// between calls.
        /// </summary>
        private ShellShortcut m_Shortcut;
        
        #endregion

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These public setters change only the live form; they do not persist anything, which is
        /// left to SaveSetting or SaveAllSettings.
        /// </summary>
        public void SetOpacity(double opacityValue)
        {
            this.Opacity = opacityValue;
        }
     

        public void SetAlwaysOnTopValue(Boolean value)
        {
            this.TopMost = value;
        }

        public void SetShowInTaskBar(Boolean value)
        {
            this.ShowInTaskbar = value;
        }

        /// <summary>
        /// Only the field changes; the menu keeps its old items until CreateMainMenu runs again.
        /// </summary>
        public void SetDirectorySource(String value)
        {
            _DirectorySource = value;
        }

        /// <summary>
        /// Hiding the control box also empties the caption so the title bar carries no text; the
        /// drop-down is closed and the form redrawn so the new frame shows at once.
        /// </summary>
        public void SetShowHideControlBox(Boolean value)
        {
            if (value == false)
                this.Text = string.Empty;
            else
                this.Text = _ApplicationName;

            this.ControlBox = value;
            allMYPathsToolStripMenuItem.HideDropDown();
            Refresh();
        }

        public void SetFormText(String FormText)
        {
            // The ~comma~ token becomes a real comma, so a stored caption of "Tools~comma~ Games"
            // shows as "Tools, Games"; ReadAllSettings joins keys and values with commas, which
            // raw commas inside a value would blur.
            allMYPathsToolStripMenuItem.Text = FormText.Replace("~comma~", ",");
            Refresh();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Settings must set _DirectorySource and _ApplicationImageDirectory before
            // FirstTimeRun moves shortcuts into the source folder and CreateMainMenu scans it;
            // ResizeForm comes last because it measures the caption SetFormText applied.
            SetSettingsForApplication();
            FirstTimeRun();
            CreateMainMenu();
            ResizeForm();
        }

        /// <summary>
        /// Width is estimated at 9 pixels per character of the main item text with 40 as the floor.
        /// Example: "My Stuff" has 8 characters, giving 72, which exceeds 40, so the form becomes
        /// 72 wide; a one-space caption gives 9, so 40 stays.
        /// </summary>
        private void ResizeForm()
        {
            int FormWidth = 40;
            String MenuStripText = allMYPathsToolStripMenuItem.Text;

            int TextWidth = MenuStripText.Length * 9;

            this.Width = FormWidth;

            if (TextWidth > FormWidth)
            {
                this.Width = TextWidth;
            }
            this.Refresh();
        }

        /// <summary>
        /// The Tag holds the full path of a .lnk or .url file. The flags below are not exclusive
        /// and later blocks overwrite earlier StartInfo values: a target of C:\App\tool.exe sets
        /// the exe flag and, because its last segment contains a dot, the unknown-file flag too, so
        /// it ends up started through the shell with the shortcut arguments kept from the exe
        /// block.
        /// </summary>
        private void tsItem_Click(object sender, EventArgs e)
        {
            bool IfThisExeFile = false;
            bool IfThisDirectory = false;
            bool IfThisIsMyComputer = false;
            bool IfThisIsHyperLinkFile = false;
            bool IfThisIsUnknownFile = false;


            ToolStripItem currentItem = (ToolStripItem)sender;
            string Path = string.Empty;
            string Arguments = string.Empty;

            string TagForItem = currentItem.Tag.ToString();

            // Case-insensitive, so a tag ending in .URL or .url skips shortcut parsing and is
            // handed to the shell as is.
            if (TagForItem.ToUpper().EndsWith("URL"))
                IfThisIsHyperLinkFile = true;

            if (IfThisIsHyperLinkFile == false)
            {
                m_Shortcut = new ShellShortcut(currentItem.Tag.ToString());
                Path = m_Shortcut.Path;
                Arguments = m_Shortcut.Arguments;
            }
            else
                Path = currentItem.Tag.ToString();

            // A shortcut that yields both an empty path and empty arguments is opened as the
            // computer view in Explorer with drive c: selected.
            if (Path == string.Empty && Arguments == string.Empty)
                IfThisIsMyComputer = true;

            if (Path.ToUpper().EndsWith("EXE"))
                IfThisExeFile = true;

            // A directory is opened in Explorer; a directory whose last name segment contains a
            // dot also matches the unknown-file check, which then switches to shell-executing the
            // path.
            if (Directory.Exists(Path))
                IfThisDirectory = true;

            if (IfThisUnknownFile(Path))
                IfThisIsUnknownFile = true;

            // Any failure to start, including the case where no flag matched and FileName is still
            // empty, ends in the same message box.
            try
            {
                Process process = new Process();
                process.EnableRaisingEvents = false;
                if (IfThisExeFile == true)
                {
                    process.StartInfo.FileName = Path;
                    process.StartInfo.Arguments = Arguments;
                }
                if (IfThisDirectory == true)
                {
                    process.StartInfo.FileName = "explorer.exe";
                    process.StartInfo.Arguments = Path;
                }

                if (IfThisIsMyComputer == true)
                {
                    process.StartInfo.FileName = "explorer.exe";
                    process.StartInfo.Arguments = @"/e,/select,c:";
                }

                if (IfThisIsUnknownFile == true)
                {
                    process.StartInfo.FileName = Path;
                    process.StartInfo.UseShellExecute = true;
                }

                if (IfThisIsHyperLinkFile == true)
                {
                    process.StartInfo.FileName = Path;
                    process.StartInfo.UseShellExecute = true;
                }
                process.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show("This shortcut is corrupted! Please check destination path.");
            }
            finally
            {
            }
        }


        /// <summary>
        /// Rebuilds the whole drop-down from scratch. The scan reads and writes index keys, and
        /// both the scan and those setting calls change the current directory, so the final
        /// SetWindowsStartupDirectory restores it.
        /// </summary>
        public void CreateMainMenu()
        {
            allMYPathsToolStripMenuItem.DropDownItems.Clear();
            SetApplicationDirectory();
            AddItemsToMenu(_DirectorySource, ref this.allMYPathsToolStripMenuItem);
            SetWindowsStartupDirectory();
        }


        /// <summary>
        /// Renumbers one folder's Index keys so they stay contiguous after entries vanish.
        /// ListIndexToShrink looks like ",1,,3,"; each index is tested with its surrounding commas
        /// so "1" cannot match "11". i counts matching keys seen and j counts those dropped, so a
        /// kept key gets i-j. Example: keys 0 to 3 with list ",1,": 0 stays 0, 1 is not written, 2
        /// becomes 1, 3 becomes 2.
        /// </summary>
        public void ShrinkIndexes(string Path, string ListIndexToShrink)
        {
            SetApplicationDirectory();

            int i = 0;
            int j = 0;

            System.IO.TextReader ReadConfigFile = System.IO.File.OpenText(ConfigurationFile);
            System.IO.TextWriter WriteConfigFile = System.IO.File.CreateText(ConfigurationFile + "_");

            string KeyValueRow = string.Empty;
            try
            {
                KeyValueRow = ReadConfigFile.ReadLine();
                while (KeyValueRow != null)
                {
                    string currentKeyValue = GetValueFromQuotes(KeyValueRow, 1);
                    string Value = GetValueFromQuotes(KeyValueRow, 2);

                    if (currentKeyValue.EndsWith(Path))
                    {
                        // The index is the text between the first and second colon, so
                        // "Index:2:C:\Src" yields "2"; colons inside the folder path are never
                        // reached.
                        int indexPos = currentKeyValue.IndexOf(':');
                        int indexToGetNewIndex = currentKeyValue.IndexOf(':', indexPos + 1);
                        string indexFromSettingFile = currentKeyValue.Substring(indexPos + 1, indexToGetNewIndex - indexPos - 1);
                        string newIndex = string.Empty;
                        if (ListIndexToShrink.IndexOf("," + indexFromSettingFile + ",") >= 0)
                        {
                            j = j + 1;
                        }
                        else
                        {
                            if ((i - j) >= 0)
                            {
                                newIndex = Convert.ToString(i - j).Trim();
                                // Only the ":old:" token is swapped, keeping the rest of the line,
                                // including the file-name value, as read.
                                KeyValueRow = KeyValueRow.Replace(":" + indexFromSettingFile + ":", ":" + newIndex + ":");
                                WriteConfigFile.WriteLine(KeyValueRow);
                            }
                        }
                        i = i + 1;
                    }
                    else
                    {
                        WriteConfigFile.WriteLine(KeyValueRow);
                    }
                    KeyValueRow = ReadConfigFile.ReadLine();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in ReadSetting: " + ex.Message);
            }
            finally
            {
                //close the streams
                ReadConfigFile.Close();
                WriteConfigFile.Close();
                // Runs even if the loop threw, so the config is replaced by whatever rows were
                // written before the failure.
                File.Copy(ConfigurationFile + "_", ConfigurationFile, true);
                File.Delete(ConfigurationFile + "_");
                SetWindowsStartupDirectory();
            }
        }

        /// <summary>
        /// Adds one entry whose Tag is the full file path used by tsItem_Click and whose Text is
        /// the name cut at its first dot. Image choice for .lnk files: the shortcut's own icon,
        /// else the icon associated with the .lnk file when the target ends in lower-case ".exe",
        /// else the explorer image; .url files always get the browser image.
        /// </summary>
        private void AddFileToMenu(FileInfo fin, ref ToolStripMenuItem tsToAdd)
        {
            ToolStripItem item = null;
            item = tsToAdd.DropDownItems.Add(fin.FullName);
            item.Click += new System.EventHandler(this.tsItem_Click);

            if (fin.Name.ToUpper().EndsWith("URL") == false)
            {
                m_Shortcut = new ShellShortcut(fin.FullName);


                if (m_Shortcut.Icon != null)
                {
                    item.Image = m_Shortcut.Icon.ToBitmap();
                }
                else
                {
                    if (m_Shortcut.Path.EndsWith(".exe") == true)
                    {
                        // The icon is taken from the .lnk file itself, not from the target path.
                        Icon iconForFile = Icon.ExtractAssociatedIcon(fin.FullName);
                        item.Image = iconForFile.ToBitmap();
                    }
                    else
                    {
                        Image MyUnknownImage = Image.FromFile(System.IO.Path.Combine(_ApplicationImageDirectory, "explorerXP.ICO"));
                        item.Image = MyUnknownImage;
                    }
                }
            }
            else
            {
                Image MyComputerImage = Image.FromFile(System.IO.Path.Combine(_ApplicationImageDirectory, "ico_ie.ico"));
                item.Image = MyComputerImage;
            }
            item.Tag = fin.FullName;
            item.Text = GetFileNameOnly(fin.Name);
        }

        /// <summary>
        /// Builds one folder level recursively: subfolders first, each as a submenu with the arrow
        /// image, then files. Saved order is replayed from Index:0, Index:1 and so on until a key
        /// reads empty; indexes of files that no longer exist are collected as ",i,". Unlisted .lnk
        /// then .url files are appended with the next indexes. Example: 0=A.lnk, 1=B.lnk (gone),
        /// 2=C.lnk and a new D.lnk give D index 3, then shrinking ",1," leaves A 0, C 1, D 2.
        /// </summary>
        private void AddItemsToMenu(string path, ref ToolStripMenuItem tsToAdd)
        {
            List<string> linkList = new List<string>();
            List<string> urlList = new List<string>();
            string sourceListSettings = string.Empty;
            string currentListSettings = string.Empty;

            DirectoryInfo dirtmp = new DirectoryInfo(path);

            foreach (DirectoryInfo dir in dirtmp.GetDirectories())
            {
                ToolStripMenuItem tsDir = new ToolStripMenuItem();
                tsDir.Text = dir.Name;
                tsDir.Image = System.Drawing.Image.FromFile(Path.Combine(_ApplicationImageDirectory, "double_arrow_right2.png"));

                tsToAdd.DropDownItems.Add(tsDir);
                AddItemsToMenu(Path.Combine(path, dir.Name), ref tsDir);
            }

            Directory.SetCurrentDirectory(path);

            FileInfo[] filesNotSorted = dirtmp.GetFiles("*.lnk");
            FileInfo fileNotSorted = null;
            int i = 0;
            string lkKeySorted = ReadSetting("Index:" + i.ToString().Trim() + ":" + path);

            // An empty value ends replay, so a missing key and a key stored with an empty value
            // both stop it.
            while (lkKeySorted != string.Empty)
            {
                if (File.Exists(Path.Combine(path, lkKeySorted)) == false)
                {
                    currentListSettings = currentListSettings + "," + i.ToString().Trim() + ",";
                }
                else
                {
                    // The stored name is used as the search pattern and the first match is taken.
                    filesNotSorted = dirtmp.GetFiles(lkKeySorted);
                    fileNotSorted = filesNotSorted[0];
                    AddFileToMenu(fileNotSorted, ref tsToAdd);
                    linkList.Add(fileNotSorted.FullName);
                }
                i++;
                lkKeySorted = ReadSetting("Index:" + i.ToString().Trim() + ":" + path);
            }
            filesNotSorted = dirtmp.GetFiles("*.lnk");
            foreach (FileInfo fi in filesNotSorted)
            {
                // Full-path comparison keeps files already placed by saved order from appearing
                // twice.
                if (linkList.IndexOf(fi.FullName) < 0)
                {
                    linkList.Add(fi.FullName);
                    AddFileToMenu(fi, ref tsToAdd);
                    SaveSetting("Index:" + i.ToString().Trim() + ":" + path, fi.Name);
                    i++;
                }
            }
            // .url files come after every new .lnk file and share the counter i, so indexes keep
            // rising across both kinds.
            filesNotSorted = dirtmp.GetFiles("*.url");
            foreach (FileInfo fi in filesNotSorted)
            {
                if (linkList.IndexOf(fi.FullName) < 0)
                {
                    linkList.Add(fi.FullName);
                    AddFileToMenu(fi, ref tsToAdd);
                    SaveSetting("Index:" + i.ToString().Trim() + ":" + path, fi.Name);
                    i++;
                }
            }

            if (currentListSettings != string.Empty)
            {
                ShrinkIndexes(path, currentListSettings);
            }
        }

        /// <summary>
        /// When FirstTimeRun is true, moves two bundled ".ln" files from the application directory
        /// into the source folder under ".lnk" names, replacing existing ones, then saves False so
        /// this runs once. The relative names resolve against the application directory set just
        /// before; a missing key converts to false.
        /// </summary>
        private void FirstTimeRun()
        {
            SetApplicationDirectory();

            Boolean ifThisIsFirstTimeRun = Convert.ToBoolean(ConfigurationSettings.AppSettings["FirstTimeRun"]);

            if (ifThisIsFirstTimeRun == true)
            {
                if (File.Exists("MyComputer.ln") == true)
                {
                    if (File.Exists(Path.Combine(_DirectorySource, "MyComputer.lnk")) == true)
                        File.Delete(Path.Combine(_DirectorySource, "MyComputer.lnk"));
                    File.Move("MyComputer.ln", Path.Combine(_DirectorySource, "MyComputer.lnk"));
                }
                if (File.Exists("Notepad.exe.ln") == true)
                {
                    if (File.Exists(Path.Combine(_DirectorySource, "Notepad.exe.lnk")) == true)
                        File.Delete(Path.Combine(_DirectorySource, "Notepad.exe.lnk"));
                    File.Move("Notepad.exe.ln", Path.Combine(_DirectorySource, "Notepad.exe.lnk"));
                }
                SaveSetting("FirstTimeRun", "False");
            }
            SetWindowsStartupDirectory();
        }

        private void SetSettingsForApplication()
        {
            // Captured before any directory switch so SetWindowsStartupDirectory has a place to
            // return to.
            _WindowsStartUpDirectory = System.IO.Directory.GetCurrentDirectory();
            _ApplicationDirectory = System.Windows.Forms.Application.StartupPath;

            string ImageDirectory_Setting = ConfigurationSettings.AppSettings["ImageDirectory"];

            // Only a key present with an empty value takes this branch; a missing key returns null
            // and goes to the else branch.
            if (ImageDirectory_Setting == string.Empty)
            {
                _ApplicationImageDirectory = _ApplicationDirectory;

                if (!System.IO.Directory.Exists(_ApplicationImageDirectory))
                    _ApplicationImageDirectory = _ApplicationDirectory;
                SaveSetting("ImageDirectory", _ApplicationImageDirectory);
            }
            else
            {
                _ApplicationImageDirectory = ImageDirectory_Setting;
            }

            string DirectorySource_Setting = ConfigurationSettings.AppSettings["DirectorySource"];

            // An empty value creates a Source subfolder beside the executable and saves its path.
            if (DirectorySource_Setting == string.Empty)
            {
                if (!System.IO.Directory.Exists(_ApplicationDirectory + "\\Source"))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.Combine(_ApplicationDirectory, "Source"));
                }
                DirectorySource_Setting = _ApplicationDirectory + "\\Source";
                SaveSetting("DirectorySource", DirectorySource_Setting);
            }

            _DirectorySource = DirectorySource_Setting;

            // A missing key converts to 0, placing the form at the top-left corner; the position
            // is written back when the form closes.
            Int32 Xposition = Convert.ToInt32(ConfigurationSettings.AppSettings["Xposition"]);
            Int32 Yposition = Convert.ToInt32(ConfigurationSettings.AppSettings["Yposition"]);
            Point xyPoint = new Point(Xposition, Yposition);
            this.DesktopLocation = xyPoint;

            Boolean AlwaysOnTopValue = Convert.ToBoolean(ConfigurationSettings.AppSettings["AlwaysOnTop"]);
            this.TopMost = AlwaysOnTopValue;

            Boolean ShowInTaskBar = Convert.ToBoolean(ConfigurationSettings.AppSettings["ShowInTaskBar"]);
            this.ShowInTaskbar = ShowInTaskBar;

            Boolean ControlBox = Convert.ToBoolean(ConfigurationSettings.AppSettings["ShowControlBox"]);
            this.ControlBox = ControlBox;
            // Called after setting ControlBox directly so the caption matches the frame state.
            SetShowHideControlBox(ControlBox);

            SetFormText(ConfigurationSettings.AppSettings["FormText"]);

            SetWindowsStartupDirectory();
        }

        /// <summary>
        /// Returns a flat comma list of the first and second quoted strings on each line. Example:
        /// &lt;add key="Opacity" value="30"/&gt; gives "Opacity,30,", and the XML declaration line
        /// gives "1.0,utf-8,". A line with no quoted text adds a lone "," and no value.
        /// </summary>
        public string ReadAllSettings()
        {
            SetApplicationDirectory();

            string returnAllSettings = string.Empty;
            System.IO.TextReader ReadConfigFile = System.IO.File.OpenText(ConfigurationFile);
            string KeyValueRow = string.Empty;
            try
            {
                KeyValueRow = ReadConfigFile.ReadLine();
                while (KeyValueRow != null)
                {
                    string currentKeyValue = GetValueFromQuotes(KeyValueRow, 1);
                    returnAllSettings = returnAllSettings + currentKeyValue + ",";

                    if (currentKeyValue != string.Empty)
                    {
                        returnAllSettings = returnAllSettings + GetValueFromQuotes(KeyValueRow, 2) + ",";
                    }
                    KeyValueRow = ReadConfigFile.ReadLine();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in ReadAllSetting: " + ex.Message);
            }
            finally
            {
                SetWindowsStartupDirectory();
                ReadConfigFile.Close();
            }
            //close the streams
            ReadConfigFile.Close();
            return returnAllSettings;
        }

        /// <summary>
        /// Scans the whole file without stopping, so if a key appears twice the last value wins;
        /// returns empty when absent. The file is reread on every call, so values saved by
        /// SaveSetting are seen at once.
        /// </summary>
        public string ReadSetting(String key)
        {
            SetApplicationDirectory();
            string returnValue = string.Empty;
            System.IO.TextReader ReadConfigFile = System.IO.File.OpenText(ConfigurationFile);
            string KeyValueRow = string.Empty;
            try
            {
                KeyValueRow = ReadConfigFile.ReadLine();
                while (KeyValueRow != null)
                {
                    string currentKeyValue = GetValueFromQuotes(KeyValueRow, 1);
                    if (currentKeyValue == key)
                    {
                        returnValue = GetValueFromQuotes(KeyValueRow, 2);
                    }
                    KeyValueRow = ReadConfigFile.ReadLine();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in ReadSetting: " + ex.Message);
            }
            finally
            {
                ReadConfigFile.Close();
                SetWindowsStartupDirectory();
            }
            return returnValue;
        }

        /// <summary>
        /// Cuts at the first dot: "Notepad.exe.lnk" gives "Notepad"; a name with no dot gives an
        /// empty string.
        /// </summary>
        private string GetFileNameOnly(string fileName)
        {
            string returnFileNameValue = string.Empty;

            int index = fileName.IndexOf('.');

            if (index < 0)
                return string.Empty;
            else
                returnFileNameValue = fileName.Substring(0, index);

            return returnFileNameValue;
        }

        /// <summary>
        /// True when the last backslash-separated segment contains a dot: "C:\Tools\run.bat" is
        /// true, "C:\Tools" false, and an empty path yields one empty segment and so false.
        /// </summary>
        private Boolean IfThisUnknownFile(string path)
        {
            Boolean IfThisFile = false;

            string[] ArrayPathSegments = path.Split(char.Parse(@"\"));
            if (ArrayPathSegments[ArrayPathSegments.Length - 1].Contains("."))
                IfThisFile = true;

            return IfThisFile;
        }

        /// <summary>
        /// Ctrl+F1 opens settings, Ctrl+F2 toggles the frame and Down opens the drop-down;
        /// KeyPreview lets the form see these keys before its controls.
        /// </summary>
        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1 && e.Control)
            {
                CallFormSettings();
            }
            if (e.KeyCode == Keys.F2 && e.Control)
            {
                HideAndShowControlBox();
            }
            if (e.KeyCode == Keys.Down)
            {
                allMYPathsToolStripMenuItem.ShowDropDown();
            }
        }

        private void CallFormSettings()
        {
            formSettings.ShowDialog(this);
        }
        
        /// <summary>
        /// Returns the nth double-quoted substring, counting from 1, by walking opening and closing
        /// quote pairs. For &lt;add key="Opacity" value="30"/&gt;, 1 gives "Opacity", 2 gives "30",
        /// 3 gives empty; 0 or less behaves like 1. A value containing a quote splits at that
        /// quote.
        /// </summary>
        private String GetValueFromQuotes(String myString, int index)
        {
            String returnValue = string.Empty;
            int indexStart = myString.IndexOf('"');
            if (indexStart < 0)
                return string.Empty;

            int indexEnd = myString.IndexOf('"', indexStart + 1);
            if (indexEnd < 0)
                return string.Empty;

            for (int i = 1; i < index; i++)
            {
                indexStart = myString.IndexOf('"', indexEnd + 1);
                if (indexStart < 0)
                    return string.Empty;
                indexEnd = myString.IndexOf('"', indexStart + 1);
                if (indexEnd < 0)
                    return string.Empty;
            }
            returnValue = myString.Substring(indexStart + 1, indexEnd - indexStart - 1);
            return returnValue;
        }

        /// <summary>
        /// Matches the trimmed line prefix &lt;add key="name" exactly, so the key must be the first
        /// attribute with that spacing; it stops at the first match.
        /// </summary>
        private Boolean CheckIfTheSettingExists(string key)
        {
            SetApplicationDirectory();
            System.IO.TextReader ReadConfigFile = System.IO.File.OpenText(ConfigurationFile);
            String KeyValueRow = string.Empty;
            Boolean IfKeyIsInConfigFile = false;
            if (File.Exists(ConfigurationFile))
            {
                KeyValueRow = ReadConfigFile.ReadLine();
                while (KeyValueRow != null)
                {
                    if (KeyValueRow.Trim().StartsWith("<add key=\"" + key + "\""))
                    {
                        IfKeyIsInConfigFile = true;
                        break;
                    }
                    KeyValueRow = ReadConfigFile.ReadLine();
                }
            }
            else
            {
                IfKeyIsInConfigFile = false;
            }
            ReadConfigFile.Close();
            SetWindowsStartupDirectory();
            return IfKeyIsInConfigFile;
        }

        /// <summary>
        /// Saves the position only when the config exists in the application directory; any
        /// exception is swallowed so closing always proceeds.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (File.Exists(Path.Combine(_ApplicationDirectory, ConfigurationFile)))
                {
                    SaveSetting("Xposition", Location.X.ToString());
                    SaveSetting("Yposition", Location.Y.ToString());
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Fully opaque while focused; reopens the drop-down when the pointer is over the main item
        /// and no right button is held, so activating the window leads straight into the menu.
        /// </summary>
        private void Form1_Activated(object sender, EventArgs e)
        {
            Opacity = 1;

            if (insideMenu == true && rightMouseClicked == false)
                allMYPathsToolStripMenuItem.ShowDropDown();
        }

        private void allMYPathsToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            insideMenu = true;
        }

        /// <summary>
        /// The Opacity setting is a percentage, so "30" becomes 0.3.
        /// </summary>
        private void Form1_Deactivate(object sender, EventArgs e)
        {
            decimal opacityValue = Convert.ToDecimal(ReadSetting("Opacity"));
            Opacity = (double)(opacityValue / 100);
        }

        /// <summary>
        /// Rewrites the config through the underscore copy: a line matching the key is replaced by
        /// a freshly built add line, losing its indentation; a new key is inserted just before the
        /// closing appSettings line. The original is deleted, then the copy is copied back and
        /// removed.
        /// </summary>
        public void SaveSetting(string key, string value)
        {
            SetApplicationDirectory();

            System.IO.TextReader ReadConfigFile = System.IO.File.OpenText(ConfigurationFile);
            System.IO.TextWriter WriteConfigFile = System.IO.File.CreateText(ConfigurationFile + "_");
            String StringRow = String.Empty;
            if (File.Exists(Path.Combine(_ApplicationDirectory, ConfigurationFile)))
            {
                if (CheckIfTheSettingExists(key) == true)
                {
                    try
                    {
                        StringRow = ReadConfigFile.ReadLine();
                        while (StringRow != null)
                        {
                            if (StringRow.Trim().StartsWith("<add key=\"" + key + "\""))
                            {
                                String StringToInsert = "<add key=\"" + key + "\" value=\"" + value + "\"/>";
                                WriteConfigFile.WriteLine(StringToInsert);
                            }
                            else
                                WriteConfigFile.WriteLine(StringRow);
                            StringRow = ReadConfigFile.ReadLine();
                        }
                        ReadConfigFile.Close();
                        WriteConfigFile.Close();
                        File.Delete(Path.Combine(_ApplicationDirectory, ConfigurationFile));
                        File.Copy(Path.Combine(_ApplicationDirectory, ConfigurationFile + "_"), Path.Combine(_ApplicationDirectory, ConfigurationFile));
                        File.Delete(Path.Combine(_ApplicationDirectory, ConfigurationFile + "_"));
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error in saving settings: " + ex.Message);
                    }
                    finally
                    {
                        //close the streams
                        ReadConfigFile.Close();
                        WriteConfigFile.Close();
                        SetWindowsStartupDirectory();
                    }
                }
                else//add key value and key
                {
                    StringRow = ReadConfigFile.ReadLine();
                    while (StringRow != null)
                    {
                        // Without a closing appSettings line the file is rewritten unchanged and
                        // the key is not added.
                        if (StringRow.Trim().StartsWith("</appSettings>"))
                        {
                            String StringToInsert = "<add key=\"" + key + "\" value=\"" + value + "\"/>";
                            WriteConfigFile.WriteLine(StringToInsert);
                            WriteConfigFile.WriteLine(StringRow);
                        }
                        else
                            WriteConfigFile.WriteLine(StringRow);
                        StringRow = ReadConfigFile.ReadLine();
                    }
                    ReadConfigFile.Close();
                    WriteConfigFile.Close();
                    File.Delete(Path.Combine(_ApplicationDirectory, ConfigurationFile));
                    File.Copy(Path.Combine(_ApplicationDirectory, ConfigurationFile + "_"), Path.Combine(_ApplicationDirectory, ConfigurationFile));
                    File.Delete(Path.Combine(_ApplicationDirectory, ConfigurationFile + "_"));
                }
            }
            else
            {
                MessageBox.Show("Application settings file doesn't exist");
            }
            //close the streams
            ReadConfigFile.Close();
            WriteConfigFile.Close();
            SetWindowsStartupDirectory();
        }

        /// <summary>
        /// arraySettings is a flat key, value, key, value list like ReadAllSettings output. For
        /// each add line the key's first position in the array is found and the next element
        /// becomes its value. Example: ["Opacity","30","FormText","Hi"] writes 30 for Opacity. A
        /// key absent from the array indexes past the end and throws; the error is shown and the
        /// original file stays as it was.
        /// </summary>
        public void SaveAllSettings(ref String[] arraySettings)
        {
            SetApplicationDirectory();
            System.IO.TextReader ReadConfigFile = System.IO.File.OpenText(ConfigurationFile);
            System.IO.TextWriter WriteConfigFile = System.IO.File.CreateText(ConfigurationFile + "_");
            String key = String.Empty;
            string value = string.Empty;
            int i;
            String KeyValueRow = String.Empty;
            try
            {
                KeyValueRow = ReadConfigFile.ReadLine();
                while (KeyValueRow != null)
                {
                    key = GetValueFromQuotes(KeyValueRow, 1);
                    // The prefix is rebuilt from the key just read, so only add lines in exactly
                    // that format are rewritten and all others are copied verbatim.
                    if (KeyValueRow.Trim().StartsWith("<add key=\"" + key + "\""))
                    {
                        i = 0;
                        foreach (string item in arraySettings)
                        {
                            if (item == key)
                                break;
                            else
                                i++;
                        }
                        value = arraySettings[i + 1];
                        String StringToInsert = "<add key=\"" + key + "\" value=\"" + value + "\"/>";
                        WriteConfigFile.WriteLine(StringToInsert);
                    }
                    else
                        WriteConfigFile.WriteLine(KeyValueRow);
                    KeyValueRow = ReadConfigFile.ReadLine();
                }
                ReadConfigFile.Close();
                WriteConfigFile.Close();
                File.Delete(Path.Combine(_ApplicationDirectory, ConfigurationFile));
                File.Copy(Path.Combine(_ApplicationDirectory, ConfigurationFile + "_"), Path.Combine(_ApplicationDirectory, ConfigurationFile));
                File.Delete(Path.Combine(_ApplicationDirectory, ConfigurationFile + "_"));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in saving settings: " + ex.Message);
            }
            finally
            {
                //close the streams
                ReadConfigFile.Close();
                WriteConfigFile.Close();
                SetWindowsStartupDirectory();
            }
            ReadConfigFile.Close();
            WriteConfigFile.Close();
        }

        private void menuStrip1_Click(object sender, EventArgs e)
        { }


        private void menuStrip1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            HideAndShowControlBox();
        }

        /// <summary>
        /// Toggles the frame, empties the caption when hiding it, closes the drop-down and persists
        /// the new state under ShowControlBox.
        /// </summary>
        public void HideAndShowControlBox()
        {
            if (this.ControlBox == true)
            {
                this.Text = string.Empty;
            }
            else
            {
                this.Text = _ApplicationName;
            }

            this.ControlBox = !this.ControlBox;
            allMYPathsToolStripMenuItem.HideDropDown();
            allMYPathsToolStripMenuItem.Select();
            SaveSetting("ShowControlBox", this.ControlBox.ToString());
        }

        private void toolStripMenuItemSettings_Click(object sender, EventArgs e)
        {
            CallFormSettings();
        }

        /// <summary>
        /// Stores the executable path as value AutoRunProgram under the machine-wide Run key; any
        /// error is swallowed, so the caller gets no sign of failure. DisableAutoStart removes the
        /// same value likewise.
        /// </summary>
        public void EnableAutoStart()
        {
            try
            {
                using (Microsoft.Win32.RegistryKey rkRun = GetRegistryKeyRun())
                    rkRun.SetValue("AutoRunProgram", Application.ExecutablePath);
            }
            catch { }
        }

        public void DisableAutoStart()
        {
            try
            {
                using (Microsoft.Win32.RegistryKey rkRun = GetRegistryKeyRun())
                    rkRun.DeleteValue("AutoRunProgram");
            }
            catch { }
        }

        /// <summary>
        /// CreateSubKey opens the key writable and creates it when absent; callers dispose it
        /// through using.
        /// </summary>
        private Microsoft.Win32.RegistryKey GetRegistryKeyRun()
        {
            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;
            return rk.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
        }

        /// <summary>
        /// Pairs with SetApplicationDirectory; every config access is bracketed by these two calls.
        /// </summary>
        public void SetWindowsStartupDirectory()
        {
            System.IO.Directory.SetCurrentDirectory(_WindowsStartUpDirectory);
        }

        public void SetApplicationDirectory()
        {
            System.IO.Directory.SetCurrentDirectory(_ApplicationDirectory);
        }

        private void allMYPathsToolStripMenuItem_Click(object sender, EventArgs e)
        {}

        private void allMYPathsToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            insideMenu = false;
        }

        /// <summary>
        /// Right-button tracking for Form1_Activated; MouseUp below clears the flag.
        /// </summary>
        private void allMYPathsToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                rightMouseClicked = true;  
        }

        private void allMYPathsToolStripMenuItem_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                rightMouseClicked = false;  
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which saves the window position.
            this.Close();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Rescans the source folder, picking up added or removed shortcuts and updating the
            // stored order.
            CreateMainMenu();
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The help address is opened through the shell so the default handler for the link
            // takes it.
            Process process = new Process();
            process.EnableRaisingEvents = false;
            process.StartInfo.FileName = "http://www.shortcuts-help.example/MyShortcuts";
            process.StartInfo.UseShellExecute = true;
            process.Start();
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
    }
}
