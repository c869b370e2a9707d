namespace MultiPaper
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.nextWallpaperToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyWallPaperToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFavoriteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.wallpaperTabPage = new System.Windows.Forms.TabPage();
            this.screenPreviewProvider = new MultiPaper.ScreenPreviewProvider();
            this.extendWallpaperCheckBox = new System.Windows.Forms.CheckBox();
            this.keepAspectCheckBox = new System.Windows.Forms.CheckBox();
            this.keepOriginalSizeCheckBox = new System.Windows.Forms.CheckBox();
            this.autoExtendeCheckBox = new System.Windows.Forms.CheckBox();
            this.fileListHintLabel = new System.Windows.Forms.Label();
            this.applyButton = new System.Windows.Forms.Button();
            this.folderPathTextBox = new System.Windows.Forms.TextBox();
            this.folderButton = new System.Windows.Forms.Button();
            this.fileListBox = new MultiPaper.ListBoxPrintable();
            this.settingTabPage = new System.Windows.Forms.TabPage();
            this.backColorGroupBox = new System.Windows.Forms.GroupBox();
            this.systemColorRadioButton = new System.Windows.Forms.RadioButton();
            this.systemColorComboBox = new System.Windows.Forms.ComboBox();
            this.webColorRadioButton = new System.Windows.Forms.RadioButton();
            this.webColorComboBox = new System.Windows.Forms.ComboBox();
            this.ownColorRadioButton = new System.Windows.Forms.RadioButton();
            this.colorButton = new System.Windows.Forms.Button();
            this.autoChangeGroupBox = new System.Windows.Forms.GroupBox();
            this.autoChangeCheckBox = new System.Windows.Forms.CheckBox();
            this.intervalNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.intervalLabel = new System.Windows.Forms.Label();
            this.randamCheckBox = new System.Windows.Forms.CheckBox();
            this.searchTargetLabel = new System.Windows.Forms.Label();
            this.searchTargetComboBox = new System.Windows.Forms.ComboBox();
            this.iconGroupBox = new System.Windows.Forms.GroupBox();
            this.doubleClickActionLabel = new System.Windows.Forms.Label();
            this.doubleClickActionComboBox = new System.Windows.Forms.ComboBox();
            this.middleClickActionLabel = new System.Windows.Forms.Label();
            this.middleClickActionComboBox = new System.Windows.Forms.ComboBox();
            this.hideBaloonMessageCheckBox = new System.Windows.Forms.CheckBox();
            this.fileListGroupBox = new System.Windows.Forms.GroupBox();
            this.thumbnailOnlyListCheckBox = new System.Windows.Forms.CheckBox();
            this.searchSubFolderCheckBox = new System.Windows.Forms.CheckBox();
            this.favoriteTabPage = new System.Windows.Forms.TabPage();
            this.favoriteListBox = new MultiPaper.ListBoxPrintable();
            this.setFavoriteButton = new System.Windows.Forms.Button();
            this.removeFavoriteButton = new System.Windows.Forms.Button();
            this.licenseTabPage = new System.Windows.Forms.TabPage();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.licenseKeyLabel = new System.Windows.Forms.Label();
            this.licenseKeyTextBox = new System.Windows.Forms.TextBox();
            this.licenseStatusPictureBox = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.wallpaperTabPage.SuspendLayout();
            this.settingTabPage.SuspendLayout();
            this.backColorGroupBox.SuspendLayout();
            this.autoChangeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intervalNumericUpDown)).BeginInit();
            this.iconGroupBox.SuspendLayout();
            this.fileListGroupBox.SuspendLayout();
            this.favoriteTabPage.SuspendLayout();
            this.licenseTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.licenseStatusPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenuStrip;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "MultiPaper";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseUp);
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nextWallpaperToolStripMenuItem,
            this.settingToolStripMenuItem,
            this.emptyWallPaperToolStripMenuItem,
            this.addFavoriteToolStripMenuItem,
            this.toolStripSeparator,
            this.exitToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(161, 120);
            // 
            // nextWallpaperToolStripMenuItem
            // 
            this.nextWallpaperToolStripMenuItem.Name = "nextWallpaperToolStripMenuItem";
            this.nextWallpaperToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.nextWallpaperToolStripMenuItem.Text = "次の壁紙";
            this.nextWallpaperToolStripMenuItem.Click += new System.EventHandler(this.nextWallpaperToolStripMenuItem_Click);
            // 
            // settingToolStripMenuItem
            // 
            this.settingToolStripMenuItem.Name = "settingToolStripMenuItem";
            this.settingToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.settingToolStripMenuItem.Text = "設定";
            this.settingToolStripMenuItem.Click += new System.EventHandler(this.settingToolStripMenuItem_Click);
            // 
            // emptyWallPaperToolStripMenuItem
            // 
            this.emptyWallPaperToolStripMenuItem.Name = "emptyWallPaperToolStripMenuItem";
            this.emptyWallPaperToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.emptyWallPaperToolStripMenuItem.Text = "壁紙なし";
            this.emptyWallPaperToolStripMenuItem.Click += new System.EventHandler(this.emptyWallPaperToolStripMenuItem_Click);
            // 
            // addFavoriteToolStripMenuItem
            // 
            this.addFavoriteToolStripMenuItem.Name = "addFavoriteToolStripMenuItem";
            this.addFavoriteToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.addFavoriteToolStripMenuItem.Text = "お気に入りに追加";
            this.addFavoriteToolStripMenuItem.Click += new System.EventHandler(this.addFavoriteToolStripMenuItem_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(157, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.exitToolStripMenuItem.Text = "終了";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "壁紙フォルダを選択してください。";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.wallpaperTabPage);
            this.tabControl.Controls.Add(this.settingTabPage);
            this.tabControl.Controls.Add(this.favoriteTabPage);
            this.tabControl.Controls.Add(this.licenseTabPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(804, 561);
            this.tabControl.TabIndex = 0;
            // 
            // wallpaperTabPage
            // 
            this.wallpaperTabPage.Controls.Add(this.screenPreviewProvider);
            this.wallpaperTabPage.Controls.Add(this.extendWallpaperCheckBox);
            this.wallpaperTabPage.Controls.Add(this.keepAspectCheckBox);
            this.wallpaperTabPage.Controls.Add(this.keepOriginalSizeCheckBox);
            this.wallpaperTabPage.Controls.Add(this.autoExtendeCheckBox);
            this.wallpaperTabPage.Controls.Add(this.fileListHintLabel);
            this.wallpaperTabPage.Controls.Add(this.applyButton);
            this.wallpaperTabPage.Controls.Add(this.folderPathTextBox);
            this.wallpaperTabPage.Controls.Add(this.folderButton);
            this.wallpaperTabPage.Controls.Add(this.fileListBox);
            this.wallpaperTabPage.Location = new System.Drawing.Point(4, 22);
            this.wallpaperTabPage.Name = "wallpaperTabPage";
            this.wallpaperTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.wallpaperTabPage.Size = new System.Drawing.Size(796, 535);
            this.wallpaperTabPage.TabIndex = 0;
            this.wallpaperTabPage.Text = "壁紙";
            this.wallpaperTabPage.UseVisualStyleBackColor = true;
            // 
            // screenPreviewProvider
            // 
            this.screenPreviewProvider.KeepOriginalSize = false;
            this.screenPreviewProvider.Location = new System.Drawing.Point(8, 8);
            this.screenPreviewProvider.Name = "screenPreviewProvider";
            this.screenPreviewProvider.Size = new System.Drawing.Size(480, 300);
            this.screenPreviewProvider.TabIndex = 0;
            // 
            // extendWallpaperCheckBox
            // 
            this.extendWallpaperCheckBox.AutoSize = true;
            this.extendWallpaperCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MultiPaper.Properties.Settings.Default, "ExtendWallpaper", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.extendWallpaperCheckBox.Location = new System.Drawing.Point(8, 318);
            this.extendWallpaperCheckBox.Name = "extendWallpaperCheckBox";
            this.extendWallpaperCheckBox.Size = new System.Drawing.Size(200, 16);
            this.extendWallpaperCheckBox.TabIndex = 1;
            this.extendWallpaperCheckBox.Text = "全ての画面に引き延ばす";
            this.extendWallpaperCheckBox.UseVisualStyleBackColor = true;
            // 
            // keepAspectCheckBox
            // 
            this.keepAspectCheckBox.AutoSize = true;
            this.keepAspectCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MultiPaper.Properties.Settings.Default, "KeepAspect", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.keepAspectCheckBox.Location = new System.Drawing.Point(248, 318);
            this.keepAspectCheckBox.Name = "keepAspectCheckBox";
            this.keepAspectCheckBox.Size = new System.Drawing.Size(200, 16);
            this.keepAspectCheckBox.TabIndex = 2;
            this.keepAspectCheckBox.Text = "縦横比を保持する";
            this.keepAspectCheckBox.UseVisualStyleBackColor = true;
            // 
            // keepOriginalSizeCheckBox
            // 
            this.keepOriginalSizeCheckBox.AutoSize = true;
            this.keepOriginalSizeCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MultiPaper.Properties.Settings.Default, "KeepOriginalSize", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.keepOriginalSizeCheckBox.Location = new System.Drawing.Point(8, 344);
            this.keepOriginalSizeCheckBox.Name = "keepOriginalSizeCheckBox";
            this.keepOriginalSizeCheckBox.Size = new System.Drawing.Size(200, 16);
            this.keepOriginalSizeCheckBox.TabIndex = 3;
            this.keepOriginalSizeCheckBox.Text = "元の大きさで表示する";
            this.keepOriginalSizeCheckBox.UseVisualStyleBackColor = true;
            // 
            // autoExtendeCheckBox
            // 
            this.autoExtendeCheckBox.AutoSize = true;
            this.autoExtendeCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MultiPaper.Properties.Settings.Default, "AutoExtende", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.autoExtendeCheckBox.Location = new System.Drawing.Point(248, 344);
            this.autoExtendeCheckBox.Name = "autoExtendeCheckBox";
            this.autoExtendeCheckBox.Size = new System.Drawing.Size(200, 16);
            this.autoExtendeCheckBox.TabIndex = 4;
            this.autoExtendeCheckBox.Text = "大きな画像は自動で引き延ばす";
            this.autoExtendeCheckBox.UseVisualStyleBackColor = true;
            // 
            // fileListHintLabel
            // 
            this.fileListHintLabel.Location = new System.Drawing.Point(8, 372);
            this.fileListHintLabel.Name = "fileListHintLabel";
            this.fileListHintLabel.Size = new System.Drawing.Size(390, 40);
            this.fileListHintLabel.TabIndex = 5;
            this.fileListHintLabel.Text = "一覧の画像をダブルクリックするか、画面にドラッグ＆ドロップしてください。";
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(408, 372);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(80, 28);
            this.applyButton.TabIndex = 6;
            this.applyButton.Text = "適用";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // folderPathTextBox
            // 
            this.folderPathTextBox.Location = new System.Drawing.Point(500, 8);
            this.folderPathTextBox.Name = "folderPathTextBox";
            this.folderPathTextBox.ReadOnly = true;
            this.folderPathTextBox.Size = new System.Drawing.Size(200, 19);
            this.folderPathTextBox.TabIndex = 7;
            // 
            // folderButton
            // 
            this.folderButton.Location = new System.Drawing.Point(706, 6);
            this.folderButton.Name = "folderButton";
            this.folderButton.Size = new System.Drawing.Size(80, 24);
            this.folderButton.TabIndex = 8;
            this.folderButton.Text = "フォルダ...";
            this.folderButton.UseVisualStyleBackColor = true;
            this.folderButton.Click += new System.EventHandler(this.folderButton_Click);
            // 
            // fileListBox
            // 
            this.fileListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fileListBox.IntegralHeight = false;
            this.fileListBox.ItemHeight = 54;
            this.fileListBox.Location = new System.Drawing.Point(500, 36);
            this.fileListBox.Name = "fileListBox";
            this.fileListBox.Size = new System.Drawing.Size(286, 490);
            this.fileListBox.TabIndex = 9;
            this.fileListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox_DrawItem);
            this.fileListBox.DoubleClick += new System.EventHandler(this.fileListBox_DoubleClick);
            this.fileListBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fileListBox_MouseDown);
            this.fileListBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fileListBox_MouseMove);
            // 
            // settingTabPage
            // 
            this.settingTabPage.Controls.Add(this.backColorGroupBox);
            this.settingTabPage.Controls.Add(this.autoChangeGroupBox);
            this.settingTabPage.Controls.Add(this.iconGroupBox);
            this.settingTabPage.Controls.Add(this.fileListGroupBox);
            this.settingTabPage.Location = new System.Drawing.Point(4, 22);
            this.settingTabPage.Name = "settingTabPage";
            this.settingTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.settingTabPage.Size = new System.Drawing.Size(796, 535);
            this.settingTabPage.TabIndex = 1;
            this.settingTabPage.Text = "設定";
            this.settingTabPage.UseVisualStyleBackColor = true;
            // 
            // backColorGroupBox
            // 
            this.backColorGroupBox.Controls.Add(this.systemColorRadioButton);
            this.backColorGroupBox.Controls.Add(this.systemColorComboBox);
            this.backColorGroupBox.Controls.Add(this.webColorRadioButton);
            this.backColorGroupBox.Controls.Add(this.webColorComboBox);
            this.backColorGroupBox.Controls.Add(this.ownColorRadioButton);
            this.backColorGroupBox.Controls.Add(this.colorButton);
            this.backColorGroupBox.Location = new System.Drawing.Point(8, 8);
            this.backColorGroupBox.Name = "backColorGroupBox";
            this.backColorGroupBox.Size = new System.Drawing.Size(380, 120);
            this.backColorGroupBox.TabIndex = 0;
            this.backColorGroupBox.TabStop = false;
            this.backColorGroupBox.Text = "背景色";
            // 
            // systemColorRadioButton
            // 
            this.systemColorRadioButton.AutoSize = true;
            this.systemColorRadioButton.Location = new System.Drawing.Point(12, 22);
            this.systemColorRadioButton.Name = "systemColorRadioButton";
            this.systemColorRadioButton.Size = new System.Drawing.Size(100, 16);
            this.systemColorRadioButton.TabIndex = 0;
            this.systemColorRadioButton.Text = "システム色";
            this.systemColorRadioButton.UseVisualStyleBackColor = true;
            this.systemColorRadioButton.CheckedChanged += new System.EventHandler(this.colorRadioButton_CheckedChanged);
            // 
            // systemColorComboBox
            // 
            this.systemColorComboBox.DisplayMember = "Name";
            this.systemColorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.systemColorComboBox.Location = new System.Drawing.Point(120, 20);
            this.systemColorComboBox.Name = "systemColorComboBox";
            this.systemColorComboBox.Size = new System.Drawing.Size(240, 20);
            this.systemColorComboBox.TabIndex = 1;
            this.systemColorComboBox.SelectedIndexChanged += new System.EventHandler(this.systemColorComboBox_SelectedIndexChanged);
            // 
            // webColorRadioButton
            // 
            this.webColorRadioButton.AutoSize = true;
            this.webColorRadioButton.Location = new System.Drawing.Point(12, 54);
            this.webColorRadioButton.Name = "webColorRadioButton";
            this.webColorRadioButton.Size = new System.Drawing.Size(100, 16);
            this.webColorRadioButton.TabIndex = 2;
            this.webColorRadioButton.Text = "Web色";
            this.webColorRadioButton.UseVisualStyleBackColor = true;
            this.webColorRadioButton.CheckedChanged += new System.EventHandler(this.colorRadioButton_CheckedChanged);
            // 
            // webColorComboBox
            // 
            this.webColorComboBox.DisplayMember = "Name";
            this.webColorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.webColorComboBox.Location = new System.Drawing.Point(120, 52);
            this.webColorComboBox.Name = "webColorComboBox";
            this.webColorComboBox.Size = new System.Drawing.Size(240, 20);
            this.webColorComboBox.TabIndex = 3;
            this.webColorComboBox.SelectedIndexChanged += new System.EventHandler(this.webColorComboBox_SelectedIndexChanged);
            // 
            // ownColorRadioButton
            // 
            this.ownColorRadioButton.AutoSize = true;
            this.ownColorRadioButton.Location = new System.Drawing.Point(12, 86);
            this.ownColorRadioButton.Name = "ownColorRadioButton";
            this.ownColorRadioButton.Size = new System.Drawing.Size(100, 16);
            this.ownColorRadioButton.TabIndex = 4;
            this.ownColorRadioButton.Text = "指定色";
            this.ownColorRadioButton.UseVisualStyleBackColor = true;
            this.ownColorRadioButton.CheckedChanged += new System.EventHandler(this.colorRadioButton_CheckedChanged);
            // 
            // colorButton
            // 
            this.colorButton.Location = new System.Drawing.Point(120, 82);
            this.colorButton.Name = "colorButton";
            this.colorButton.Size = new System.Drawing.Size(100, 26);
            this.colorButton.TabIndex = 5;
            this.colorButton.Text = "色の選択...";
            this.colorButton.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // autoChangeGroupBox
            // 
            this.autoChangeGroupBox.Controls.Add(this.autoChangeCheckBox);
            this.autoChangeGroupBox.Controls.Add(this.intervalNumericUpDown);
            this.autoChangeGroupBox.Controls.Add(this.intervalLabel);
            this.autoChangeGroupBox.Controls.Add(this.randamCheckBox);
            this.autoChangeGroupBox.Controls.Add(this.searchTargetLabel);
            this.autoChangeGroupBox.Controls.Add(this.searchTargetComboBox);
            this.autoChangeGroupBox.Location = new System.Drawing.Point(8, 136);
            this.autoChangeGroupBox.Name = "autoChangeGroupBox";
            this.autoChangeGroupBox.Size = new System.Drawing.Size(380, 120);
            this.autoChangeGroupBox.TabIndex = 1;
            this.autoChangeGroupBox.TabStop = false;
            this.autoChangeGroupBox.Text = "自動変更";
            // 
            // autoChangeCheckBox
            // 
            this.autoChangeCheckBox.AutoSize = true;
            this.autoChangeCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MultiPaper.Properties.Settings.Default, "AutoChange", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.autoChangeCheckBox.Location = new System.Drawing.Point(12, 22);
            this.autoChangeCheckBox.Name = "autoChangeCheckBox";
            this.autoChangeCheckBox.Size = new System.Drawing.Size(180, 16);
            this.autoChangeCheckBox.TabIndex = 0;
            this.autoChangeCheckBox.Text = "自動で壁紙を変更する";
            this.autoChangeCheckBox.UseVisualStyleBackColor = true;
            // 
            // intervalNumericUpDown
            // 
            this.intervalNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::MultiPaper.Properties.Settings.Default, "Interval", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.intervalNumericUpDown.Location = new System.Drawing.Point(200, 20);
            this.intervalNumericUpDown.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.intervalNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.intervalNumericUpDown.Name = "intervalNumericUpDown";
            this.intervalNumericUpDown.Size = new System.Drawing.Size(70, 19);
            this.intervalNumericUpDown.TabIndex = 1;
            this.intervalNumericUpDown.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // intervalLabel
            // 
            this.intervalLabel.AutoSize = true;
            this.intervalLabel.Location = new System.Drawing.Point(276, 24);
            this.intervalLabel.Name = "intervalLabel";
            this.intervalLabel.Size = new System.Drawing.Size(60, 12);
            this.intervalLabel.TabIndex = 2;
            this.intervalLabel.Text = "分ごと";
            // 
            // randamCheckBox
            // 
            this.randamCheckBox.AutoSize = true;
            this.randamCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MultiPaper.Properties.Settings.Default, "Randam", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.randamCheckBox.Location = new System.Drawing.Point(12, 52);
            this.randamCheckBox.Name = "randamCheckBox";
            this.randamCheckBox.Size = new System.Drawing.Size(180, 16);
            this.randamCheckBox.TabIndex = 3;
            this.randamCheckBox.Text = "ランダムに選ぶ";
            this.randamCheckBox.UseVisualStyleBackColor = true;
            // 
            // searchTargetLabel
            // 
            this.searchTargetLabel.AutoSize = true;
            this.searchTargetLabel.Location = new System.Drawing.Point(12, 86);
            this.searchTargetLabel.Name = "searchTargetLabel";
            this.searchTargetLabel.Size = new System.Drawing.Size(100, 12);
            this.searchTargetLabel.TabIndex = 4;
            this.searchTargetLabel.Text = "検索対象";
            // 
            // searchTargetComboBox
            // 
            this.searchTargetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.searchTargetComboBox.Location = new System.Drawing.Point(120, 82);
            this.searchTargetComboBox.Name = "searchTargetComboBox";
            this.searchTargetComboBox.Size = new System.Drawing.Size(240, 20);
            this.searchTargetComboBox.TabIndex = 5;
            this.searchTargetComboBox.SelectedIndexChanged += new System.EventHandler(this.searchTargetComboBox_SelectedIndexChanged);
            // 
            // iconGroupBox
            // 
            this.iconGroupBox.Controls.Add(this.doubleClickActionLabel);
            this.iconGroupBox.Controls.Add(this.doubleClickActionComboBox);
            this.iconGroupBox.Controls.Add(this.middleClickActionLabel);
            this.iconGroupBox.Controls.Add(this.middleClickActionComboBox);
            this.iconGroupBox.Controls.Add(this.hideBaloonMessageCheckBox);
            this.iconGroupBox.Location = new System.Drawing.Point(400, 8);
            this.iconGroupBox.Name = "iconGroupBox";
            this.iconGroupBox.Size = new System.Drawing.Size(380, 120);
            this.iconGroupBox.TabIndex = 2;
            this.iconGroupBox.TabStop = false;
            this.iconGroupBox.Text = "タスクトレイのアイコン";
            // 
            // doubleClickActionLabel
            // 
            this.doubleClickActionLabel.AutoSize = true;
            this.doubleClickActionLabel.Location = new System.Drawing.Point(12, 24);
            this.doubleClickActionLabel.Name = "doubleClickActionLabel";
            this.doubleClickActionLabel.Size = new System.Drawing.Size(100, 12);
            this.doubleClickActionLabel.TabIndex = 0;
            this.doubleClickActionLabel.Text = "ダブルクリック";
            // 
            // doubleClickActionComboBox
            // 
            this.doubleClickActionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.doubleClickActionComboBox.Location = new System.Drawing.Point(120, 20);
            this.doubleClickActionComboBox.Name = "doubleClickActionComboBox";
            this.doubleClickActionComboBox.Size = new System.Drawing.Size(240, 20);
            this.doubleClickActionComboBox.TabIndex = 1;
            this.doubleClickActionComboBox.SelectedIndexChanged += new System.EventHandler(this.doubleClickActionComboBox_SelectedIndexChanged);
            // 
            // middleClickActionLabel
            // 
            this.middleClickActionLabel.AutoSize = true;
            this.middleClickActionLabel.Location = new System.Drawing.Point(12, 56);
            this.middleClickActionLabel.Name = "middleClickActionLabel";
            this.middleClickActionLabel.Size = new System.Drawing.Size(100, 12);
            this.middleClickActionLabel.TabIndex = 2;
            this.middleClickActionLabel.Text = "中クリック";
            // 
            // middleClickActionComboBox
            // 
            this.middleClickActionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.middleClickActionComboBox.Location = new System.Drawing.Point(120, 52);
            this.middleClickActionComboBox.Name = "middleClickActionComboBox";
            this.middleClickActionComboBox.Size = new System.Drawing.Size(240, 20);
            this.middleClickActionComboBox.TabIndex = 3;
            this.middleClickActionComboBox.SelectedIndexChanged += new System.EventHandler(this.middleClickActionComboBox_SelectedIndexChanged);
            // 
            // hideBaloonMessageCheckBox
            // 
            this.hideBaloonMessageCheckBox.AutoSize = true;
            this.hideBaloonMessageCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MultiPaper.Properties.Settings.Default, "HideBaloonMessage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.hideBaloonMessageCheckBox.Location = new System.Drawing.Point(12, 86);
            this.hideBaloonMessageCheckBox.Name = "hideBaloonMessageCheckBox";
            this.hideBaloonMessageCheckBox.Size = new System.Drawing.Size(240, 16);
            this.hideBaloonMessageCheckBox.TabIndex = 4;
            this.hideBaloonMessageCheckBox.Text = "バルーンメッセージを表示しない";
            this.hideBaloonMessageCheckBox.UseVisualStyleBackColor = true;
            // 
            // fileListGroupBox
            // 
            this.fileListGroupBox.Controls.Add(this.thumbnailOnlyListCheckBox);
            this.fileListGroupBox.Controls.Add(this.searchSubFolderCheckBox);
            this.fileListGroupBox.Location = new System.Drawing.Point(400, 136);
            this.fileListGroupBox.Name = "fileListGroupBox";
            this.fileListGroupBox.Size = new System.Drawing.Size(380, 80);
            this.fileListGroupBox.TabIndex = 3;
            this.fileListGroupBox.TabStop = false;
            this.fileListGroupBox.Text = "ファイル一覧";
            // 
            // thumbnailOnlyListCheckBox
            // 
            this.thumbnailOnlyListCheckBox.AutoSize = true;
            this.thumbnailOnlyListCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MultiPaper.Properties.Settings.Default, "ThumbnailOnlyList", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.thumbnailOnlyListCheckBox.Location = new System.Drawing.Point(12, 22);
            this.thumbnailOnlyListCheckBox.Name = "thumbnailOnlyListCheckBox";
            this.thumbnailOnlyListCheckBox.Size = new System.Drawing.Size(240, 16);
            this.thumbnailOnlyListCheckBox.TabIndex = 0;
            this.thumbnailOnlyListCheckBox.Text = "サムネイルだけを表示する";
            this.thumbnailOnlyListCheckBox.UseVisualStyleBackColor = true;
            // 
            // searchSubFolderCheckBox
            // 
            this.searchSubFolderCheckBox.AutoSize = true;
            this.searchSubFolderCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MultiPaper.Properties.Settings.Default, "SearchSubFolder", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.searchSubFolderCheckBox.Location = new System.Drawing.Point(12, 48);
            this.searchSubFolderCheckBox.Name = "searchSubFolderCheckBox";
            this.searchSubFolderCheckBox.Size = new System.Drawing.Size(240, 16);
            this.searchSubFolderCheckBox.TabIndex = 1;
            this.searchSubFolderCheckBox.Text = "サブフォルダも検索する";
            this.searchSubFolderCheckBox.UseVisualStyleBackColor = true;
            // 
            // favoriteTabPage
            // 
            this.favoriteTabPage.Controls.Add(this.favoriteListBox);
            this.favoriteTabPage.Controls.Add(this.setFavoriteButton);
            this.favoriteTabPage.Controls.Add(this.removeFavoriteButton);
            this.favoriteTabPage.Location = new System.Drawing.Point(4, 22);
            this.favoriteTabPage.Name = "favoriteTabPage";
            this.favoriteTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.favoriteTabPage.Size = new System.Drawing.Size(796, 535);
            this.favoriteTabPage.TabIndex = 2;
            this.favoriteTabPage.Text = "お気に入り";
            this.favoriteTabPage.UseVisualStyleBackColor = true;
            // 
            // favoriteListBox
            // 
            this.favoriteListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.favoriteListBox.IntegralHeight = false;
            this.favoriteListBox.ItemHeight = 54;
            this.favoriteListBox.Location = new System.Drawing.Point(8, 8);
            this.favoriteListBox.Name = "favoriteListBox";
            this.favoriteListBox.Size = new System.Drawing.Size(660, 518);
            this.favoriteListBox.TabIndex = 0;
            this.favoriteListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox_DrawItem);
            this.favoriteListBox.DoubleClick += new System.EventHandler(this.setFavoriteButton_Click);
            // 
            // setFavoriteButton
            // 
            this.setFavoriteButton.Location = new System.Drawing.Point(680, 8);
            this.setFavoriteButton.Name = "setFavoriteButton";
            this.setFavoriteButton.Size = new System.Drawing.Size(100, 28);
            this.setFavoriteButton.TabIndex = 1;
            this.setFavoriteButton.Text = "壁紙に設定";
            this.setFavoriteButton.UseVisualStyleBackColor = true;
            this.setFavoriteButton.Click += new System.EventHandler(this.setFavoriteButton_Click);
            // 
            // removeFavoriteButton
            // 
            this.removeFavoriteButton.Location = new System.Drawing.Point(680, 44);
            this.removeFavoriteButton.Name = "removeFavoriteButton";
            this.removeFavoriteButton.Size = new System.Drawing.Size(100, 28);
            this.removeFavoriteButton.TabIndex = 2;
            this.removeFavoriteButton.Text = "削除";
            this.removeFavoriteButton.UseVisualStyleBackColor = true;
            this.removeFavoriteButton.Click += new System.EventHandler(this.removeFavoriteButton_Click);
            // 
            // licenseTabPage
            // 
            this.licenseTabPage.Controls.Add(this.logoPictureBox);
            this.licenseTabPage.Controls.Add(this.licenseKeyLabel);
            this.licenseTabPage.Controls.Add(this.licenseKeyTextBox);
            this.licenseTabPage.Controls.Add(this.licenseStatusPictureBox);
            this.licenseTabPage.Location = new System.Drawing.Point(4, 22);
            this.licenseTabPage.Name = "licenseTabPage";
            this.licenseTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.licenseTabPage.Size = new System.Drawing.Size(796, 535);
            this.licenseTabPage.TabIndex = 3;
            this.licenseTabPage.Text = "ライセンス";
            this.licenseTabPage.UseVisualStyleBackColor = true;
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Image = global::MultiPaper.Properties.Resources.solvotro;
            this.logoPictureBox.Location = new System.Drawing.Point(8, 8);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new System.Drawing.Size(200, 80);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logoPictureBox.TabIndex = 0;
            this.logoPictureBox.TabStop = false;
            // 
            // licenseKeyLabel
            // 
            this.licenseKeyLabel.AutoSize = true;
            this.licenseKeyLabel.Location = new System.Drawing.Point(8, 104);
            this.licenseKeyLabel.Name = "licenseKeyLabel";
            this.licenseKeyLabel.Size = new System.Drawing.Size(100, 12);
            this.licenseKeyLabel.TabIndex = 1;
            this.licenseKeyLabel.Text = "ライセンスキー";
            // 
            // licenseKeyTextBox
            // 
            this.licenseKeyTextBox.Location = new System.Drawing.Point(120, 100);
            this.licenseKeyTextBox.Name = "licenseKeyTextBox";
            this.licenseKeyTextBox.Size = new System.Drawing.Size(200, 19);
            this.licenseKeyTextBox.TabIndex = 2;
            this.licenseKeyTextBox.TextChanged += new System.EventHandler(this.licenseKeyTextBox_TextChanged);
            // 
            // licenseStatusPictureBox
            // 
            this.licenseStatusPictureBox.Location = new System.Drawing.Point(328, 98);
            this.licenseStatusPictureBox.Name = "licenseStatusPictureBox";
            this.licenseStatusPictureBox.Size = new System.Drawing.Size(24, 24);
            this.licenseStatusPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.licenseStatusPictureBox.TabIndex = 3;
            this.licenseStatusPictureBox.TabStop = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 561);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "MultiPaper - 設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.MainForm_VisibleChanged);
            this.contextMenuStrip.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.wallpaperTabPage.ResumeLayout(false);
            this.wallpaperTabPage.PerformLayout();
            this.settingTabPage.ResumeLayout(false);
            this.backColorGroupBox.ResumeLayout(false);
            this.backColorGroupBox.PerformLayout();
            this.autoChangeGroupBox.ResumeLayout(false);
            this.autoChangeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intervalNumericUpDown)).EndInit();
            this.iconGroupBox.ResumeLayout(false);
            this.iconGroupBox.PerformLayout();
            this.fileListGroupBox.ResumeLayout(false);
            this.fileListGroupBox.PerformLayout();
            this.favoriteTabPage.ResumeLayout(false);
            this.licenseTabPage.ResumeLayout(false);
            this.licenseTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.licenseStatusPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem nextWallpaperToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem emptyWallPaperToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addFavoriteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage wallpaperTabPage;
        private ScreenPreviewProvider screenPreviewProvider;
        private System.Windows.Forms.CheckBox extendWallpaperCheckBox;
        private System.Windows.Forms.CheckBox keepAspectCheckBox;
        private System.Windows.Forms.CheckBox keepOriginalSizeCheckBox;
        private System.Windows.Forms.CheckBox autoExtendeCheckBox;
        private System.Windows.Forms.Label fileListHintLabel;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.TextBox folderPathTextBox;
        private System.Windows.Forms.Button folderButton;
        private ListBoxPrintable fileListBox;
        private System.Windows.Forms.TabPage settingTabPage;
        private System.Windows.Forms.GroupBox backColorGroupBox;
        private System.Windows.Forms.RadioButton systemColorRadioButton;
        private System.Windows.Forms.ComboBox systemColorComboBox;
        private System.Windows.Forms.RadioButton webColorRadioButton;
        private System.Windows.Forms.ComboBox webColorComboBox;
        private System.Windows.Forms.RadioButton ownColorRadioButton;
        private System.Windows.Forms.Button colorButton;
        private System.Windows.Forms.GroupBox autoChangeGroupBox;
        private System.Windows.Forms.CheckBox autoChangeCheckBox;
        private System.Windows.Forms.NumericUpDown intervalNumericUpDown;
        private System.Windows.Forms.Label intervalLabel;
        private System.Windows.Forms.CheckBox randamCheckBox;
        private System.Windows.Forms.Label searchTargetLabel;
        private System.Windows.Forms.ComboBox searchTargetComboBox;
        private System.Windows.Forms.GroupBox iconGroupBox;
        private System.Windows.Forms.Label doubleClickActionLabel;
        private System.Windows.Forms.ComboBox doubleClickActionComboBox;
        private System.Windows.Forms.Label middleClickActionLabel;
        private System.Windows.Forms.ComboBox middleClickActionComboBox;
        private System.Windows.Forms.CheckBox hideBaloonMessageCheckBox;
        private System.Windows.Forms.GroupBox fileListGroupBox;
        private System.Windows.Forms.CheckBox thumbnailOnlyListCheckBox;
        private System.Windows.Forms.CheckBox searchSubFolderCheckBox;
        private System.Windows.Forms.TabPage favoriteTabPage;
        private ListBoxPrintable favoriteListBox;
        private System.Windows.Forms.Button setFavoriteButton;
        private System.Windows.Forms.Button removeFavoriteButton;
        private System.Windows.Forms.TabPage licenseTabPage;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.Label licenseKeyLabel;
        private System.Windows.Forms.TextBox licenseKeyTextBox;
        private System.Windows.Forms.PictureBox licenseStatusPictureBox;
    }
}
