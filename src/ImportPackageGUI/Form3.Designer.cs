namespace ImportPackageGUI
{
    partial class Form3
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
            this.SelectUserLabel = new System.Windows.Forms.Label();
            this.usersListBox = new System.Windows.Forms.ListBox();
            this.Back = new System.Windows.Forms.Button();
            this.Install = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // SelectUserLabel
            // 
            this.SelectUserLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectUserLabel.Location = new System.Drawing.Point(12, 13);
            this.SelectUserLabel.Name = "SelectUserLabel";
            this.SelectUserLabel.Size = new System.Drawing.Size(400, 30);
            this.SelectUserLabel.TabIndex = 0;
            this.SelectUserLabel.Text = "Select the Grid 3 user";
            // 
            // usersListBox
            // 
            this.usersListBox.DisplayMember = "Name";
            this.usersListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usersListBox.Location = new System.Drawing.Point(15, 48);
            this.usersListBox.Name = "usersListBox";
            this.usersListBox.Size = new System.Drawing.Size(394, 200);
            this.usersListBox.TabIndex = 1;
            this.usersListBox.SelectedIndexChanged += new System.EventHandler(this.usersListBox_SelectedIndexChanged);
            // 
            // Back
            // 
            this.Back.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Back.Location = new System.Drawing.Point(15, 265);
            this.Back.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Back.Name = "Back";
            this.Back.Size = new System.Drawing.Size(160, 50);
            this.Back.TabIndex = 2;
            this.Back.Text = "Back";
            this.Back.UseVisualStyleBackColor = true;
            this.Back.Click += new System.EventHandler(this.Back_Click);
            // 
            // Install
            // 
            this.Install.Enabled = false;
            this.Install.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Install.Location = new System.Drawing.Point(249, 265);
            this.Install.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Install.Name = "Install";
            this.Install.Size = new System.Drawing.Size(160, 50);
            this.Install.TabIndex = 3;
            this.Install.Text = "Install";
            this.Install.UseVisualStyleBackColor = true;
            this.Install.Click += new System.EventHandler(this.Install_Click);
            // 
            // Form3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 330);
            this.Controls.Add(this.SelectUserLabel);
            this.Controls.Add(this.usersListBox);
            this.Controls.Add(this.Back);
            this.Controls.Add(this.Install);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "Form3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Join-In Gridsets Installer";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form3_FormClosed);
            this.Load += new System.EventHandler(this.Form3_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label SelectUserLabel;
        private System.Windows.Forms.ListBox usersListBox;
        private System.Windows.Forms.Button Back;
        private System.Windows.Forms.Button Install;
    }
}
