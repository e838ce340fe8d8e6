namespace FileShredderXtreme
{
    partial class FormMain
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.progressBarShredding = new System.Windows.Forms.ProgressBar();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.labelProgress = new System.Windows.Forms.Label();
            this.linkLabelAbout = new System.Windows.Forms.LinkLabel();
            this.labelProgessExtraInfo = new System.Windows.Forms.Label();
            this.groupFileShredding = new System.Windows.Forms.GroupBox();
            this.buttonShred = new System.Windows.Forms.Button();
            this.buttonRemoveSelection = new System.Windows.Forms.Button();
            this.buttonAddFiles = new System.Windows.Forms.Button();
            this.buttonAddFolder = new System.Windows.Forms.Button();
            this.listBoxDataToShred = new System.Windows.Forms.ListBox();
            this.groupFreeSpaceShredding = new System.Windows.Forms.GroupBox();
            this.buttonShredFreeSpace = new System.Windows.Forms.Button();
            this.labelShredFreeSpace = new System.Windows.Forms.Label();
            this.comboBoxShredFreeSpace = new System.Windows.Forms.ComboBox();
            this.pictureBoxLoading = new System.Windows.Forms.PictureBox();
            this.groupFileShredding.SuspendLayout();
            this.groupFreeSpaceShredding.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBarShredding
            // 
            this.progressBarShredding.Location = new System.Drawing.Point(12, 417);
            this.progressBarShredding.Name = "progressBarShredding";
            this.progressBarShredding.Size = new System.Drawing.Size(572, 30);
            this.progressBarShredding.Step = 1;
            this.progressBarShredding.TabIndex = 900;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Multiselect = true;
            // 
            // labelProgress
            // 
            this.labelProgress.AutoSize = true;
            this.labelProgress.Location = new System.Drawing.Point(45, 389);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(0, 17);
            this.labelProgress.TabIndex = 6;
            // 
            // linkLabelAbout
            // 
            this.linkLabelAbout.AutoSize = true;
            this.linkLabelAbout.Location = new System.Drawing.Point(611, 463);
            this.linkLabelAbout.Name = "linkLabelAbout";
            this.linkLabelAbout.Size = new System.Drawing.Size(45, 17);
            this.linkLabelAbout.TabIndex = 80;
            this.linkLabelAbout.TabStop = true;
            this.linkLabelAbout.Text = "About";
            this.linkLabelAbout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAbout_LinkClicked);
            // 
            // labelProgessExtraInfo
            // 
            this.labelProgessExtraInfo.AutoSize = true;
            this.labelProgessExtraInfo.BackColor = System.Drawing.Color.Transparent;
            this.labelProgessExtraInfo.Location = new System.Drawing.Point(45, 460);
            this.labelProgessExtraInfo.Name = "labelProgessExtraInfo";
            this.labelProgessExtraInfo.Size = new System.Drawing.Size(0, 17);
            this.labelProgessExtraInfo.TabIndex = 990;
            // 
            // groupFileShredding
            // 
            this.groupFileShredding.Controls.Add(this.buttonShred);
            this.groupFileShredding.Controls.Add(this.buttonRemoveSelection);
            this.groupFileShredding.Controls.Add(this.buttonAddFiles);
            this.groupFileShredding.Controls.Add(this.buttonAddFolder);
            this.groupFileShredding.Controls.Add(this.listBoxDataToShred);
            this.groupFileShredding.Location = new System.Drawing.Point(12, 103);
            this.groupFileShredding.Name = "groupFileShredding";
            this.groupFileShredding.Size = new System.Drawing.Size(644, 283);
            this.groupFileShredding.TabIndex = 15;
            this.groupFileShredding.TabStop = false;
            this.groupFileShredding.Text = "Select Files and Folders to Shred";
            // 
            // buttonShred
            // 
            this.buttonShred.Enabled = false;
            this.buttonShred.Location = new System.Drawing.Point(446, 207);
            this.buttonShred.Name = "buttonShred";
            this.buttonShred.Size = new System.Drawing.Size(188, 56);
            this.buttonShred.TabIndex = 70;
            this.buttonShred.Text = "&Destroy these files";
            this.buttonShred.UseVisualStyleBackColor = true;
            this.buttonShred.Click += new System.EventHandler(this.buttonShred_Click);
            // 
            // buttonRemoveSelection
            // 
            this.buttonRemoveSelection.Enabled = false;
            this.buttonRemoveSelection.Location = new System.Drawing.Point(217, 207);
            this.buttonRemoveSelection.Name = "buttonRemoveSelection";
            this.buttonRemoveSelection.Size = new System.Drawing.Size(139, 39);
            this.buttonRemoveSelection.TabIndex = 60;
            this.buttonRemoveSelection.Text = "&Remove Selection";
            this.buttonRemoveSelection.UseVisualStyleBackColor = true;
            this.buttonRemoveSelection.Click += new System.EventHandler(this.buttonRemoveSelection_Click);
            // 
            // buttonAddFiles
            // 
            this.buttonAddFiles.Location = new System.Drawing.Point(119, 207);
            this.buttonAddFiles.Name = "buttonAddFiles";
            this.buttonAddFiles.Size = new System.Drawing.Size(92, 39);
            this.buttonAddFiles.TabIndex = 50;
            this.buttonAddFiles.Text = "Add &File(s)";
            this.buttonAddFiles.UseVisualStyleBackColor = true;
            this.buttonAddFiles.Click += new System.EventHandler(this.buttonAddFiles_Click);
            // 
            // buttonAddFolder
            // 
            this.buttonAddFolder.Location = new System.Drawing.Point(6, 207);
            this.buttonAddFolder.Name = "buttonAddFolder";
            this.buttonAddFolder.Size = new System.Drawing.Size(107, 38);
            this.buttonAddFolder.TabIndex = 40;
            this.buttonAddFolder.Text = "Add F&older";
            this.buttonAddFolder.UseVisualStyleBackColor = true;
            this.buttonAddFolder.Click += new System.EventHandler(this.buttonAddFolder_Click);
            // 
            // listBoxDataToShred
            // 
            this.listBoxDataToShred.FormattingEnabled = true;
            this.listBoxDataToShred.ItemHeight = 16;
            this.listBoxDataToShred.Location = new System.Drawing.Point(6, 21);
            this.listBoxDataToShred.Name = "listBoxDataToShred";
            this.listBoxDataToShred.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxDataToShred.Size = new System.Drawing.Size(628, 180);
            this.listBoxDataToShred.TabIndex = 30;
            this.listBoxDataToShred.SelectedIndexChanged += new System.EventHandler(this.listBoxDataToShred_SelectedIndexChanged);
            // 
            // groupFreeSpaceShredding
            // 
            this.groupFreeSpaceShredding.Controls.Add(this.buttonShredFreeSpace);
            this.groupFreeSpaceShredding.Controls.Add(this.labelShredFreeSpace);
            this.groupFreeSpaceShredding.Controls.Add(this.comboBoxShredFreeSpace);
            this.groupFreeSpaceShredding.Location = new System.Drawing.Point(12, 19);
            this.groupFreeSpaceShredding.Name = "groupFreeSpaceShredding";
            this.groupFreeSpaceShredding.Size = new System.Drawing.Size(644, 78);
            this.groupFreeSpaceShredding.TabIndex = 16;
            this.groupFreeSpaceShredding.TabStop = false;
            this.groupFreeSpaceShredding.Text = "Shred Free Space";
            // 
            // buttonShredFreeSpace
            // 
            this.buttonShredFreeSpace.Enabled = false;
            this.buttonShredFreeSpace.Location = new System.Drawing.Point(361, 25);
            this.buttonShredFreeSpace.Name = "buttonShredFreeSpace";
            this.buttonShredFreeSpace.Size = new System.Drawing.Size(151, 40);
            this.buttonShredFreeSpace.TabIndex = 20;
            this.buttonShredFreeSpace.Text = "S&hred Free Space";
            this.buttonShredFreeSpace.UseVisualStyleBackColor = true;
            this.buttonShredFreeSpace.Click += new System.EventHandler(this.buttonShredFreeSpace_Click);
            // 
            // labelShredFreeSpace
            // 
            this.labelShredFreeSpace.AutoSize = true;
            this.labelShredFreeSpace.Location = new System.Drawing.Point(13, 37);
            this.labelShredFreeSpace.Name = "labelShredFreeSpace";
            this.labelShredFreeSpace.Size = new System.Drawing.Size(168, 17);
            this.labelShredFreeSpace.TabIndex = 17;
            this.labelShredFreeSpace.Text = "Fixed / Removable Drives";
            // 
            // comboBoxShredFreeSpace
            // 
            this.comboBoxShredFreeSpace.FormattingEnabled = true;
            this.comboBoxShredFreeSpace.Location = new System.Drawing.Point(187, 34);
            this.comboBoxShredFreeSpace.Name = "comboBoxShredFreeSpace";
            this.comboBoxShredFreeSpace.Size = new System.Drawing.Size(159, 24);
            this.comboBoxShredFreeSpace.TabIndex = 0;
            this.comboBoxShredFreeSpace.SelectedIndexChanged += new System.EventHandler(this.comboBoxShredFreeSpace_SelectedIndexChanged_1);
            // 
            // pictureBoxLoading
            // 
            this.pictureBoxLoading.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLoading.Image")));
            this.pictureBoxLoading.Location = new System.Drawing.Point(588, 392);
            this.pictureBoxLoading.Name = "pictureBoxLoading";
            this.pictureBoxLoading.Size = new System.Drawing.Size(68, 72);
            this.pictureBoxLoading.TabIndex = 991;
            this.pictureBoxLoading.TabStop = false;
            this.pictureBoxLoading.Visible = false;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(668, 489);
            this.Controls.Add(this.pictureBoxLoading);
            this.Controls.Add(this.groupFreeSpaceShredding);
            this.Controls.Add(this.groupFileShredding);
            this.Controls.Add(this.labelProgessExtraInfo);
            this.Controls.Add(this.linkLabelAbout);
            this.Controls.Add(this.labelProgress);
            this.Controls.Add(this.progressBarShredding);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.Text = "File Shredder Ultra";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.groupFileShredding.ResumeLayout(false);
            this.groupFreeSpaceShredding.ResumeLayout(false);
            this.groupFreeSpaceShredding.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBarShredding;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label labelProgress;
        private System.Windows.Forms.LinkLabel linkLabelAbout;
        private System.Windows.Forms.Label labelProgessExtraInfo;
        private System.Windows.Forms.GroupBox groupFileShredding;
        private System.Windows.Forms.Button buttonShred;
        private System.Windows.Forms.Button buttonRemoveSelection;
        private System.Windows.Forms.Button buttonAddFiles;
        private System.Windows.Forms.Button buttonAddFolder;
        private System.Windows.Forms.ListBox listBoxDataToShred;
        private System.Windows.Forms.GroupBox groupFreeSpaceShredding;
        private System.Windows.Forms.Button buttonShredFreeSpace;
        private System.Windows.Forms.Label labelShredFreeSpace;
        private System.Windows.Forms.ComboBox comboBoxShredFreeSpace;
        private System.Windows.Forms.PictureBox pictureBoxLoading;

    }
}
