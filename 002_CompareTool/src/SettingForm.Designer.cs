namespace CompareTool
{
	partial class SettingForm
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingForm));
			this.CompareCacheConditionComboBox = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.OkButton = new System.Windows.Forms.Button();
			this.CancelButton = new System.Windows.Forms.Button();
			this.ThemeController = new C1.Win.C1Themes.C1ThemeController();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.ClearCacheButton = new System.Windows.Forms.Button();
			this.ResetWindowSizeButton = new System.Windows.Forms.Button();
			this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
			this.CodeIgnoreCaseCheckBox = new System.Windows.Forms.CheckBox();
			this.CodeIgnoreSpacesCheckBox = new System.Windows.Forms.CheckBox();
			this.CodeIgnoreEmptyLineCheckBox = new System.Windows.Forms.CheckBox();
			this.MainTab = new C1.Win.C1Command.C1DockingTab();
			this.VBATabPage = new C1.Win.C1Command.C1DockingTabPage();
			this.CacheTabPage = new C1.Win.C1Command.C1DockingTabPage();
			this.CacheSizer = new C1.Win.C1Sizer.C1Sizer();
			this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
			this.WindowTabPage = new C1.Win.C1Command.C1DockingTabPage();
			this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
			this.NotifyTabPage = new C1.Win.C1Command.C1DockingTabPage();
			this.NotifySizer = new C1.Win.C1Sizer.C1Sizer();
			this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.PlayNotifySoundButton = new System.Windows.Forms.Button();
			this.SelectNotifySoundFileButton = new System.Windows.Forms.Button();
			this.NotifySoundFileNameTextBox = new System.Windows.Forms.TextBox();
			this.NotifySoundCheckBox = new System.Windows.Forms.CheckBox();
			this.MainSizer = new C1.Win.C1Sizer.C1Sizer();
			((System.ComponentModel.ISupportInitialize)(this.ThemeController)).BeginInit();
			this.flowLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.flowLayoutPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.MainTab)).BeginInit();
			this.MainTab.SuspendLayout();
			this.VBATabPage.SuspendLayout();
			this.CacheTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CacheSizer)).BeginInit();
			this.CacheSizer.SuspendLayout();
			this.flowLayoutPanel3.SuspendLayout();
			this.WindowTabPage.SuspendLayout();
			this.flowLayoutPanel4.SuspendLayout();
			this.NotifyTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.NotifySizer)).BeginInit();
			this.NotifySizer.SuspendLayout();
			this.flowLayoutPanel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.MainSizer)).BeginInit();
			this.MainSizer.SuspendLayout();
			this.SuspendLayout();
			// 
			// CompareCacheConditionComboBox
			// 
			this.CompareCacheConditionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CompareCacheConditionComboBox.ForeColor = System.Drawing.Color.Black;
			this.CompareCacheConditionComboBox.FormattingEnabled = true;
			this.CompareCacheConditionComboBox.Items.AddRange(new object[] {
			"サイズと日付",
			"サイズ"});
			this.CompareCacheConditionComboBox.Location = new System.Drawing.Point(231, 3);
			this.CompareCacheConditionComboBox.Name = "CompareCacheConditionComboBox";
			this.CompareCacheConditionComboBox.Size = new System.Drawing.Size(218, 38);
			this.CompareCacheConditionComboBox.TabIndex = 0;
			this.ThemeController.SetTheme(this.CompareCacheConditionComboBox, "(default)");
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(3, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(222, 30);
			this.label2.TabIndex = 1;
			this.label2.Text = "同一ファイル判定基準:";
			this.ThemeController.SetTheme(this.label2, "(default)");
			// 
			// OkButton
			// 
			this.OkButton.AutoSize = true;
			this.OkButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.OkButton.BackColor = System.Drawing.Color.Transparent;
			this.OkButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.OkButton.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
			this.OkButton.Location = new System.Drawing.Point(452, 3);
			this.OkButton.Name = "OkButton";
			this.OkButton.Padding = new System.Windows.Forms.Padding(5);
			this.OkButton.Size = new System.Drawing.Size(105, 50);
			this.OkButton.TabIndex = 1;
			this.OkButton.Text = "適用(&A)";
			this.ThemeController.SetTheme(this.OkButton, "(default)");
			this.OkButton.UseVisualStyleBackColor = true;
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// CancelButton
			// 
			this.CancelButton.AutoSize = true;
			this.CancelButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CancelButton.BackColor = System.Drawing.Color.Transparent;
			this.CancelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.CancelButton.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
			this.CancelButton.Location = new System.Drawing.Point(332, 3);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Padding = new System.Windows.Forms.Padding(5);
			this.CancelButton.Size = new System.Drawing.Size(114, 50);
			this.CancelButton.TabIndex = 0;
			this.CancelButton.Text = "ｷｬﾝｾﾙ(&C)";
			this.ThemeController.SetTheme(this.CancelButton, "(default)");
			this.CancelButton.UseVisualStyleBackColor = true;
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.flowLayoutPanel1.Controls.Add(this.OkButton);
			this.flowLayoutPanel1.Controls.Add(this.CancelButton);
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flowLayoutPanel1.Font = new System.Drawing.Font("メイリオ", 10F);
			this.flowLayoutPanel1.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(4, 356);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(560, 65);
			this.flowLayoutPanel1.TabIndex = 3;
			this.ThemeController.SetTheme(this.flowLayoutPanel1, "(default)");
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.flowLayoutPanel2.Controls.Add(this.label2);
			this.flowLayoutPanel2.Controls.Add(this.CompareCacheConditionComboBox);
			this.flowLayoutPanel2.Font = new System.Drawing.Font("メイリオ", 10F);
			this.flowLayoutPanel2.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
			this.flowLayoutPanel2.Location = new System.Drawing.Point(4, 4);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(530, 97);
			this.flowLayoutPanel2.TabIndex = 0;
			this.ThemeController.SetTheme(this.flowLayoutPanel2, "(default)");
			// 
			// ClearCacheButton
			// 
			this.ClearCacheButton.AutoSize = true;
			this.ClearCacheButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClearCacheButton.BackColor = System.Drawing.Color.Transparent;
			this.ClearCacheButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.ClearCacheButton.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
			this.ClearCacheButton.Location = new System.Drawing.Point(314, 3);
			this.ClearCacheButton.Name = "ClearCacheButton";
			this.ClearCacheButton.Padding = new System.Windows.Forms.Padding(5);
			this.ClearCacheButton.Size = new System.Drawing.Size(213, 50);
			this.ClearCacheButton.TabIndex = 0;
			this.ClearCacheButton.Text = "キャッシュのクリア";
			this.ThemeController.SetTheme(this.ClearCacheButton, "(default)");
			this.ClearCacheButton.UseVisualStyleBackColor = true;
			this.ClearCacheButton.Click += new System.EventHandler(this.ClearCacheButton_Click);
			// 
			// ResetWindowSizeButton
			// 
			this.ResetWindowSizeButton.AutoSize = true;
			this.ResetWindowSizeButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ResetWindowSizeButton.BackColor = System.Drawing.Color.Transparent;
			this.ResetWindowSizeButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.ResetWindowSizeButton.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
			this.ResetWindowSizeButton.Location = new System.Drawing.Point(3, 3);
			this.ResetWindowSizeButton.Name = "ResetWindowSizeButton";
			this.ResetWindowSizeButton.Padding = new System.Windows.Forms.Padding(5);
			this.ResetWindowSizeButton.Size = new System.Drawing.Size(293, 50);
			this.ResetWindowSizeButton.TabIndex = 0;
			this.ResetWindowSizeButton.Text = "ウィンドウサイズのリセット";
			this.ThemeController.SetTheme(this.ResetWindowSizeButton, "(default)");
			this.ResetWindowSizeButton.UseVisualStyleBackColor = true;
			this.ResetWindowSizeButton.Click += new System.EventHandler(this.ResetWindowSizeButton_Click);
			// 
			// flowLayoutPanel5
			// 
			this.flowLayoutPanel5.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.flowLayoutPanel5.Controls.Add(this.CodeIgnoreCaseCheckBox);
			this.flowLayoutPanel5.Controls.Add(this.CodeIgnoreSpacesCheckBox);
			this.flowLayoutPanel5.Controls.Add(this.CodeIgnoreEmptyLineCheckBox);
			this.flowLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel5.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel5.Font = new System.Drawing.Font("メイリオ", 10F);
			this.flowLayoutPanel5.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
			this.flowLayoutPanel5.Location = new System.Drawing.Point(10, 10);
			this.flowLayoutPanel5.Name = "flowLayoutPanel5";
			this.flowLayoutPanel5.Size = new System.Drawing.Size(538, 284);
			this.flowLayoutPanel5.TabIndex = 0;
			this.ThemeController.SetTheme(this.flowLayoutPanel5, "(default)");
			// 
			// CodeIgnoreCaseCheckBox
			// 
			this.CodeIgnoreCaseCheckBox.AutoSize = true;
			this.CodeIgnoreCaseCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.CodeIgnoreCaseCheckBox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.CodeIgnoreCaseCheckBox.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
			this.CodeIgnoreCaseCheckBox.Location = new System.Drawing.Point(3, 3);
			this.CodeIgnoreCaseCheckBox.Name = "CodeIgnoreCaseCheckBox";
			this.CodeIgnoreCaseCheckBox.Size = new System.Drawing.Size(379, 34);
			this.CodeIgnoreCaseCheckBox.TabIndex = 0;
			this.CodeIgnoreCaseCheckBox.Text = "英文字の大文字・小文字を区別しない";
			this.ThemeController.SetTheme(this.CodeIgnoreCaseCheckBox, "(default)");
			this.CodeIgnoreCaseCheckBox.UseVisualStyleBackColor = false;
			// 
			// CodeIgnoreSpacesCheckBox
			// 
			this.CodeIgnoreSpacesCheckBox.AutoSize = true;
			this.CodeIgnoreSpacesCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.CodeIgnoreSpacesCheckBox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.CodeIgnoreSpacesCheckBox.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
			this.CodeIgnoreSpacesCheckBox.Location = new System.Drawing.Point(3, 43);
			this.CodeIgnoreSpacesCheckBox.Name = "CodeIgnoreSpacesCheckBox";
			this.CodeIgnoreSpacesCheckBox.Size = new System.Drawing.Size(279, 34);
			this.CodeIgnoreSpacesCheckBox.TabIndex = 1;
			this.CodeIgnoreSpacesCheckBox.Text = "スペースの数を区別しない";
			this.ThemeController.SetTheme(this.CodeIgnoreSpacesCheckBox, "(default)");
			this.CodeIgnoreSpacesCheckBox.UseVisualStyleBackColor = false;
			// 
			// CodeIgnoreEmptyLineCheckBox
			// 
			this.CodeIgnoreEmptyLineCheckBox.AutoSize = true;
			this.CodeIgnoreEmptyLineCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.CodeIgnoreEmptyLineCheckBox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.CodeIgnoreEmptyLineCheckBox.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
			this.CodeIgnoreEmptyLineCheckBox.Location = new System.Drawing.Point(3, 83);
			this.CodeIgnoreEmptyLineCheckBox.Name = "CodeIgnoreEmptyLineCheckBox";
			this.CodeIgnoreEmptyLineCheckBox.Size = new System.Drawing.Size(179, 34);
			this.CodeIgnoreEmptyLineCheckBox.TabIndex = 3;
			this.CodeIgnoreEmptyLineCheckBox.Text = "空行は無視する";
			this.ThemeController.SetTheme(this.CodeIgnoreEmptyLineCheckBox, "(default)");
			this.CodeIgnoreEmptyLineCheckBox.UseVisualStyleBackColor = false;
			// 
			// MainTab
			// 
			this.MainTab.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.MainTab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.MainTab.Controls.Add(this.VBATabPage);
			this.MainTab.Controls.Add(this.CacheTabPage);
			this.MainTab.Controls.Add(this.WindowTabPage);
			this.MainTab.Controls.Add(this.NotifyTabPage);
			this.MainTab.Font = new System.Drawing.Font("メイリオ", 10F);
			this.MainTab.HotTrack = true;
			this.MainTab.KeepClosedPages = false;
			this.MainTab.Location = new System.Drawing.Point(4, 4);
			this.MainTab.Name = "MainTab";
			this.MainTab.SelectedIndex = 1;
			this.MainTab.SelectedTabBold = true;
			this.MainTab.Size = new System.Drawing.Size(560, 348);
			this.MainTab.TabIndex = 8;
			this.MainTab.TabSizeMode = (C1.Win.C1Command.TabSizeModeEnum)2;
			this.MainTab.TabsShowFocusCues = false;
			this.MainTab.TabStyle = (C1.Win.C1Command.TabStyleEnum)4;
			this.ThemeController.SetTheme(this.MainTab, "(default)");
			// 
			// VBATabPage
			// 
			this.VBATabPage.Controls.Add(this.flowLayoutPanel5);
			this.VBATabPage.Location = new System.Drawing.Point(1, 43);
			this.VBATabPage.Name = "VBATabPage";
			this.VBATabPage.Padding = new System.Windows.Forms.Padding(10);
			this.VBATabPage.Size = new System.Drawing.Size(558, 304);
			this.VBATabPage.TabIndex = 0;
			this.VBATabPage.TabStop = false;
			this.VBATabPage.Text = "VBA";
			// 
			// CacheTabPage
			// 
			this.CacheTabPage.Controls.Add(this.CacheSizer);
			this.CacheTabPage.Location = new System.Drawing.Point(1, 43);
			this.CacheTabPage.Name = "CacheTabPage";
			this.CacheTabPage.Padding = new System.Windows.Forms.Padding(10);
			this.CacheTabPage.Size = new System.Drawing.Size(558, 304);
			this.CacheTabPage.TabIndex = 1;
			this.CacheTabPage.TabStop = false;
			this.CacheTabPage.Text = "キャッシュ";
			// 
			// CacheSizer
			// 
			this.CacheSizer.Controls.Add(this.flowLayoutPanel3);
			this.CacheSizer.Controls.Add(this.flowLayoutPanel2);
			this.CacheSizer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CacheSizer.GridDefinition = "34.1549295774648:False:True;61.6197183098592:False:False;\t98.5130111524164:False:False;";
			this.CacheSizer.Location = new System.Drawing.Point(10, 10);
			this.CacheSizer.Name = "CacheSizer";
			this.CacheSizer.Size = new System.Drawing.Size(538, 284);
			this.CacheSizer.TabIndex = 1;
			this.CacheSizer.Text = "c1Sizer1";
			// 
			// flowLayoutPanel3
			// 
			this.flowLayoutPanel3.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.flowLayoutPanel3.Controls.Add(this.ClearCacheButton);
			this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flowLayoutPanel3.Font = new System.Drawing.Font("メイリオ", 10F);
			this.flowLayoutPanel3.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
			this.flowLayoutPanel3.Location = new System.Drawing.Point(4, 105);
			this.flowLayoutPanel3.Name = "flowLayoutPanel3";
			this.flowLayoutPanel3.Size = new System.Drawing.Size(530, 175);
			this.flowLayoutPanel3.TabIndex = 1;
			this.ThemeController.SetTheme(this.flowLayoutPanel3, "(default)");
			// 
			// WindowTabPage
			// 
			this.WindowTabPage.Controls.Add(this.flowLayoutPanel4);
			this.WindowTabPage.Location = new System.Drawing.Point(1, 43);
			this.WindowTabPage.Name = "WindowTabPage";
			this.WindowTabPage.Padding = new System.Windows.Forms.Padding(10);
			this.WindowTabPage.Size = new System.Drawing.Size(558, 304);
			this.WindowTabPage.TabIndex = 2;
			this.WindowTabPage.TabStop = false;
			this.WindowTabPage.Text = "ウィンドウ";
			// 
			// flowLayoutPanel4
			// 
			this.flowLayoutPanel4.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.flowLayoutPanel4.Controls.Add(this.ResetWindowSizeButton);
			this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel4.Font = new System.Drawing.Font("メイリオ", 10F);
			this.flowLayoutPanel4.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
			this.flowLayoutPanel4.Location = new System.Drawing.Point(10, 10);
			this.flowLayoutPanel4.Name = "flowLayoutPanel4";
			this.flowLayoutPanel4.Size = new System.Drawing.Size(538, 284);
			this.flowLayoutPanel4.TabIndex = 1;
			this.ThemeController.SetTheme(this.flowLayoutPanel4, "(default)");
			// 
			// NotifyTabPage
			// 
			this.NotifyTabPage.Controls.Add(this.NotifySizer);
			this.NotifyTabPage.Location = new System.Drawing.Point(1, 43);
			this.NotifyTabPage.Name = "NotifyTabPage";
			this.NotifyTabPage.Padding = new System.Windows.Forms.Padding(10);
			this.NotifyTabPage.Size = new System.Drawing.Size(558, 304);
			this.NotifyTabPage.TabIndex = 3;
			this.NotifyTabPage.TabStop = false;
			this.NotifyTabPage.Text = "通知";
			// 
			// NotifySizer
			// 
			this.NotifySizer.Controls.Add(this.flowLayoutPanel6);
			this.NotifySizer.Controls.Add(this.PlayNotifySoundButton);
			this.NotifySizer.Controls.Add(this.SelectNotifySoundFileButton);
			this.NotifySizer.Controls.Add(this.NotifySoundFileNameTextBox);
			this.NotifySizer.Controls.Add(this.NotifySoundCheckBox);
			this.NotifySizer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NotifySizer.GridDefinition = resources.GetString("NotifySizer.GridDefinition");
			this.NotifySizer.Location = new System.Drawing.Point(10, 10);
			this.NotifySizer.Name = "NotifySizer";
			this.NotifySizer.Size = new System.Drawing.Size(538, 284);
			this.NotifySizer.TabIndex = 0;
			this.NotifySizer.Text = "c1Sizer1";
			// 
			// flowLayoutPanel6
			// 
			this.flowLayoutPanel6.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.flowLayoutPanel6.Controls.Add(this.label1);
			this.flowLayoutPanel6.FlowDirection = System.Windows.Forms.FlowDirection.BottomUp;
			this.flowLayoutPanel6.Font = new System.Drawing.Font("メイリオ", 10F);
			this.flowLayoutPanel6.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
			this.flowLayoutPanel6.Location = new System.Drawing.Point(4, 58);
			this.flowLayoutPanel6.Name = "flowLayoutPanel6";
			this.flowLayoutPanel6.Size = new System.Drawing.Size(402, 43);
			this.flowLayoutPanel6.TabIndex = 5;
			this.ThemeController.SetTheme(this.flowLayoutPanel6, "(default)");
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(3, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(182, 30);
			this.label1.TabIndex = 3;
			this.label1.Text = "通知音ファイル名:";
			this.ThemeController.SetTheme(this.label1, "(default)");
			// 
			// PlayNotifySoundButton
			// 
			this.PlayNotifySoundButton.BackColor = System.Drawing.Color.Transparent;
			this.PlayNotifySoundButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.PlayNotifySoundButton.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
			this.PlayNotifySoundButton.Image = global::CompareTool.Properties.Resources.Play;
			this.PlayNotifySoundButton.Location = new System.Drawing.Point(474, 169);
			this.PlayNotifySoundButton.Name = "PlayNotifySoundButton";
			this.PlayNotifySoundButton.Size = new System.Drawing.Size(60, 60);
			this.PlayNotifySoundButton.TabIndex = 3;
			this.ThemeController.SetTheme(this.PlayNotifySoundButton, "(default)");
			this.PlayNotifySoundButton.UseVisualStyleBackColor = true;
			this.PlayNotifySoundButton.Click += new System.EventHandler(this.PlayNotifySoundButton_Click);
			// 
			// SelectNotifySoundFileButton
			// 
			this.SelectNotifySoundFileButton.BackColor = System.Drawing.Color.Transparent;
			this.SelectNotifySoundFileButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.SelectNotifySoundFileButton.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
			this.SelectNotifySoundFileButton.Location = new System.Drawing.Point(410, 169);
			this.SelectNotifySoundFileButton.Name = "SelectNotifySoundFileButton";
			this.SelectNotifySoundFileButton.Size = new System.Drawing.Size(60, 60);
			this.SelectNotifySoundFileButton.TabIndex = 2;
			this.SelectNotifySoundFileButton.Text = "…";
			this.ThemeController.SetTheme(this.SelectNotifySoundFileButton, "(default)");
			this.SelectNotifySoundFileButton.UseVisualStyleBackColor = true;
			this.SelectNotifySoundFileButton.Click += new System.EventHandler(this.SelectNotifySoundFileButton_Click);
			// 
			// NotifySoundFileNameTextBox
			// 
			this.NotifySoundFileNameTextBox.ForeColor = System.Drawing.Color.Black;
			this.NotifySoundFileNameTextBox.Location = new System.Drawing.Point(4, 105);
			this.NotifySoundFileNameTextBox.Multiline = true;
			this.NotifySoundFileNameTextBox.Name = "NotifySoundFileNameTextBox";
			this.NotifySoundFileNameTextBox.Size = new System.Drawing.Size(402, 124);
			this.NotifySoundFileNameTextBox.TabIndex = 1;
			this.ThemeController.SetTheme(this.NotifySoundFileNameTextBox, "(default)");
			// 
			// NotifySoundCheckBox
			// 
			this.NotifySoundCheckBox.AutoSize = true;
			this.NotifySoundCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.NotifySoundCheckBox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.NotifySoundCheckBox.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
			this.NotifySoundCheckBox.Location = new System.Drawing.Point(4, 4);
			this.NotifySoundCheckBox.Name = "NotifySoundCheckBox";
			this.NotifySoundCheckBox.Size = new System.Drawing.Size(402, 50);
			this.NotifySoundCheckBox.TabIndex = 0;
			this.NotifySoundCheckBox.Text = "比較処理完了時に通知音を鳴らす";
			this.ThemeController.SetTheme(this.NotifySoundCheckBox, "(default)");
			this.NotifySoundCheckBox.UseVisualStyleBackColor = false;
			// 
			// MainSizer
			// 
			this.MainSizer.Controls.Add(this.flowLayoutPanel1);
			this.MainSizer.Controls.Add(this.MainTab);
			this.MainSizer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MainSizer.GridDefinition = "81.8823529411765:False:False;15.2941176470588:False:True;\t98.5915492957746:False:False;";
			this.MainSizer.Location = new System.Drawing.Point(8, 8);
			this.MainSizer.Name = "MainSizer";
			this.MainSizer.Size = new System.Drawing.Size(568, 425);
			this.MainSizer.TabIndex = 9;
			this.MainSizer.TabStop = false;
			this.MainSizer.Text = "c1Sizer1";
			// 
			// SettingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(584, 441);
			this.Controls.Add(this.MainSizer);
			this.Font = new System.Drawing.Font("メイリオ", 10F);
			this.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			this.MinimumSize = new System.Drawing.Size(596, 472);
			this.Name = "SettingForm";
			this.Padding = new System.Windows.Forms.Padding(8);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "設定 - CA! Accessファイル比較ツール";
			this.ThemeController.SetTheme(this, "(default)");
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingForm_FormClosing);
			this.Load += new System.EventHandler(this.SettingForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.ThemeController)).EndInit();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.flowLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel2.PerformLayout();
			this.flowLayoutPanel5.ResumeLayout(false);
			this.flowLayoutPanel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.MainTab)).EndInit();
			this.MainTab.ResumeLayout(false);
			this.VBATabPage.ResumeLayout(false);
			this.CacheTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.CacheSizer)).EndInit();
			this.CacheSizer.ResumeLayout(false);
			this.flowLayoutPanel3.ResumeLayout(false);
			this.flowLayoutPanel3.PerformLayout();
			this.WindowTabPage.ResumeLayout(false);
			this.flowLayoutPanel4.ResumeLayout(false);
			this.flowLayoutPanel4.PerformLayout();
			this.NotifyTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.NotifySizer)).EndInit();
			this.NotifySizer.ResumeLayout(false);
			this.NotifySizer.PerformLayout();
			this.flowLayoutPanel6.ResumeLayout(false);
			this.flowLayoutPanel6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.MainSizer)).EndInit();
			this.MainSizer.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ComboBox CompareCacheConditionComboBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button OkButton;
		private new System.Windows.Forms.Button CancelButton;
		private C1.Win.C1Themes.C1ThemeController ThemeController;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Button ClearCacheButton;
		private System.Windows.Forms.Button ResetWindowSizeButton;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
		private System.Windows.Forms.CheckBox CodeIgnoreCaseCheckBox;
		private System.Windows.Forms.CheckBox CodeIgnoreSpacesCheckBox;
		private System.Windows.Forms.CheckBox CodeIgnoreEmptyLineCheckBox;
		private C1.Win.C1Command.C1DockingTab MainTab;
		private C1.Win.C1Command.C1DockingTabPage VBATabPage;
		private C1.Win.C1Command.C1DockingTabPage CacheTabPage;
		private C1.Win.C1Command.C1DockingTabPage WindowTabPage;
		private C1.Win.C1Command.C1DockingTabPage NotifyTabPage;
		private C1.Win.C1Sizer.C1Sizer CacheSizer;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
		private C1.Win.C1Sizer.C1Sizer MainSizer;
		private C1.Win.C1Sizer.C1Sizer NotifySizer;
		private System.Windows.Forms.Button PlayNotifySoundButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button SelectNotifySoundFileButton;
		private System.Windows.Forms.TextBox NotifySoundFileNameTextBox;
		private System.Windows.Forms.CheckBox NotifySoundCheckBox;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
	}
}
