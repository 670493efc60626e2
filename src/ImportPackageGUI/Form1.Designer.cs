using Newtonsoft.Json.Linq;

namespace ImportPackageGUI
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.LiteVersionButton = new System.Windows.Forms.RadioButton();
            this.FullVersionButton = new System.Windows.Forms.RadioButton();
            this.DownloadMessageLabel = new System.Windows.Forms.Label();
            this.downloadProgressBar = new System.Windows.Forms.ProgressBar();
            this.Continue = new System.Windows.Forms.Button();
            this.Exit = new System.Windows.Forms.Button();
            this.SelectVersionLabel = new System.Windows.Forms.Label();
            this.SelectInputDeviceLabel = new System.Windows.Forms.Label();
            this.languageComboBox = new System.Windows.Forms.ComboBox();
            this.SelectLanguageLabel = new System.Windows.Forms.Label();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.MouseDwellButton = new System.Windows.Forms.Button();
            this.SwitchButton = new System.Windows.Forms.Button();
            this.TouchButton = new System.Windows.Forms.Button();
            this.EyeGazeButton = new System.Windows.Forms.Button();
            this.SelectInfoLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LiteVersionButton
            // 
            this.LiteVersionButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.LiteVersionButton.AutoSize = true;
            this.LiteVersionButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LiteVersionButton.Location = new System.Drawing.Point(153, 342);
            this.LiteVersionButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.LiteVersionButton.Name = "LiteVersionButton";
            this.LiteVersionButton.Size = new System.Drawing.Size(180, 19);
            this.LiteVersionButton.TabIndex = 31;
            this.LiteVersionButton.Text = "Lite Version (Bigger Buttons)";
            this.LiteVersionButton.UseVisualStyleBackColor = true;
            this.LiteVersionButton.CheckedChanged += new System.EventHandler(this.LiteVersionButton_CheckedChanged);
            // 
            // FullVersionButton
            // 
            this.FullVersionButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.FullVersionButton.AutoSize = true;
            this.FullVersionButton.Checked = true;
            this.FullVersionButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FullVersionButton.Location = new System.Drawing.Point(153, 305);
            this.FullVersionButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.FullVersionButton.Name = "FullVersionButton";
            this.FullVersionButton.Size = new System.Drawing.Size(194, 19);
            this.FullVersionButton.TabIndex = 30;
            this.FullVersionButton.TabStop = true;
            this.FullVersionButton.Text = "Full Version (Standard Buttons)";
            this.FullVersionButton.UseVisualStyleBackColor = true;
            this.FullVersionButton.CheckedChanged += new System.EventHandler(this.FullVersionButton_CheckedChanged);
            // 
            // DownloadMessageLabel
            // 
            this.DownloadMessageLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.DownloadMessageLabel.AutoSize = true;
            this.DownloadMessageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DownloadMessageLabel.Location = new System.Drawing.Point(172, 510);
            this.DownloadMessageLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.DownloadMessageLabel.Name = "DownloadMessageLabel";
            this.DownloadMessageLabel.Size = new System.Drawing.Size(0, 15);
            this.DownloadMessageLabel.TabIndex = 21;
            // 
            // downloadProgressBar
            // 
            this.downloadProgressBar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.downloadProgressBar.Location = new System.Drawing.Point(175, 473);
            this.downloadProgressBar.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.downloadProgressBar.Name = "downloadProgressBar";
            this.downloadProgressBar.Size = new System.Drawing.Size(359, 19);
            this.downloadProgressBar.TabIndex = 20;
            this.downloadProgressBar.Visible = false;
            // 
            // Continue
            // 
            this.Continue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Continue.Enabled = false;
            this.Continue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Continue.Location = new System.Drawing.Point(374, 409);
            this.Continue.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Continue.Name = "Continue";
            this.Continue.Size = new System.Drawing.Size(160, 50);
            this.Continue.TabIndex = 19;
            this.Continue.Text = "Continue";
            this.Continue.UseVisualStyleBackColor = true;
            this.Continue.Click += new System.EventHandler(this.submitPackageButton_Click);
            // 
            // Exit
            // 
            this.Exit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Exit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Exit.Location = new System.Drawing.Point(175, 409);
            this.Exit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Exit.Name = "Exit";
            this.Exit.Size = new System.Drawing.Size(160, 50);
            this.Exit.TabIndex = 18;
            this.Exit.Text = "Exit";
            this.Exit.UseVisualStyleBackColor = true;
            this.Exit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // SelectVersionLabel
            // 
            this.SelectVersionLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.SelectVersionLabel.AutoSize = true;
            this.SelectVersionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectVersionLabel.Location = new System.Drawing.Point(12, 309);
            this.SelectVersionLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.SelectVersionLabel.Name = "SelectVersionLabel";
            this.SelectVersionLabel.Size = new System.Drawing.Size(85, 15);
            this.SelectVersionLabel.TabIndex = 12;
            this.SelectVersionLabel.Text = "Select Version";
            // 
            // SelectInputDeviceLabel
            // 
            this.SelectInputDeviceLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.SelectInputDeviceLabel.AutoSize = true;
            this.SelectInputDeviceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectInputDeviceLabel.Location = new System.Drawing.Point(12, 171);
            this.SelectInputDeviceLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.SelectInputDeviceLabel.Name = "SelectInputDeviceLabel";
            this.SelectInputDeviceLabel.Size = new System.Drawing.Size(111, 15);
            this.SelectInputDeviceLabel.TabIndex = 7;
            this.SelectInputDeviceLabel.Text = "Select Input Device";
            // 
            // languageComboBox
            // 
            this.languageComboBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.languageComboBox.BackColor = System.Drawing.Color.White;
            this.languageComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.languageComboBox.FormattingEnabled = true;
            foreach (JObject langSuffix in Program.langSuffixes)
            {
                this.languageComboBox.Items.Add(langSuffix.GetValue("language").ToString());
            }
            this.languageComboBox.Location = new System.Drawing.Point(153, 123);
            this.languageComboBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.languageComboBox.Name = "languageComboBox";
            this.languageComboBox.Size = new System.Drawing.Size(222, 23);
            this.languageComboBox.TabIndex = 6;
            this.languageComboBox.Text = "Select a language ...";
            this.languageComboBox.SelectedIndexChanged += new System.EventHandler(this.languageComboBox_SelectedIndexChanged);
            // 
            // SelectLanguageLabel
            // 
            this.SelectLanguageLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.SelectLanguageLabel.AutoSize = true;
            this.SelectLanguageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectLanguageLabel.Location = new System.Drawing.Point(12, 126);
            this.SelectLanguageLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.SelectLanguageLabel.Name = "SelectLanguageLabel";
            this.SelectLanguageLabel.Size = new System.Drawing.Size(100, 15);
            this.SelectLanguageLabel.TabIndex = 0;
            this.SelectLanguageLabel.Text = "Select Language";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // MouseDwellButton
            // 
            this.MouseDwellButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.MouseDwellButton.BackColor = System.Drawing.Color.Gray;
            this.MouseDwellButton.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.MouseDwellButton.FlatAppearance.BorderSize = 5;
            this.MouseDwellButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MouseDwellButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MouseDwellButton.ForeColor = System.Drawing.Color.White;
            this.MouseDwellButton.Image = global::PackageInstaller.Properties.Resources.mouseDwell;
            this.MouseDwellButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.MouseDwellButton.Location = new System.Drawing.Point(556, 171);
            this.MouseDwellButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MouseDwellButton.Name = "MouseDwellButton";
            this.MouseDwellButton.Size = new System.Drawing.Size(111, 105);
            this.MouseDwellButton.TabIndex = 29;
            this.MouseDwellButton.Text = "Mouse Dwell";
            this.MouseDwellButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.MouseDwellButton.UseVisualStyleBackColor = false;
            this.MouseDwellButton.Click += new System.EventHandler(this.MouseDwellButton_Click);
            // 
            // SwitchButton
            // 
            this.SwitchButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.SwitchButton.BackColor = System.Drawing.Color.Gray;
            this.SwitchButton.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.SwitchButton.FlatAppearance.BorderSize = 5;
            this.SwitchButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SwitchButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SwitchButton.ForeColor = System.Drawing.Color.White;
            this.SwitchButton.Image = global::PackageInstaller.Properties.Resources._switch;
            this.SwitchButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.SwitchButton.Location = new System.Drawing.Point(423, 171);
            this.SwitchButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.SwitchButton.Name = "SwitchButton";
            this.SwitchButton.Size = new System.Drawing.Size(111, 105);
            this.SwitchButton.TabIndex = 28;
            this.SwitchButton.Text = "Switch";
            this.SwitchButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.SwitchButton.UseVisualStyleBackColor = false;
            this.SwitchButton.Click += new System.EventHandler(this.SwitchButton_Click);
            // 
            // TouchButton
            // 
            this.TouchButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.TouchButton.BackColor = System.Drawing.Color.Gray;
            this.TouchButton.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.TouchButton.FlatAppearance.BorderSize = 5;
            this.TouchButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TouchButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TouchButton.ForeColor = System.Drawing.Color.White;
            this.TouchButton.Image = global::PackageInstaller.Properties.Resources.touch3;
            this.TouchButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TouchButton.Location = new System.Drawing.Point(289, 171);
            this.TouchButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.TouchButton.Name = "TouchButton";
            this.TouchButton.Size = new System.Drawing.Size(111, 105);
            this.TouchButton.TabIndex = 27;
            this.TouchButton.Text = "Touch";
            this.TouchButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TouchButton.UseVisualStyleBackColor = false;
            this.TouchButton.Click += new System.EventHandler(this.TouchButton_Click);
            // 
            // EyeGazeButton
            // 
            this.EyeGazeButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.EyeGazeButton.BackColor = System.Drawing.Color.Gray;
            this.EyeGazeButton.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.EyeGazeButton.FlatAppearance.BorderSize = 5;
            this.EyeGazeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EyeGazeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EyeGazeButton.ForeColor = System.Drawing.Color.White;
            this.EyeGazeButton.Image = global::PackageInstaller.Properties.Resources.eyeGaze10;
            this.EyeGazeButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.EyeGazeButton.Location = new System.Drawing.Point(153, 171);
            this.EyeGazeButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.EyeGazeButton.Name = "EyeGazeButton";
            this.EyeGazeButton.Size = new System.Drawing.Size(111, 105);
            this.EyeGazeButton.TabIndex = 26;
            this.EyeGazeButton.Text = "Eye Gaze";
            this.EyeGazeButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.EyeGazeButton.UseVisualStyleBackColor = false;
            this.EyeGazeButton.Click += new System.EventHandler(this.EyeGazeButton_Click);
            // 
            // SelectInfoLabel
            // 
            this.SelectInfoLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.SelectInfoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectInfoLabel.Location = new System.Drawing.Point(12, 13);
            this.SelectInfoLabel.Name = "SelectInfoLabel";
            this.SelectInfoLabel.Size = new System.Drawing.Size(637, 108);
            this.SelectInfoLabel.TabIndex = 32;
            this.SelectInfoLabel.Text = resources.GetString("SelectInfoLabel.Text");
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(708, 533);
            this.Controls.Add(this.SelectInfoLabel);
            this.Controls.Add(this.LiteVersionButton);
            this.Controls.Add(this.FullVersionButton);
            this.Controls.Add(this.MouseDwellButton);
            this.Controls.Add(this.languageComboBox);
            this.Controls.Add(this.SwitchButton);
            this.Controls.Add(this.SelectLanguageLabel);
            this.Controls.Add(this.TouchButton);
            this.Controls.Add(this.SelectInputDeviceLabel);
            this.Controls.Add(this.EyeGazeButton);
            this.Controls.Add(this.SelectVersionLabel);
            this.Controls.Add(this.DownloadMessageLabel);
            this.Controls.Add(this.Exit);
            this.Controls.Add(this.downloadProgressBar);
            this.Controls.Add(this.Continue);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Join-In Gridsets Installer";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ComboBox languageComboBox;
        private System.Windows.Forms.Label SelectLanguageLabel;
        private System.Windows.Forms.Label SelectInputDeviceLabel;
        private System.Windows.Forms.Label SelectVersionLabel;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.Button Continue;
        private System.Windows.Forms.Button Exit;
        private System.Windows.Forms.ProgressBar downloadProgressBar;
        private System.Windows.Forms.Label DownloadMessageLabel;
        private System.Windows.Forms.Button EyeGazeButton;
        private System.Windows.Forms.Button MouseDwellButton;
        private System.Windows.Forms.Button SwitchButton;
        private System.Windows.Forms.Button TouchButton;
        private System.Windows.Forms.RadioButton LiteVersionButton;
        private System.Windows.Forms.RadioButton FullVersionButton;
        private System.Windows.Forms.Label SelectInfoLabel;
    }
}
