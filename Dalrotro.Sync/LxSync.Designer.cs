namespace Dalrotro.Sync
{
    partial class LxSync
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LxSync));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblDrivePath = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblItemCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblItemsToBeSynced = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusBtnSync = new System.Windows.Forms.ToolStripSplitButton();
            this.statusStripViewUnsyncedMatters = new System.Windows.Forms.ToolStripMenuItem();
            this.syncToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.discardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblSyncStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblSpringSeparator = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblStatusMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblUsername = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnUpSync = new System.Windows.Forms.Button();
            this.btnUnMountMatters = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSearchValue = new System.Windows.Forms.TextBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.dgMatters = new System.Windows.Forms.DataGridView();
            this.lxSyncMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createDesktopShortcutDriveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createDesktopShortcutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lxSyncMenuStripExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lxSyncMenuStripLog = new System.Windows.Forms.ToolStripMenuItem();
            this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showQueueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopQueueProcessingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblSyncInProgress = new System.Windows.Forms.ToolStripStatusLabel();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.MatterCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Matter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Client = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Browse = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Update = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMatters)).BeginInit();
            this.lxSyncMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainer1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(965, 506);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(965, 555);
            this.toolStripContainer1.TabIndex = 6;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.lxSyncMenuStrip);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblDrivePath,
            this.lblItemCount,
            this.lblItemsToBeSynced,
            this.statusBtnSync,
            this.lblSyncStatus,
            this.lblSyncInProgress,
            this.lblSpringSeparator,
            this.lblStatusMessage,
            this.lblUsername});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(965, 25);
            this.statusStrip1.TabIndex = 0;
            // 
            // lblDrivePath
            // 
            this.lblDrivePath.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.lblDrivePath.Image = global::Dalrotro.Sync.Properties.Resources.Folder_16x;
            this.lblDrivePath.Name = "lblDrivePath";
            this.lblDrivePath.Size = new System.Drawing.Size(91, 20);
            this.lblDrivePath.Text = "lblDrivePath";
            // 
            // lblItemCount
            // 
            this.lblItemCount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.lblItemCount.Name = "lblItemCount";
            this.lblItemCount.Size = new System.Drawing.Size(81, 20);
            this.lblItemCount.Text = "lblItemCount";
            // 
            // lblItemsToBeSynced
            // 
            this.lblItemsToBeSynced.Name = "lblItemsToBeSynced";
            this.lblItemsToBeSynced.Size = new System.Drawing.Size(94, 20);
            this.lblItemsToBeSynced.Text = "0 item(s) to sync";
            // 
            // statusBtnSync
            // 
            this.statusBtnSync.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.statusBtnSync.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusStripViewUnsyncedMatters,
            this.syncToolStripMenuItem,
            this.discardToolStripMenuItem});
            this.statusBtnSync.Image = ((System.Drawing.Image)(resources.GetObject("statusBtnSync.Image")));
            this.statusBtnSync.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.statusBtnSync.Name = "statusBtnSync";
            this.statusBtnSync.Size = new System.Drawing.Size(32, 23);
            this.statusBtnSync.Text = "toolStripSplitButton1";
            // 
            // statusStripViewUnsyncedMatters
            // 
            this.statusStripViewUnsyncedMatters.Image = global::Dalrotro.Sync.Properties.Resources.FindResults_16x;
            this.statusStripViewUnsyncedMatters.Name = "statusStripViewUnsyncedMatters";
            this.statusStripViewUnsyncedMatters.Size = new System.Drawing.Size(113, 22);
            this.statusStripViewUnsyncedMatters.Text = "View";
            this.statusStripViewUnsyncedMatters.Click += new System.EventHandler(this.statusStripViewUnsyncedMatters_Click);
            // 
            // syncToolStripMenuItem
            // 
            this.syncToolStripMenuItem.Image = global::Dalrotro.Sync.Properties.Resources.Synchronize_16x;
            this.syncToolStripMenuItem.Name = "syncToolStripMenuItem";
            this.syncToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.syncToolStripMenuItem.Text = "Sync";
            // 
            // discardToolStripMenuItem
            // 
            this.discardToolStripMenuItem.Image = global::Dalrotro.Sync.Properties.Resources.ASX_Cancel_blue_16x;
            this.discardToolStripMenuItem.Name = "discardToolStripMenuItem";
            this.discardToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.discardToolStripMenuItem.Text = "Discard";
            // 
            // lblSyncStatus
            // 
            this.lblSyncStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.lblSyncStatus.Image = global::Dalrotro.Sync.Properties.Resources.StatusOK_16x;
            this.lblSyncStatus.Name = "lblSyncStatus";
            this.lblSyncStatus.Size = new System.Drawing.Size(74, 20);
            this.lblSyncStatus.Text = "Sync: On";
            // 
            // lblSpringSeparator
            // 
            this.lblSpringSeparator.Name = "lblSpringSeparator";
            this.lblSpringSeparator.Size = new System.Drawing.Size(419, 20);
            this.lblSpringSeparator.Spring = true;
            this.lblSpringSeparator.Text = "...";
            // 
            // lblStatusMessage
            // 
            this.lblStatusMessage.Name = "lblStatusMessage";
            this.lblStatusMessage.Size = new System.Drawing.Size(13, 20);
            this.lblStatusMessage.Text = "..";
            // 
            // lblUsername
            // 
            this.lblUsername.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.lblUsername.Image = global::Dalrotro.Sync.Properties.Resources.UserProfile_16x;
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(95, 20);
            this.lblUsername.Text = "lblUserName";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnUpSync);
            this.splitContainer1.Panel1.Controls.Add(this.btnUnMountMatters);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.txtSearchValue);
            this.splitContainer1.Panel1.Controls.Add(this.btnRefresh);
            this.splitContainer1.Panel1.Controls.Add(this.btnDownload);
            this.splitContainer1.Panel1.Controls.Add(this.btnBrowse);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgMatters);
            this.splitContainer1.Size = new System.Drawing.Size(965, 506);
            this.splitContainer1.SplitterDistance = 46;
            this.splitContainer1.TabIndex = 6;
            // 
            // btnUpSync
            // 
            this.btnUpSync.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpSync.Image = ((System.Drawing.Image)(resources.GetObject("btnUpSync.Image")));
            this.btnUpSync.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpSync.Location = new System.Drawing.Point(288, 11);
            this.btnUpSync.Name = "btnUpSync";
            this.btnUpSync.Size = new System.Drawing.Size(101, 25);
            this.btnUpSync.TabIndex = 10;
            this.btnUpSync.Text = "      Up Sync";
            this.btnUpSync.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpSync.UseVisualStyleBackColor = true;
            this.btnUpSync.Click += new System.EventHandler(this.btnUpSync_Click);
            // 
            // btnUnMountMatters
            // 
            this.btnUnMountMatters.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUnMountMatters.Image = global::Dalrotro.Sync.Properties.Resources.DeleteFolder_16x;
            this.btnUnMountMatters.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUnMountMatters.Location = new System.Drawing.Point(846, 12);
            this.btnUnMountMatters.Name = "btnUnMountMatters";
            this.btnUnMountMatters.Size = new System.Drawing.Size(116, 25);
            this.btnUnMountMatters.TabIndex = 4;
            this.btnUnMountMatters.Text = "     Un-mount";
            this.btnUnMountMatters.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUnMountMatters.UseVisualStyleBackColor = true;
            this.btnUnMountMatters.Click += new System.EventHandler(this.btnUnMountMatters_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 14);
            this.label1.TabIndex = 9;
            this.label1.Text = "Search";
            // 
            // txtSearchValue
            // 
            this.txtSearchValue.Location = new System.Drawing.Point(50, 14);
            this.txtSearchValue.Name = "txtSearchValue";
            this.txtSearchValue.Size = new System.Drawing.Size(182, 20);
            this.txtSearchValue.TabIndex = 0;
            this.txtSearchValue.TextChanged += new System.EventHandler(this.txtSearchValue_TextChanged);
            this.txtSearchValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearchValue_KeyPress);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Image = global::Dalrotro.Sync.Properties.Resources.Refresh_16x;
            this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefresh.Location = new System.Drawing.Point(747, 12);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(93, 25);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "     Refresh";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDownload.Image = global::Dalrotro.Sync.Properties.Resources.DownloadFile_16x;
            this.btnDownload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDownload.Location = new System.Drawing.Point(395, 12);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(174, 25);
            this.btnDownload.TabIndex = 1;
            this.btnDownload.Text = "      Download Doc(s)";
            this.btnDownload.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.Image = global::Dalrotro.Sync.Properties.Resources.FolderOpen_16x;
            this.btnBrowse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowse.Location = new System.Drawing.Point(587, 12);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(147, 25);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "     Browse Sync Dir";
            this.btnBrowse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // dgMatters
            // 
            this.dgMatters.AllowUserToAddRows = false;
            this.dgMatters.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgMatters.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgMatters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMatters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Select,
            this.MatterCode,
            this.Matter,
            this.Client,
            this.DocCount,
            this.Browse,
            this.Update});
            this.dgMatters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMatters.Location = new System.Drawing.Point(0, 0);
            this.dgMatters.Name = "dgMatters";
            this.dgMatters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMatters.Size = new System.Drawing.Size(965, 456);
            this.dgMatters.TabIndex = 0;
            this.dgMatters.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMatters_CellClick);
            // 
            // lxSyncMenuStrip
            // 
            this.lxSyncMenuStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.lxSyncMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.lxSyncMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.lxSyncMenuStrip.Name = "lxSyncMenuStrip";
            this.lxSyncMenuStrip.Size = new System.Drawing.Size(965, 24);
            this.lxSyncMenuStrip.TabIndex = 0;
            this.lxSyncMenuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createDesktopShortcutDriveToolStripMenuItem,
            this.createDesktopShortcutToolStripMenuItem,
            this.lxSyncMenuStripExit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // createDesktopShortcutDriveToolStripMenuItem
            // 
            this.createDesktopShortcutDriveToolStripMenuItem.Name = "createDesktopShortcutDriveToolStripMenuItem";
            this.createDesktopShortcutDriveToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.createDesktopShortcutDriveToolStripMenuItem.Text = "Create Desktop Shortcut - Drive";
            this.createDesktopShortcutDriveToolStripMenuItem.Click += new System.EventHandler(this.createDesktopShortcutDriveToolStripMenuItem_Click);
            // 
            // createDesktopShortcutToolStripMenuItem
            // 
            this.createDesktopShortcutToolStripMenuItem.Name = "createDesktopShortcutToolStripMenuItem";
            this.createDesktopShortcutToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.createDesktopShortcutToolStripMenuItem.Text = "Create Desktop Shortcut - Application";
            this.createDesktopShortcutToolStripMenuItem.Click += new System.EventHandler(this.createDesktopShortcutToolStripMenuItem_Click);
            // 
            // lxSyncMenuStripExit
            // 
            this.lxSyncMenuStripExit.Name = "lxSyncMenuStripExit";
            this.lxSyncMenuStripExit.Size = new System.Drawing.Size(274, 22);
            this.lxSyncMenuStripExit.Text = "&Exit";
            this.lxSyncMenuStripExit.Click += new System.EventHandler(this.lxSyncMenuStripExit_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lxSyncMenuStripLog,
            this.preferencesToolStripMenuItem,
            this.showQueueToolStripMenuItem,
            this.stopQueueProcessingToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // lxSyncMenuStripLog
            // 
            this.lxSyncMenuStripLog.Name = "lxSyncMenuStripLog";
            this.lxSyncMenuStripLog.Size = new System.Drawing.Size(196, 22);
            this.lxSyncMenuStripLog.Text = "&Log";
            this.lxSyncMenuStripLog.Click += new System.EventHandler(this.lxSyncMenuStripLog_Click);
            // 
            // preferencesToolStripMenuItem
            // 
            this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
            this.preferencesToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.preferencesToolStripMenuItem.Text = "Preferences";
            this.preferencesToolStripMenuItem.Click += new System.EventHandler(this.preferencesToolStripMenuItem_Click);
            // 
            // showQueueToolStripMenuItem
            // 
            this.showQueueToolStripMenuItem.Name = "showQueueToolStripMenuItem";
            this.showQueueToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.showQueueToolStripMenuItem.Text = "Show Queue";
            // 
            // stopQueueProcessingToolStripMenuItem
            // 
            this.stopQueueProcessingToolStripMenuItem.Name = "stopQueueProcessingToolStripMenuItem";
            this.stopQueueProcessingToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.stopQueueProcessingToolStripMenuItem.Text = "&Stop Queue Processing";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // lblSyncInProgress
            // 
            this.lblSyncInProgress.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.lblSyncInProgress.Name = "lblSyncInProgress";
            this.lblSyncInProgress.Size = new System.Drawing.Size(20, 20);
            this.lblSyncInProgress.Text = "...";
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.HeaderText = "";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Width = 40;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "MatterCode";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn1.HeaderText = "Matter Code";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "MatterTitle";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn2.HeaderText = "Matter";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 250;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "ClientName";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn3.HeaderText = "Client";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 250;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "DocumentCount";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn4.HeaderText = "# Doc(s)";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 60;
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.HeaderText = "";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Text = "Browse";
            this.dataGridViewButtonColumn1.ToolTipText = "Browse";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn2
            // 
            this.dataGridViewButtonColumn2.HeaderText = "";
            this.dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
            this.dataGridViewButtonColumn2.Text = "Update";
            this.dataGridViewButtonColumn2.ToolTipText = "Update";
            this.dataGridViewButtonColumn2.UseColumnTextForButtonValue = true;
            // 
            // Select
            // 
            this.Select.HeaderText = "";
            this.Select.Name = "Select";
            this.Select.Width = 40;
            // 
            // MatterCode
            // 
            this.MatterCode.DataPropertyName = "MatterCode";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.MatterCode.DefaultCellStyle = dataGridViewCellStyle6;
            this.MatterCode.HeaderText = "Matter Code";
            this.MatterCode.Name = "MatterCode";
            // 
            // Matter
            // 
            this.Matter.DataPropertyName = "MatterTitle";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Matter.DefaultCellStyle = dataGridViewCellStyle7;
            this.Matter.HeaderText = "Matter";
            this.Matter.Name = "Matter";
            this.Matter.Width = 250;
            // 
            // Client
            // 
            this.Client.DataPropertyName = "ClientName";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Client.DefaultCellStyle = dataGridViewCellStyle8;
            this.Client.HeaderText = "Client";
            this.Client.Name = "Client";
            this.Client.Width = 250;
            // 
            // DocCount
            // 
            this.DocCount.DataPropertyName = "DocumentCount";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DocCount.DefaultCellStyle = dataGridViewCellStyle9;
            this.DocCount.HeaderText = "# Doc(s)";
            this.DocCount.Name = "DocCount";
            this.DocCount.Width = 60;
            // 
            // Browse
            // 
            this.Browse.HeaderText = "";
            this.Browse.Name = "Browse";
            this.Browse.Text = "Browse";
            this.Browse.ToolTipText = "Browse";
            this.Browse.UseColumnTextForButtonValue = true;
            // 
            // Update
            // 
            this.Update.HeaderText = "";
            this.Update.Name = "Update";
            this.Update.Text = "Update";
            this.Update.ToolTipText = "Update";
            this.Update.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "Browse";
            this.dataGridViewImageColumn1.Image = global::Dalrotro.Sync.Properties.Resources.Folder_16x;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ToolTipText = "Browse";
            this.dataGridViewImageColumn1.Width = 60;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.HeaderText = "Update";
            this.dataGridViewImageColumn2.Image = global::Dalrotro.Sync.Properties.Resources.Refresh_16x;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ToolTipText = "Update This Matter";
            this.dataGridViewImageColumn2.Width = 60;
            // 
            // LxSync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(965, 555);
            this.Controls.Add(this.toolStripContainer1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.lxSyncMenuStrip;
            this.MaximizeBox = false;
            this.Name = "LxSync";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LxSync: Dalrotro Sync";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LxSync_FormClosing);
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMatters)).EndInit();
            this.lxSyncMenuStrip.ResumeLayout(false);
            this.lxSyncMenuStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.MenuStrip lxSyncMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lxSyncMenuStripExit;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lxSyncMenuStripLog;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView dgMatters;
        private System.Windows.Forms.ToolStripStatusLabel lblDrivePath;
        private System.Windows.Forms.ToolStripStatusLabel lblSyncStatus;
        private System.Windows.Forms.ToolStripStatusLabel lblUsername;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.ToolStripStatusLabel lblItemCount;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.TextBox txtSearchValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnUnMountMatters;
        private System.Windows.Forms.ToolStripStatusLabel lblSpringSeparator;
        private System.Windows.Forms.ToolStripStatusLabel lblStatusMessage;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select;
        private System.Windows.Forms.DataGridViewTextBoxColumn MatterCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Matter;
        private System.Windows.Forms.DataGridViewTextBoxColumn Client;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocCount;
        private System.Windows.Forms.DataGridViewButtonColumn Browse;
        private System.Windows.Forms.DataGridViewButtonColumn Update;
        private System.Windows.Forms.ToolStripSplitButton statusBtnSync;
        private System.Windows.Forms.ToolStripStatusLabel lblItemsToBeSynced;
        private System.Windows.Forms.ToolStripMenuItem syncToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem discardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statusStripViewUnsyncedMatters;
        private System.Windows.Forms.ToolStripMenuItem createDesktopShortcutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createDesktopShortcutDriveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem preferencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showQueueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopQueueProcessingToolStripMenuItem;
        private System.Windows.Forms.Button btnUpSync;
        private System.Windows.Forms.ToolStripStatusLabel lblSyncInProgress;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn2;
    }
}
