using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using evviLio;

namespace EvriTor
{
    partial class EvriTor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvriTor));
            this.MainStatus = new System.Windows.Forms.StatusStrip();
            this.labelOutput = new System.Windows.Forms.ToolStripStatusLabel();
            this.MainMenuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MainMenuSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuCompress = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MainMenuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.MainMenuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuActivate = new System.Windows.Forms.ToolStripMenuItem();
            this.groupFileList = new System.Windows.Forms.GroupBox();
            this.fileList = new System.Windows.Forms.ListView();
            this.clmnFileName = new System.Windows.Forms.ColumnHeader();
            this.clmnDirectory = new System.Windows.Forms.ColumnHeader();
            this.clmnOSize = new System.Windows.Forms.ColumnHeader();
            this.clmnCSize = new System.Windows.Forms.ColumnHeader();
            this.clmnStatus = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnPreview = new System.Windows.Forms.Button();
            this.labelCompressed = new System.Windows.Forms.Label();
            this.previewBox = new System.Windows.Forms.PictureBox();
            this.groupControl = new System.Windows.Forms.GroupBox();
            this.btnCompress = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.groupQuality = new System.Windows.Forms.GroupBox();
            this.trackQuality = new System.Windows.Forms.TrackBar();
            this.OpenFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.OpenFolderDlg = new System.Windows.Forms.FolderBrowserDialog();
            this.MainStatus.SuspendLayout();
            this.MainMenu.SuspendLayout();
            this.groupFileList.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewBox)).BeginInit();
            this.groupControl.SuspendLayout();
            this.groupQuality.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackQuality)).BeginInit();
            this.SuspendLayout();
            // 
            // MainStatus
            // 
            this.MainStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelOutput});
            this.MainStatus.Location = new System.Drawing.Point(0, 442);
            this.MainStatus.Name = "MainStatus";
            this.MainStatus.Size = new System.Drawing.Size(884, 22);
            this.MainStatus.SizingGrip = false;
            this.MainStatus.TabIndex = 1;
            this.MainStatus.Text = "Status Strip";
            // 
            // labelOutput
            // 
            this.labelOutput.Name = "labelOutput";
            this.labelOutput.Size = new System.Drawing.Size(159, 17);
            this.labelOutput.Text = "Output Directory: unselected";
            // 
            // MainMenuFile
            // 
            this.MainMenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainMenuAdd,
            this.MainMenuRemove,
            this.toolStripSeparator1,
            this.MainMenuSelect,
            this.MainMenuCompress,
            this.toolStripSeparator2,
            this.MainMenuExit});
            this.MainMenuFile.Name = "MainMenuFile";
            this.MainMenuFile.Size = new System.Drawing.Size(37, 20);
            this.MainMenuFile.Text = "&File";
            // 
            // MainMenuAdd
            // 
            this.MainMenuAdd.Name = "MainMenuAdd";
            this.MainMenuAdd.Size = new System.Drawing.Size(214, 22);
            this.MainMenuAdd.Text = "&Add Photos";
            this.MainMenuAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // MainMenuRemove
            // 
            this.MainMenuRemove.Enabled = false;
            this.MainMenuRemove.Name = "MainMenuRemove";
            this.MainMenuRemove.Size = new System.Drawing.Size(214, 22);
            this.MainMenuRemove.Text = "&Remove Photos";
            this.MainMenuRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(211, 6);
            // 
            // MainMenuSelect
            // 
            this.MainMenuSelect.Name = "MainMenuSelect";
            this.MainMenuSelect.Size = new System.Drawing.Size(214, 22);
            this.MainMenuSelect.Text = "&Select Ouput Directory";
            this.MainMenuSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // MainMenuCompress
            // 
            this.MainMenuCompress.Enabled = false;
            this.MainMenuCompress.Name = "MainMenuCompress";
            this.MainMenuCompress.Size = new System.Drawing.Size(214, 22);
            this.MainMenuCompress.Text = "Start Compressing &Process";
            this.MainMenuCompress.Click += new System.EventHandler(this.btnCompress_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(211, 6);
            // 
            // MainMenuExit
            // 
            this.MainMenuExit.Name = "MainMenuExit";
            this.MainMenuExit.Size = new System.Drawing.Size(214, 22);
            this.MainMenuExit.Text = "&Exit";
            this.MainMenuExit.Click += new System.EventHandler(this.MainMenuExit_Click);
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainMenuFile,
            this.MainMenuAbout,
            this.MainMenuActivate});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(884, 24);
            this.MainMenu.TabIndex = 0;
            this.MainMenu.Text = "menuStrip1";
            // 
            // MainMenuAbout
            // 
            this.MainMenuAbout.Name = "MainMenuAbout";
            this.MainMenuAbout.Size = new System.Drawing.Size(52, 20);
            this.MainMenuAbout.Text = "&About";
            this.MainMenuAbout.Click += new System.EventHandler(this.MainMenuAbout_Click);
            // 
            // MainMenuActivate
            // 
            this.MainMenuActivate.Name = "MainMenuActivate";
            this.MainMenuActivate.Size = new System.Drawing.Size(107, 20);
            this.MainMenuActivate.Text = "Activate &Product";
            this.MainMenuActivate.Click += new System.EventHandler(this.MainMenuActivate_Click);
            // 
            // groupFileList
            // 
            this.groupFileList.Controls.Add(this.fileList);
            this.groupFileList.Location = new System.Drawing.Point(12, 27);
            this.groupFileList.Name = "groupFileList";
            this.groupFileList.Size = new System.Drawing.Size(585, 410);
            this.groupFileList.TabIndex = 2;
            this.groupFileList.TabStop = false;
            this.groupFileList.Text = "File List";
            // 
            // fileList
            // 
            this.fileList.AllowColumnReorder = true;
            this.fileList.CheckBoxes = true;
            this.fileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmnFileName,
            this.clmnDirectory,
            this.clmnOSize,
            this.clmnCSize,
            this.clmnStatus});
            this.fileList.FullRowSelect = true;
            this.fileList.GridLines = true;
            this.fileList.HideSelection = false;
            this.fileList.Location = new System.Drawing.Point(6, 19);
            this.fileList.MultiSelect = false;
            this.fileList.Name = "fileList";
            this.fileList.Size = new System.Drawing.Size(573, 385);
            this.fileList.TabIndex = 0;
            this.fileList.UseCompatibleStateImageBehavior = false;
            this.fileList.View = System.Windows.Forms.View.Details;
            this.fileList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.fileList_ItemChecked);
            this.fileList.SelectedIndexChanged += new System.EventHandler(this.fileList_SelectedIndexChanged);
            // 
            // clmnFileName
            // 
            this.clmnFileName.Text = "File Name";
            this.clmnFileName.Width = 157;
            // 
            // clmnDirectory
            // 
            this.clmnDirectory.Text = "Directory";
            this.clmnDirectory.Width = 116;
            // 
            // clmnOSize
            // 
            this.clmnOSize.Text = "Original Size";
            this.clmnOSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clmnOSize.Width = 103;
            // 
            // clmnCSize
            // 
            this.clmnCSize.Text = "Compressed Size";
            this.clmnCSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clmnCSize.Width = 103;
            // 
            // clmnStatus
            // 
            this.clmnStatus.Text = "Status";
            this.clmnStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnPreview);
            this.groupBox1.Controls.Add(this.labelCompressed);
            this.groupBox1.Controls.Add(this.previewBox);
            this.groupBox1.Location = new System.Drawing.Point(604, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(209, 264);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Preview";
            // 
            // btnPreview
            // 
            this.btnPreview.Enabled = false;
            this.btnPreview.Location = new System.Drawing.Point(9, 235);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(194, 23);
            this.btnPreview.TabIndex = 2;
            this.btnPreview.Text = "Full Size Preview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // labelCompressed
            // 
            this.labelCompressed.Location = new System.Drawing.Point(6, 216);
            this.labelCompressed.Name = "labelCompressed";
            this.labelCompressed.Size = new System.Drawing.Size(197, 18);
            this.labelCompressed.TabIndex = 1;
            this.labelCompressed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // previewBox
            // 
            this.previewBox.Location = new System.Drawing.Point(7, 20);
            this.previewBox.Name = "previewBox";
            this.previewBox.Size = new System.Drawing.Size(196, 196);
            this.previewBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.previewBox.TabIndex = 0;
            this.previewBox.TabStop = false;
            // 
            // groupControl
            // 
            this.groupControl.Controls.Add(this.btnCompress);
            this.groupControl.Controls.Add(this.btnSelect);
            this.groupControl.Controls.Add(this.btnRemove);
            this.groupControl.Controls.Add(this.btnAdd);
            this.groupControl.Location = new System.Drawing.Point(603, 298);
            this.groupControl.Name = "groupControl";
            this.groupControl.Size = new System.Drawing.Size(269, 139);
            this.groupControl.TabIndex = 4;
            this.groupControl.TabStop = false;
            this.groupControl.Text = "Control Panel";
            // 
            // btnCompress
            // 
            this.btnCompress.Enabled = false;
            this.btnCompress.Location = new System.Drawing.Point(6, 106);
            this.btnCompress.Name = "btnCompress";
            this.btnCompress.Size = new System.Drawing.Size(256, 23);
            this.btnCompress.TabIndex = 3;
            this.btnCompress.Text = "Start Compressing Process";
            this.btnCompress.UseVisualStyleBackColor = true;
            this.btnCompress.Click += new System.EventHandler(this.btnCompress_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(7, 77);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(256, 23);
            this.btnSelect.TabIndex = 2;
            this.btnSelect.Text = "Select Ouput Directory";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new System.Drawing.Point(7, 48);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(257, 23);
            this.btnRemove.TabIndex = 1;
            this.btnRemove.Text = "Remove Photos";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(6, 19);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(257, 23);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Add Photos";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // groupQuality
            // 
            this.groupQuality.Controls.Add(this.trackQuality);
            this.groupQuality.Location = new System.Drawing.Point(819, 28);
            this.groupQuality.Name = "groupQuality";
            this.groupQuality.Size = new System.Drawing.Size(53, 264);
            this.groupQuality.TabIndex = 5;
            this.groupQuality.TabStop = false;
            this.groupQuality.Text = "Quality";
            // 
            // trackQuality
            // 
            this.trackQuality.LargeChange = 10;
            this.trackQuality.Location = new System.Drawing.Point(7, 19);
            this.trackQuality.Maximum = 100;
            this.trackQuality.Name = "trackQuality";
            this.trackQuality.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackQuality.Size = new System.Drawing.Size(45, 239);
            this.trackQuality.TabIndex = 0;
            this.trackQuality.TickFrequency = 5;
            this.trackQuality.Value = 50;
            this.trackQuality.ValueChanged += new System.EventHandler(this.fileList_SelectedIndexChanged);
            // 
            // OpenFileDlg
            // 
            this.OpenFileDlg.Filter = "JPEG Formats| *.jpg; *.jpeg; *.jpe";
            this.OpenFileDlg.Multiselect = true;
            // 
            // EvriTor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 464);
            this.Controls.Add(this.groupQuality);
            this.Controls.Add(this.groupControl);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupFileList);
            this.Controls.Add(this.MainStatus);
            this.Controls.Add(this.MainMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MainMenu;
            this.MaximizeBox = false;
            this.Name = "EvriTor";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "LORVAREN Photo Compressor";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EvriTor_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EvriTor_FormClosing);
            this.MainStatus.ResumeLayout(false);
            this.MainStatus.PerformLayout();
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.groupFileList.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.previewBox)).EndInit();
            this.groupControl.ResumeLayout(false);
            this.groupQuality.ResumeLayout(false);
            this.groupQuality.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackQuality)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private StatusStrip MainStatus;
        private ToolStripMenuItem MainMenuFile;
        private ToolStripMenuItem MainMenuAdd;
        private ToolStripMenuItem MainMenuRemove;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem MainMenuSelect;
        private ToolStripMenuItem MainMenuCompress;
        private ToolStripSeparator toolStripSeparator2;
        private MenuStrip MainMenu;
        private ToolStripMenuItem MainMenuExit;
        private GroupBox groupFileList;
        private GroupBox groupBox1;
        private GroupBox groupControl;
        private Button btnCompress;
        private Button btnSelect;
        private Button btnRemove;
        private Button btnAdd;
        private GroupBox groupQuality;
        private TrackBar trackQuality;
        private ListView fileList;
        private PictureBox previewBox;
        private ColumnHeader clmnFileName;
        private ColumnHeader clmnDirectory;
        private ColumnHeader clmnOSize;
        private ColumnHeader clmnStatus;
        private ToolStripStatusLabel labelOutput;
        private ColumnHeader clmnCSize;
        private Label labelCompressed;
        private OpenFileDialog OpenFileDlg;
        private FolderBrowserDialog OpenFolderDlg;
        private ToolStripMenuItem MainMenuAbout;
        private ToolStripMenuItem MainMenuActivate;
        private Button btnPreview;
    }
}
