namespace MyShortcuts
{
    partial class FormSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelOpacity = new System.Windows.Forms.Label();
            this.trackBarOpacity = new System.Windows.Forms.TrackBar();
            this.checkBoxAlwaysOnTop = new System.Windows.Forms.CheckBox();
            this.checkBoxShowInTaskBar = new System.Windows.Forms.CheckBox();
            this.checkBoxShowControlBox = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoStart = new System.Windows.Forms.CheckBox();
            this.labelFormText = new System.Windows.Forms.Label();
            this.textBoxFormText = new System.Windows.Forms.TextBox();
            this.labelDirectorySource = new System.Windows.Forms.Label();
            this.textBoxDirectorySource = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOpacity)).BeginInit();
            this.SuspendLayout();
            // 
            // labelOpacity
            // 
            this.labelOpacity.AutoSize = true;
            this.labelOpacity.Location = new System.Drawing.Point(12, 15);
            this.labelOpacity.Name = "labelOpacity";
            this.labelOpacity.TabIndex = 0;
            this.labelOpacity.Text = "Opacity (%)";
            // 
            // trackBarOpacity
            // 
            this.trackBarOpacity.Location = new System.Drawing.Point(110, 9);
            this.trackBarOpacity.Maximum = 100;
            this.trackBarOpacity.Minimum = 10;
            this.trackBarOpacity.Name = "trackBarOpacity";
            this.trackBarOpacity.Size = new System.Drawing.Size(230, 45);
            this.trackBarOpacity.TabIndex = 1;
            this.trackBarOpacity.TickFrequency = 10;
            this.trackBarOpacity.Value = 30;
            this.trackBarOpacity.Scroll += new System.EventHandler(this.trackBarOpacity_Scroll);
            // 
            // checkBoxAlwaysOnTop
            // 
            this.checkBoxAlwaysOnTop.AutoSize = true;
            this.checkBoxAlwaysOnTop.Location = new System.Drawing.Point(15, 60);
            this.checkBoxAlwaysOnTop.Name = "checkBoxAlwaysOnTop";
            this.checkBoxAlwaysOnTop.TabIndex = 2;
            this.checkBoxAlwaysOnTop.Text = "Always on top";
            // 
            // checkBoxShowInTaskBar
            // 
            this.checkBoxShowInTaskBar.AutoSize = true;
            this.checkBoxShowInTaskBar.Location = new System.Drawing.Point(180, 60);
            this.checkBoxShowInTaskBar.Name = "checkBoxShowInTaskBar";
            this.checkBoxShowInTaskBar.TabIndex = 3;
            this.checkBoxShowInTaskBar.Text = "Show in taskbar";
            // 
            // checkBoxShowControlBox
            // 
            this.checkBoxShowControlBox.AutoSize = true;
            this.checkBoxShowControlBox.Location = new System.Drawing.Point(15, 85);
            this.checkBoxShowControlBox.Name = "checkBoxShowControlBox";
            this.checkBoxShowControlBox.TabIndex = 4;
            this.checkBoxShowControlBox.Text = "Show control box";
            // 
            // checkBoxAutoStart
            // 
            this.checkBoxAutoStart.AutoSize = true;
            this.checkBoxAutoStart.Location = new System.Drawing.Point(180, 85);
            this.checkBoxAutoStart.Name = "checkBoxAutoStart";
            this.checkBoxAutoStart.TabIndex = 5;
            this.checkBoxAutoStart.Text = "Start with Windows";
            // 
            // labelFormText
            // 
            this.labelFormText.AutoSize = true;
            this.labelFormText.Location = new System.Drawing.Point(12, 118);
            this.labelFormText.Name = "labelFormText";
            this.labelFormText.TabIndex = 6;
            this.labelFormText.Text = "Title";
            // 
            // textBoxFormText
            // 
            this.textBoxFormText.Location = new System.Drawing.Point(110, 115);
            this.textBoxFormText.Name = "textBoxFormText";
            this.textBoxFormText.Size = new System.Drawing.Size(230, 20);
            this.textBoxFormText.TabIndex = 7;
            // 
            // labelDirectorySource
            // 
            this.labelDirectorySource.AutoSize = true;
            this.labelDirectorySource.Location = new System.Drawing.Point(12, 148);
            this.labelDirectorySource.Name = "labelDirectorySource";
            this.labelDirectorySource.TabIndex = 8;
            this.labelDirectorySource.Text = "Source folder";
            // 
            // textBoxDirectorySource
            // 
            this.textBoxDirectorySource.Location = new System.Drawing.Point(110, 145);
            this.textBoxDirectorySource.Name = "textBoxDirectorySource";
            this.textBoxDirectorySource.Size = new System.Drawing.Size(149, 20);
            this.textBoxDirectorySource.TabIndex = 9;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(265, 143);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(75, 23);
            this.buttonBrowse.TabIndex = 10;
            this.buttonBrowse.Text = "Browse...";
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(184, 185);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 11;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(265, 185);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormSettings
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(354, 220);
            this.Controls.Add(this.labelOpacity);
            this.Controls.Add(this.trackBarOpacity);
            this.Controls.Add(this.checkBoxAlwaysOnTop);
            this.Controls.Add(this.checkBoxShowInTaskBar);
            this.Controls.Add(this.checkBoxShowControlBox);
            this.Controls.Add(this.checkBoxAutoStart);
            this.Controls.Add(this.labelFormText);
            this.Controls.Add(this.textBoxFormText);
            this.Controls.Add(this.labelDirectorySource);
            this.Controls.Add(this.textBoxDirectorySource);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.FormSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOpacity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelOpacity;
        private System.Windows.Forms.TrackBar trackBarOpacity;
        private System.Windows.Forms.CheckBox checkBoxAlwaysOnTop;
        private System.Windows.Forms.CheckBox checkBoxShowInTaskBar;
        private System.Windows.Forms.CheckBox checkBoxShowControlBox;
        private System.Windows.Forms.CheckBox checkBoxAutoStart;
        private System.Windows.Forms.Label labelFormText;
        private System.Windows.Forms.TextBox textBoxFormText;
        private System.Windows.Forms.Label labelDirectorySource;
        private System.Windows.Forms.TextBox textBoxDirectorySource;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
