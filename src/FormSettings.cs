using System;
using System.Windows.Forms;

namespace MyShortcuts
{
    public partial class FormSettings : Form
    {
        /// <summary>
        /// The saved settings as ReadAllSettings gives them, split on commas: each key is followed
        /// by its value. OK writes the edited values back after their keys and saves the array.
        /// </summary>
        private String[] _AllSettingsArray;

        public FormSettings()
        {
            InitializeComponent();
        }

        private Form1 MainForm
        {
            get { return (Form1)this.Owner; }
        }

        private String GetSetting(String key)
        {
            return _AllSettingsArray[Array.IndexOf(_AllSettingsArray, key) + 1];
        }

        private void SetSetting(String key, String value)
        {
            _AllSettingsArray[Array.IndexOf(_AllSettingsArray, key) + 1] = value;
        }

        /// <summary>
        /// Runs each time the dialog opens, so it always shows the values saved now.
        /// </summary>
        private void FormSettings_Load(object sender, EventArgs e)
        {
            _AllSettingsArray = MainForm.ReadAllSettings().Split(',');

            trackBarOpacity.Value = Convert.ToInt32(GetSetting("Opacity"));
            checkBoxAlwaysOnTop.Checked = Convert.ToBoolean(GetSetting("AlwaysOnTop"));
            checkBoxShowInTaskBar.Checked = Convert.ToBoolean(GetSetting("ShowInTaskBar"));
            checkBoxShowControlBox.Checked = Convert.ToBoolean(GetSetting("ShowControlBox"));
            textBoxFormText.Text = GetSetting("FormText").Replace("~comma~", ",");
            textBoxDirectorySource.Text = GetSetting("DirectorySource");
            checkBoxAutoStart.Checked = Convert.ToBoolean(GetSetting("AutoStart"));
        }

        private void trackBarOpacity_Scroll(object sender, EventArgs e)
        {
            MainForm.SetOpacity(trackBarOpacity.Value / 100.0);
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = textBoxDirectorySource.Text;
            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
                textBoxDirectorySource.Text = folderBrowserDialog1.SelectedPath;
        }

        /// <summary>
        /// Saves the edited values, then applies them to the bar. A new source folder is loaded
        /// into the drop-down at once. Under Mono a change of ShowInTaskbar recreates the bar's
        /// window and raises its Load again, which applies the settings read at start; so it goes
        /// first, and the values saved and applied after it win.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            Boolean DirectorySourceChanged = GetSetting("DirectorySource") != textBoxDirectorySource.Text;
            MainForm.SetShowInTaskBar(checkBoxShowInTaskBar.Checked);

            SetSetting("Opacity", trackBarOpacity.Value.ToString());
            SetSetting("AlwaysOnTop", checkBoxAlwaysOnTop.Checked.ToString());
            SetSetting("ShowInTaskBar", checkBoxShowInTaskBar.Checked.ToString());
            SetSetting("ShowControlBox", checkBoxShowControlBox.Checked.ToString());
            SetSetting("FormText", textBoxFormText.Text.Replace(",", "~comma~"));
            SetSetting("DirectorySource", textBoxDirectorySource.Text);
            SetSetting("AutoStart", checkBoxAutoStart.Checked.ToString());
            MainForm.SaveAllSettings(ref _AllSettingsArray);

            MainForm.SetOpacity(trackBarOpacity.Value / 100.0);
            MainForm.SetAlwaysOnTopValue(checkBoxAlwaysOnTop.Checked);
            MainForm.SetShowHideControlBox(checkBoxShowControlBox.Checked);
            MainForm.SetFormText(GetSetting("FormText"));

            if (DirectorySourceChanged)
            {
                MainForm.SetDirectorySource(textBoxDirectorySource.Text);
                MainForm.CreateMainMenu();
            }

            if (checkBoxAutoStart.Checked)
                MainForm.EnableAutoStart();
            else
                MainForm.DisableAutoStart();
        }
    }
}
