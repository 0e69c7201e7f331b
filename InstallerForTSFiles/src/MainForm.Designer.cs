namespace InstallerForTSFiles
{
    partial class MainForm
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
            this.labelPluginType = new System.Windows.Forms.Label();
            this.labelTSInstallationFolder = new System.Windows.Forms.Label();
            this.textBoxTSInstallationFolder = new System.Windows.Forms.TextBox();
            this.buttonBrowseTSInstallationFolder = new System.Windows.Forms.Button();
            this.labelEnvironmentsFolder = new System.Windows.Forms.Label();
            this.textBoxEnvironmentsFolder = new System.Windows.Forms.TextBox();
            this.buttonBrowseEnvironmentsFolder = new System.Windows.Forms.Button();
            this.checkedListBoxEnvironments = new System.Windows.Forms.CheckedListBox();
            this.buttonAccept = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // labelPluginType
            // 
            this.labelPluginType.AutoSize = true;
            this.labelPluginType.Location = new System.Drawing.Point(12, 12);
            this.labelPluginType.Name = "labelPluginType";
            this.labelPluginType.Text = "Installs PLUGIN_TYPE into Tekla Structures and its environments.";
            // 
            // labelTSInstallationFolder
            // 
            this.labelTSInstallationFolder.AutoSize = true;
            this.labelTSInstallationFolder.Location = new System.Drawing.Point(12, 44);
            this.labelTSInstallationFolder.Name = "labelTSInstallationFolder";
            this.labelTSInstallationFolder.Text = "Tekla Structures installation folder:";
            // 
            // textBoxTSInstallationFolder
            // 
            this.textBoxTSInstallationFolder.Location = new System.Drawing.Point(12, 62);
            this.textBoxTSInstallationFolder.Name = "textBoxTSInstallationFolder";
            this.textBoxTSInstallationFolder.Size = new System.Drawing.Size(380, 20);
            this.textBoxTSInstallationFolder.TabIndex = 0;
            // 
            // buttonBrowseTSInstallationFolder
            // 
            this.buttonBrowseTSInstallationFolder.Location = new System.Drawing.Point(398, 60);
            this.buttonBrowseTSInstallationFolder.Name = "buttonBrowseTSInstallationFolder";
            this.buttonBrowseTSInstallationFolder.Size = new System.Drawing.Size(30, 23);
            this.buttonBrowseTSInstallationFolder.TabIndex = 1;
            this.buttonBrowseTSInstallationFolder.Text = "...";
            this.buttonBrowseTSInstallationFolder.Click += new System.EventHandler(this.buttonBrowseTSInstallationFolder_Click);
            // 
            // labelEnvironmentsFolder
            // 
            this.labelEnvironmentsFolder.AutoSize = true;
            this.labelEnvironmentsFolder.Location = new System.Drawing.Point(12, 94);
            this.labelEnvironmentsFolder.Name = "labelEnvironmentsFolder";
            this.labelEnvironmentsFolder.Text = "Environments folder:";
            // 
            // textBoxEnvironmentsFolder
            // 
            this.textBoxEnvironmentsFolder.Location = new System.Drawing.Point(12, 112);
            this.textBoxEnvironmentsFolder.Name = "textBoxEnvironmentsFolder";
            this.textBoxEnvironmentsFolder.Size = new System.Drawing.Size(380, 20);
            this.textBoxEnvironmentsFolder.TabIndex = 2;
            this.textBoxEnvironmentsFolder.Leave += new System.EventHandler(this.textBoxEnvironmentsFolder_Leave);
            // 
            // buttonBrowseEnvironmentsFolder
            // 
            this.buttonBrowseEnvironmentsFolder.Location = new System.Drawing.Point(398, 110);
            this.buttonBrowseEnvironmentsFolder.Name = "buttonBrowseEnvironmentsFolder";
            this.buttonBrowseEnvironmentsFolder.Size = new System.Drawing.Size(30, 23);
            this.buttonBrowseEnvironmentsFolder.TabIndex = 3;
            this.buttonBrowseEnvironmentsFolder.Text = "...";
            this.buttonBrowseEnvironmentsFolder.Click += new System.EventHandler(this.buttonBrowseEnvironmentsFolder_Click);
            // 
            // checkedListBoxEnvironments
            // 
            this.checkedListBoxEnvironments.CheckOnClick = true;
            this.checkedListBoxEnvironments.Location = new System.Drawing.Point(12, 142);
            this.checkedListBoxEnvironments.Name = "checkedListBoxEnvironments";
            this.checkedListBoxEnvironments.Size = new System.Drawing.Size(416, 124);
            this.checkedListBoxEnvironments.TabIndex = 4;
            // 
            // buttonAccept
            // 
            this.buttonAccept.Location = new System.Drawing.Point(272, 278);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size(75, 23);
            this.buttonAccept.TabIndex = 5;
            this.buttonAccept.Text = "Accept";
            this.buttonAccept.Click += new System.EventHandler(this.buttonAccept_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(353, 278);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // MainForm
            // 
            this.AcceptButton = this.buttonAccept;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(440, 313);
            this.Controls.Add(this.labelPluginType);
            this.Controls.Add(this.labelTSInstallationFolder);
            this.Controls.Add(this.textBoxTSInstallationFolder);
            this.Controls.Add(this.buttonBrowseTSInstallationFolder);
            this.Controls.Add(this.labelEnvironmentsFolder);
            this.Controls.Add(this.textBoxEnvironmentsFolder);
            this.Controls.Add(this.buttonBrowseEnvironmentsFolder);
            this.Controls.Add(this.checkedListBoxEnvironments);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Installer for Tekla Structures VERSION";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelPluginType;
        private System.Windows.Forms.Label labelTSInstallationFolder;
        private System.Windows.Forms.TextBox textBoxTSInstallationFolder;
        private System.Windows.Forms.Button buttonBrowseTSInstallationFolder;
        private System.Windows.Forms.Label labelEnvironmentsFolder;
        private System.Windows.Forms.TextBox textBoxEnvironmentsFolder;
        private System.Windows.Forms.Button buttonBrowseEnvironmentsFolder;
        private System.Windows.Forms.CheckedListBox checkedListBoxEnvironments;
        private System.Windows.Forms.Button buttonAccept;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    }
}
