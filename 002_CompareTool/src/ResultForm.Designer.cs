namespace CompareTool
{
    partial class ResultForm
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultForm));
            this.PropertyGridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainSizer = new C1.Win.C1Sizer.C1Sizer();
            this.ResultTab = new C1.Win.C1Command.C1DockingTab();
            this.PropertyTabPage = new C1.Win.C1Command.C1DockingTabPage();
            this.PropertyTabPageSizer = new C1.Win.C1Sizer.C1Sizer();
            this.PropertyTabPageFooterLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.PropertySaveExcelButton = new System.Windows.Forms.Button();
            this.PropertySaveCSVButton = new System.Windows.Forms.Button();
            this.PropertyPageSplitContainer = new C1.Win.C1SplitContainer.C1SplitContainer();
            this.TreePanel = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.PropertyTreePaneSizer = new C1.Win.C1Sizer.C1Sizer();
            this.PropertyTreeGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.PropertyTreeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TreeCopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PropertyLevelLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.TreeLevel1RadioButton = new System.Windows.Forms.RadioButton();
            this.TreeLevel2RadioButton = new System.Windows.Forms.RadioButton();
            this.TreeLevel3RadioButton = new System.Windows.Forms.RadioButton();
            this.PropertyTreeFilterLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.TreeFilter_File2OnlyCheckBox = new System.Windows.Forms.CheckBox();
            this.TreeFilter_File1OnlyCheckBox = new System.Windows.Forms.CheckBox();
            this.TreeFilter_NotEqualCheckBox = new System.Windows.Forms.CheckBox();
            this.TreeFilter_EqualCheckBox = new System.Windows.Forms.CheckBox();
            this.TreeFilter_ResetButton = new System.Windows.Forms.Button();
            this.PropertyPanel = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.PropertyPaneSizer = new C1.Win.C1Sizer.C1Sizer();
            this.PropertyFilterPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.PropertyFilter_File2OnlyCheckBox = new System.Windows.Forms.CheckBox();
            this.PropertyFilter_File1OnlyCheckBox = new System.Windows.Forms.CheckBox();
            this.PropertyFilter_NotEqualCheckBox = new System.Windows.Forms.CheckBox();
            this.PropertyFilter_EqualCheckBox = new System.Windows.Forms.CheckBox();
            this.PropertyFilter_ResetButton = new System.Windows.Forms.Button();
            this.PropertyGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.ModuleTabPage = new C1.Win.C1Command.C1DockingTabPage();
            this.ModuleTabPageSizer = new C1.Win.C1Sizer.C1Sizer();
            this.ModuleTabPageFooterLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.ModuleSaveExcelButton = new System.Windows.Forms.Button();
            this.ModuleSaveCSVButton = new System.Windows.Forms.Button();
            this.ModuleSaveAsTextFileButton = new System.Windows.Forms.Button();
            this.ModulePageSplitContainer = new C1.Win.C1SplitContainer.C1SplitContainer();
            this.ModuleTreePanePanel = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.ModuleTreePaneSizer = new C1.Win.C1Sizer.C1Sizer();
            this.ModuleTreeGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.ModuleTreeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ModuleTreeCopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.ModuleTreeLevel1RadioButton = new System.Windows.Forms.RadioButton();
            this.ModuleTreeLevel2RadioButton = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.ModuleTreeFilter_File2OnlyCheckBox = new System.Windows.Forms.CheckBox();
            this.ModuleTreeFilter_File1OnlyCheckBox = new System.Windows.Forms.CheckBox();
            this.ModuleTreeFilter_NotEqualCheckBox = new System.Windows.Forms.CheckBox();
            this.ModuleTreeFilter_EqualCheckBox = new System.Windows.Forms.CheckBox();
            this.ModuleTreeFilter_ResetButton = new System.Windows.Forms.Button();
            this.VBAPanePanel = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.ModuleVBAPaneSizer = new C1.Win.C1Sizer.C1Sizer();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.VBAFilter_File2OnlyCheckBox = new System.Windows.Forms.CheckBox();
            this.VBAFilter_File1OnlyCheckBox = new System.Windows.Forms.CheckBox();
            this.VBAFilter_NotEqualCheckBox = new System.Windows.Forms.CheckBox();
            this.VBAFilter_EqualCheckBox = new System.Windows.Forms.CheckBox();
            this.VBAFilter_ResetButton = new System.Windows.Forms.Button();
            this.VBAGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.VBAGridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.VBAGridCopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileName2TextBox = new System.Windows.Forms.TextBox();
            this.FooterLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.CloseButton = new System.Windows.Forms.Button();
            this.FileName1TextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ThemeController = new C1.Win.C1Themes.C1ThemeController();
            this.PropertyTreeGridTip = new System.Windows.Forms.ToolTip(this.components);
            this.PropertyGridTip = new System.Windows.Forms.ToolTip(this.components);
            this.ModuleTreeGridTip = new System.Windows.Forms.ToolTip(this.components);
            this.VBAGridTip = new System.Windows.Forms.ToolTip(this.components);
            this.PropertyGridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSizer)).BeginInit();
            this.MainSizer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ResultTab)).BeginInit();
            this.ResultTab.SuspendLayout();
            this.PropertyTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PropertyTabPageSizer)).BeginInit();
            this.PropertyTabPageSizer.SuspendLayout();
            this.PropertyTabPageFooterLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PropertyPageSplitContainer)).BeginInit();
            this.PropertyPageSplitContainer.SuspendLayout();
            this.TreePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PropertyTreePaneSizer)).BeginInit();
            this.PropertyTreePaneSizer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PropertyTreeGrid)).BeginInit();
            this.PropertyTreeContextMenu.SuspendLayout();
            this.PropertyLevelLayoutPanel.SuspendLayout();
            this.PropertyTreeFilterLayoutPanel.SuspendLayout();
            this.PropertyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PropertyPaneSizer)).BeginInit();
            this.PropertyPaneSizer.SuspendLayout();
            this.PropertyFilterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PropertyGrid)).BeginInit();
            this.ModuleTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModuleTabPageSizer)).BeginInit();
            this.ModuleTabPageSizer.SuspendLayout();
            this.ModuleTabPageFooterLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModulePageSplitContainer)).BeginInit();
            this.ModulePageSplitContainer.SuspendLayout();
            this.ModuleTreePanePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModuleTreePaneSizer)).BeginInit();
            this.ModuleTreePaneSizer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModuleTreeGrid)).BeginInit();
            this.ModuleTreeContextMenu.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.VBAPanePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModuleVBAPaneSizer)).BeginInit();
            this.ModuleVBAPaneSizer.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VBAGrid)).BeginInit();
            this.VBAGridContextMenu.SuspendLayout();
            this.FooterLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ThemeController)).BeginInit();
            this.SuspendLayout();
            // 
            // PropertyGridContextMenu
            // 
            this.PropertyGridContextMenu.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.PropertyGridContextMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.PropertyGridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CopyMenuItem});
            this.PropertyGridContextMenu.Name = "GridContextMenu";
            this.PropertyGridContextMenu.Size = new System.Drawing.Size(144, 36);
            this.ThemeController.SetTheme(this.PropertyGridContextMenu, "(default)");
            this.PropertyGridContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.PropertyGridContextMenu_ItemClicked);
            // 
            // CopyMenuItem
            // 
            this.CopyMenuItem.Name = "CopyMenuItem";
            this.CopyMenuItem.Size = new System.Drawing.Size(143, 32);
            this.CopyMenuItem.Text = "コピー(&C)";
            // 
            // MainSizer
            // 
            this.MainSizer.Controls.Add(this.ResultTab);
            this.MainSizer.Controls.Add(this.FileName2TextBox);
            this.MainSizer.Controls.Add(this.FooterLayoutPanel);
            this.MainSizer.Controls.Add(this.FileName1TextBox);
            this.MainSizer.Controls.Add(this.label2);
            this.MainSizer.Controls.Add(this.label1);
            this.MainSizer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSizer.GridDefinition = "3.59408033826638:False:True;3.59408033826638:False:True;84.1437632135307:False:False;7.39957716701903:False:True;\t8.1140350877193:False:True;91.593567251462:False:False;";
            this.MainSizer.Location = new System.Drawing.Point(8, 8);
            this.MainSizer.Margin = new System.Windows.Forms.Padding(0);
            this.MainSizer.Name = "MainSizer";
            this.MainSizer.Padding = new System.Windows.Forms.Padding(0);
            this.MainSizer.Size = new System.Drawing.Size(1368, 946);
            this.MainSizer.TabIndex = 1;
            this.MainSizer.TabStop = false;
            this.MainSizer.Text = "c1Sizer1";
            // 
            // ResultTab
            // 
            this.ResultTab.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ResultTab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ResultTab.Controls.Add(this.PropertyTabPage);
            this.ResultTab.Controls.Add(this.ModuleTabPage);
            this.ResultTab.Font = new System.Drawing.Font("メイリオ", 10F);
            this.ResultTab.HotTrack = true;
            this.ResultTab.Location = new System.Drawing.Point(0, 76);
            this.ResultTab.Name = "ResultTab";
            this.ResultTab.SelectedIndex = 1;
            this.ResultTab.Size = new System.Drawing.Size(1368, 796);
            this.ResultTab.TabIndex = 2;
            this.ResultTab.TabSizeMode = C1.Win.C1Command.TabSizeModeEnum.FillToEnd;
            this.ResultTab.TabsShowFocusCues = false;
            this.ResultTab.TabStyle = C1.Win.C1Command.TabStyleEnum.Sloping;
            this.ThemeController.SetTheme(this.ResultTab, "(default)");
            // 
            // PropertyTabPage
            // 
            this.PropertyTabPage.Controls.Add(this.PropertyTabPageSizer);
            this.PropertyTabPage.Location = new System.Drawing.Point(1, 43);
            this.PropertyTabPage.Name = "PropertyTabPage";
            this.PropertyTabPage.Size = new System.Drawing.Size(1366, 752);
            this.PropertyTabPage.TabIndex = 0;
            this.PropertyTabPage.Text = "プロパティ";
            // 
            // PropertyTabPageSizer
            // 
            this.PropertyTabPageSizer.Controls.Add(this.PropertyTabPageFooterLayoutPanel);
            this.PropertyTabPageSizer.Controls.Add(this.PropertyPageSplitContainer);
            this.PropertyTabPageSizer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PropertyTabPageSizer.GridDefinition = "89.3617021276596:False:False;9.04255319148936:False:True;\t99.4143484626647:False:False;";
            this.PropertyTabPageSizer.Location = new System.Drawing.Point(0, 0);
            this.PropertyTabPageSizer.Name = "PropertyTabPageSizer";
            this.PropertyTabPageSizer.Size = new System.Drawing.Size(1366, 752);
            this.PropertyTabPageSizer.TabIndex = 1;
            this.PropertyTabPageSizer.Text = "c1Sizer3";
            // 
            // PropertyTabPageFooterLayoutPanel
            // 
            this.PropertyTabPageFooterLayoutPanel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.PropertyTabPageFooterLayoutPanel.Controls.Add(this.PropertySaveExcelButton);
            this.PropertyTabPageFooterLayoutPanel.Controls.Add(this.PropertySaveCSVButton);
            this.PropertyTabPageFooterLayoutPanel.Font = new System.Drawing.Font("メイリオ", 10F);
            this.PropertyTabPageFooterLayoutPanel.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.PropertyTabPageFooterLayoutPanel.Location = new System.Drawing.Point(4, 680);
            this.PropertyTabPageFooterLayoutPanel.Name = "PropertyTabPageFooterLayoutPanel";
            this.PropertyTabPageFooterLayoutPanel.Size = new System.Drawing.Size(1358, 68);
            this.PropertyTabPageFooterLayoutPanel.TabIndex = 1;
            this.ThemeController.SetTheme(this.PropertyTabPageFooterLayoutPanel, "(default)");
            // 
            // PropertySaveExcelButton
            // 
            this.PropertySaveExcelButton.AutoSize = true;
            this.PropertySaveExcelButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PropertySaveExcelButton.BackColor = System.Drawing.Color.Transparent;
            this.PropertySaveExcelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.PropertySaveExcelButton.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.PropertySaveExcelButton.Location = new System.Drawing.Point(3, 3);
            this.PropertySaveExcelButton.Name = "PropertySaveExcelButton";
            this.PropertySaveExcelButton.Padding = new System.Windows.Forms.Padding(4);
            this.PropertySaveExcelButton.Size = new System.Drawing.Size(239, 48);
            this.PropertySaveExcelButton.TabIndex = 0;
            this.PropertySaveExcelButton.Text = "Excel出力(プロパティ)";
            this.ThemeController.SetTheme(this.PropertySaveExcelButton, "(default)");
            this.PropertySaveExcelButton.UseVisualStyleBackColor = true;
            this.PropertySaveExcelButton.Click += new System.EventHandler(this.PropertySaveExcelButton_Click);
            // 
            // PropertySaveCSVButton
            // 
            this.PropertySaveCSVButton.AutoSize = true;
            this.PropertySaveCSVButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PropertySaveCSVButton.BackColor = System.Drawing.Color.Transparent;
            this.PropertySaveCSVButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.PropertySaveCSVButton.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.PropertySaveCSVButton.Location = new System.Drawing.Point(248, 3);
            this.PropertySaveCSVButton.Name = "PropertySaveCSVButton";
            this.PropertySaveCSVButton.Padding = new System.Windows.Forms.Padding(4);
            this.PropertySaveCSVButton.Size = new System.Drawing.Size(229, 48);
            this.PropertySaveCSVButton.TabIndex = 1;
            this.PropertySaveCSVButton.Text = "CSV出力(プロパティ)";
            this.ThemeController.SetTheme(this.PropertySaveCSVButton, "(default)");
            this.PropertySaveCSVButton.UseVisualStyleBackColor = true;
            this.PropertySaveCSVButton.Click += new System.EventHandler(this.PropertySaveCSVButton_Click);
            // 
            // PropertyPageSplitContainer
            // 
            this.PropertyPageSplitContainer.AutoSizeElement = C1.Framework.AutoSizeElement.Both;
            this.PropertyPageSplitContainer.BackColor = System.Drawing.SystemColors.Control;
            this.PropertyPageSplitContainer.CollapsingAreaColor = System.Drawing.Color.GhostWhite;
            this.PropertyPageSplitContainer.CollapsingCueColor = System.Drawing.Color.FromArgb(160, 160, 180);
            this.PropertyPageSplitContainer.Font = new System.Drawing.Font("メイリオ", 9F);
            this.PropertyPageSplitContainer.ForeColor = System.Drawing.Color.Black;
            this.PropertyPageSplitContainer.HeaderForeColor = System.Drawing.Color.Black;
            this.PropertyPageSplitContainer.HeaderHeight = 40;
            this.PropertyPageSplitContainer.HeaderLineWidth = 1;
            this.PropertyPageSplitContainer.Location = new System.Drawing.Point(4, 4);
            this.PropertyPageSplitContainer.Name = "PropertyPageSplitContainer";
            this.PropertyPageSplitContainer.Panels.Add(this.TreePanel);
            this.PropertyPageSplitContainer.Panels.Add(this.PropertyPanel);
            this.PropertyPageSplitContainer.Size = new System.Drawing.Size(1358, 672);
            this.PropertyPageSplitContainer.SplitterMovingColor = System.Drawing.Color.Black;
            this.PropertyPageSplitContainer.TabIndex = 0;
            this.ThemeController.SetTheme(this.PropertyPageSplitContainer, "(default)");
            this.PropertyPageSplitContainer.UseParentVisualStyle = false;
            // 
            // TreePanel
            // 
            this.TreePanel.Controls.Add(this.PropertyTreePaneSizer);
            this.TreePanel.Dock = C1.Win.C1SplitContainer.PanelDockStyle.Left;
            this.TreePanel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TreePanel.HeaderBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.TreePanel.HeaderForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.TreePanel.HeaderTextAlign = C1.Win.C1SplitContainer.PanelTextAlign.Center;
            this.TreePanel.Location = new System.Drawing.Point(0, 40);
            this.TreePanel.MinWidth = 450;
            this.TreePanel.Name = "TreePanel";
            this.TreePanel.Size = new System.Drawing.Size(679, 632);
            this.TreePanel.SizeRatio = 50.111D;
            this.TreePanel.TabIndex = 0;
            this.TreePanel.Text = "構成";
            this.ThemeController.SetTheme(this.TreePanel, "(default)");
            this.TreePanel.Width = 679;
            // 
            // PropertyTreePaneSizer
            // 
            this.PropertyTreePaneSizer.Controls.Add(this.PropertyTreeGrid);
            this.PropertyTreePaneSizer.Controls.Add(this.PropertyLevelLayoutPanel);
            this.PropertyTreePaneSizer.Controls.Add(this.PropertyTreeFilterLayoutPanel);
            this.PropertyTreePaneSizer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PropertyTreePaneSizer.GridDefinition = "8.54430379746835:False:True;9.65189873417722:False:True;79.2721518987342:False:False;\t98.8217967599411:False:False;";
            this.PropertyTreePaneSizer.Location = new System.Drawing.Point(0, 0);
            this.PropertyTreePaneSizer.Name = "PropertyTreePaneSizer";
            this.PropertyTreePaneSizer.Size = new System.Drawing.Size(679, 632);
            this.PropertyTreePaneSizer.TabIndex = 0;
            this.PropertyTreePaneSizer.Text = "c1Sizer2";
            // 
            // PropertyTreeGrid
            // 
            this.PropertyTreeGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.PropertyTreeGrid.AllowEditing = false;
            this.PropertyTreeGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.PropertyTreeGrid.AutoClipboard = true;
            this.PropertyTreeGrid.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor;
            this.PropertyTreeGrid.BackColor = System.Drawing.Color.White;
            this.PropertyTreeGrid.ColumnInfo = resources.GetString("PropertyTreeGrid.ColumnInfo");
            this.PropertyTreeGrid.ContextMenuStrip = this.PropertyTreeContextMenu;
            this.PropertyTreeGrid.ExtendLastCol = true;
            this.PropertyTreeGrid.ForeColor = System.Drawing.Color.Black;
            this.PropertyTreeGrid.Location = new System.Drawing.Point(4, 127);
            this.PropertyTreeGrid.Name = "PropertyTreeGrid";
            this.PropertyTreeGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.PropertyTreeGrid.Size = new System.Drawing.Size(671, 501);
            this.PropertyTreeGrid.StyleInfo = resources.GetString("PropertyTreeGrid.StyleInfo");
            this.PropertyTreeGrid.TabIndex = 2;
            this.ThemeController.SetTheme(this.PropertyTreeGrid, "(default)");
            this.PropertyTreeGrid.Tree.Column = 0;
            this.PropertyTreeGrid.MouseEnterCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.PropertyTreeGrid_MouseEnterCell);
            this.PropertyTreeGrid.MouseLeaveCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.PropertyTreeGrid_MouseLeaveCell);
            this.PropertyTreeGrid.SelChange += new System.EventHandler(this.PropertyTreeGrid_SelChange);
            this.PropertyTreeGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PropertyTreeGrid_KeyDown);
            // 
            // PropertyTreeContextMenu
            // 
            this.PropertyTreeContextMenu.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.PropertyTreeContextMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.PropertyTreeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TreeCopyMenuItem});
            this.PropertyTreeContextMenu.Name = "TreeContextMenu";
            this.PropertyTreeContextMenu.Size = new System.Drawing.Size(144, 36);
            this.ThemeController.SetTheme(this.PropertyTreeContextMenu, "(default)");
            this.PropertyTreeContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.PropertyTreeContextMenu_ItemClicked);
            // 
            // TreeCopyMenuItem
            // 
            this.TreeCopyMenuItem.Name = "TreeCopyMenuItem";
            this.TreeCopyMenuItem.Size = new System.Drawing.Size(143, 32);
            this.TreeCopyMenuItem.Text = "コピー(&C)";
            // 
            // PropertyLevelLayoutPanel
            // 
            this.PropertyLevelLayoutPanel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.PropertyLevelLayoutPanel.Controls.Add(this.label4);
            this.PropertyLevelLayoutPanel.Controls.Add(this.TreeLevel1RadioButton);
            this.PropertyLevelLayoutPanel.Controls.Add(this.TreeLevel2RadioButton);
            this.PropertyLevelLayoutPanel.Controls.Add(this.TreeLevel3RadioButton);
            this.PropertyLevelLayoutPanel.Font = new System.Drawing.Font("メイリオ", 10F);
            this.PropertyLevelLayoutPanel.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.PropertyLevelLayoutPanel.Location = new System.Drawing.Point(4, 4);
            this.PropertyLevelLayoutPanel.Name = "PropertyLevelLayoutPanel";
            this.PropertyLevelLayoutPanel.Size = new System.Drawing.Size(671, 54);
            this.PropertyLevelLayoutPanel.TabIndex = 0;
            this.ThemeController.SetTheme(this.PropertyLevelLayoutPanel, "(default)");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(122, 30);
            this.label4.TabIndex = 0;
            this.label4.Text = "展開レベル:";
            this.ThemeController.SetTheme(this.label4, "(default)");
            // 
            // TreeLevel1RadioButton
            // 
            this.TreeLevel1RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.TreeLevel1RadioButton.AutoSize = true;
            this.TreeLevel1RadioButton.BackColor = System.Drawing.Color.Transparent;
            this.TreeLevel1RadioButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(128, 128, 192);
            this.TreeLevel1RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Silver;
            this.TreeLevel1RadioButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.TreeLevel1RadioButton.ForeColor = System.Drawing.Color.Black;
            this.TreeLevel1RadioButton.Location = new System.Drawing.Point(131, 3);
            this.TreeLevel1RadioButton.Name = "TreeLevel1RadioButton";
            this.TreeLevel1RadioButton.Size = new System.Drawing.Size(123, 40);
            this.TreeLevel1RadioButton.TabIndex = 0;
            this.TreeLevel1RadioButton.TabStop = true;
            this.TreeLevel1RadioButton.Tag = "";
            this.TreeLevel1RadioButton.Text = "ﾌｫｰﾑ･ﾚﾎﾟｰﾄ";
            this.ThemeController.SetTheme(this.TreeLevel1RadioButton, "(default)");
            this.TreeLevel1RadioButton.UseVisualStyleBackColor = false;
            this.TreeLevel1RadioButton.CheckedChanged += new System.EventHandler(this.TreeLevelRadioButton_CheckedChanged);
            // 
            // TreeLevel2RadioButton
            // 
            this.TreeLevel2RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.TreeLevel2RadioButton.AutoSize = true;
            this.TreeLevel2RadioButton.BackColor = System.Drawing.Color.Transparent;
            this.TreeLevel2RadioButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(128, 128, 192);
            this.TreeLevel2RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Silver;
            this.TreeLevel2RadioButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.TreeLevel2RadioButton.ForeColor = System.Drawing.Color.Black;
            this.TreeLevel2RadioButton.Location = new System.Drawing.Point(260, 3);
            this.TreeLevel2RadioButton.Name = "TreeLevel2RadioButton";
            this.TreeLevel2RadioButton.Size = new System.Drawing.Size(73, 40);
            this.TreeLevel2RadioButton.TabIndex = 1;
            this.TreeLevel2RadioButton.TabStop = true;
            this.TreeLevel2RadioButton.Text = "ｾｸｼｮﾝ";
            this.ThemeController.SetTheme(this.TreeLevel2RadioButton, "(default)");
            this.TreeLevel2RadioButton.UseVisualStyleBackColor = false;
            this.TreeLevel2RadioButton.CheckedChanged += new System.EventHandler(this.TreeLevelRadioButton_CheckedChanged);
            // 
            // TreeLevel3RadioButton
            // 
            this.TreeLevel3RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.TreeLevel3RadioButton.AutoSize = true;
            this.TreeLevel3RadioButton.BackColor = System.Drawing.Color.Transparent;
            this.TreeLevel3RadioButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(128, 128, 192);
            this.TreeLevel3RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Silver;
            this.TreeLevel3RadioButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.TreeLevel3RadioButton.ForeColor = System.Drawing.Color.Black;
            this.TreeLevel3RadioButton.Location = new System.Drawing.Point(339, 3);
            this.TreeLevel3RadioButton.Name = "TreeLevel3RadioButton";
            this.TreeLevel3RadioButton.Size = new System.Drawing.Size(83, 40);
            this.TreeLevel3RadioButton.TabIndex = 2;
            this.TreeLevel3RadioButton.TabStop = true;
            this.TreeLevel3RadioButton.Text = "ｺﾝﾄﾛｰﾙ";
            this.ThemeController.SetTheme(this.TreeLevel3RadioButton, "(default)");
            this.TreeLevel3RadioButton.UseVisualStyleBackColor = false;
            this.TreeLevel3RadioButton.CheckedChanged += new System.EventHandler(this.TreeLevelRadioButton_CheckedChanged);
            // 
            // PropertyTreeFilterLayoutPanel
            // 
            this.PropertyTreeFilterLayoutPanel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.PropertyTreeFilterLayoutPanel.Controls.Add(this.label5);
            this.PropertyTreeFilterLayoutPanel.Controls.Add(this.TreeFilter_File2OnlyCheckBox);
            this.PropertyTreeFilterLayoutPanel.Controls.Add(this.TreeFilter_File1OnlyCheckBox);
            this.PropertyTreeFilterLayoutPanel.Controls.Add(this.TreeFilter_NotEqualCheckBox);
            this.PropertyTreeFilterLayoutPanel.Controls.Add(this.TreeFilter_EqualCheckBox);
            this.PropertyTreeFilterLayoutPanel.Controls.Add(this.TreeFilter_ResetButton);
            this.PropertyTreeFilterLayoutPanel.Font = new System.Drawing.Font("メイリオ", 10F);
            this.PropertyTreeFilterLayoutPanel.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.PropertyTreeFilterLayoutPanel.Location = new System.Drawing.Point(4, 62);
            this.PropertyTreeFilterLayoutPanel.Name = "PropertyTreeFilterLayoutPanel";
            this.PropertyTreeFilterLayoutPanel.Size = new System.Drawing.Size(671, 61);
            this.PropertyTreeFilterLayoutPanel.TabIndex = 1;
            this.ThemeController.SetTheme(this.PropertyTreeFilterLayoutPanel, "(default)");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(102, 30);
            this.label5.TabIndex = 0;
            this.label5.Text = "フィルタ:";
            this.ThemeController.SetTheme(this.label5, "(default)");
            // 
            // TreeFilter_File2OnlyCheckBox
            // 
            this.TreeFilter_File2OnlyCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.TreeFilter_File2OnlyCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.TreeFilter_File2OnlyCheckBox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.TreeFilter_File2OnlyCheckBox.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.TreeFilter_File2OnlyCheckBox.Image = global::CompareTool.Properties.Resources._2only_sm;
            this.TreeFilter_File2OnlyCheckBox.Location = new System.Drawing.Point(111, 3);
            this.TreeFilter_File2OnlyCheckBox.MinimumSize = new System.Drawing.Size(40, 40);
            this.TreeFilter_File2OnlyCheckBox.Name = "TreeFilter_File2OnlyCheckBox";
            this.TreeFilter_File2OnlyCheckBox.Size = new System.Drawing.Size(40, 40);
            this.TreeFilter_File2OnlyCheckBox.TabIndex = 0;
            this.ThemeController.SetTheme(this.TreeFilter_File2OnlyCheckBox, "(default)");
            this.TreeFilter_File2OnlyCheckBox.UseVisualStyleBackColor = false;
            this.TreeFilter_File2OnlyCheckBox.CheckedChanged += new System.EventHandler(this.TreeFilter_File2OnlyCheckBox_CheckedChanged);
            // 
            // TreeFilter_File1OnlyCheckBox
            // 
            this.TreeFilter_File1OnlyCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.TreeFilter_File1OnlyCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.TreeFilter_File1OnlyCheckBox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.TreeFilter_File1OnlyCheckBox.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.TreeFilter_File1OnlyCheckBox.Image = global::CompareTool.Properties.Resources._1only_sm;
            this.TreeFilter_File1OnlyCheckBox.Location = new System.Drawing.Point(157, 3);
            this.TreeFilter_File1OnlyCheckBox.Name = "TreeFilter_File1OnlyCheckBox";
            this.TreeFilter_File1OnlyCheckBox.Size = new System.Drawing.Size(40, 40);
            this.TreeFilter_File1OnlyCheckBox.TabIndex = 1;
            this.ThemeController.SetTheme(this.TreeFilter_File1OnlyCheckBox, "(default)");
            this.TreeFilter_File1OnlyCheckBox.UseVisualStyleBackColor = false;
            this.TreeFilter_File1OnlyCheckBox.CheckedChanged += new System.EventHandler(this.TreeFilter_File1OnlyCheckBox_CheckedChanged);
            // 
            // TreeFilter_NotEqualCheckBox
            // 
            this.TreeFilter_NotEqualCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.TreeFilter_NotEqualCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.TreeFilter_NotEqualCheckBox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.TreeFilter_NotEqualCheckBox.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.TreeFilter_NotEqualCheckBox.Image = global::CompareTool.Properties.Resources.notequal_sm;
            this.TreeFilter_NotEqualCheckBox.Location = new System.Drawing.Point(203, 3);
            this.TreeFilter_NotEqualCheckBox.Name = "TreeFilter_NotEqualCheckBox";
            this.TreeFilter_NotEqualCheckBox.Size = new System.Drawing.Size(40, 40);
            this.TreeFilter_NotEqualCheckBox.TabIndex = 2;
            this.ThemeController.SetTheme(this.TreeFilter_NotEqualCheckBox, "(default)");
            this.TreeFilter_NotEqualCheckBox.UseVisualStyleBackColor = false;
            this.TreeFilter_NotEqualCheckBox.CheckedChanged += new System.EventHandler(this.TreeFilter_NotEqualCheckBox_CheckedChanged);
            // 
            // TreeFilter_EqualCheckBox
            // 
            this.TreeFilter_EqualCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.TreeFilter_EqualCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.TreeFilter_EqualCheckBox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.TreeFilter_EqualCheckBox.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.TreeFilter_EqualCheckBox.Image = global::CompareTool.Properties.Resources.equal_sm;
            this.TreeFilter_EqualCheckBox.Location = new System.Drawing.Point(249, 3);
            this.TreeFilter_EqualCheckBox.Name = "TreeFilter_EqualCheckBox";
            this.TreeFilter_EqualCheckBox.Size = new System.Drawing.Size(40, 40);
            this.TreeFilter_EqualCheckBox.TabIndex = 3;
            this.ThemeController.SetTheme(this.TreeFilter_EqualCheckBox, "(default)");
            this.TreeFilter_EqualCheckBox.UseVisualStyleBackColor = false;
            this.TreeFilter_EqualCheckBox.CheckedChanged += new System.EventHandler(this.TreeFilter_EqualCheckBox_CheckedChanged);
            // 
            // TreeFilter_ResetButton
            // 
            this.TreeFilter_ResetButton.AutoSize = true;
            this.TreeFilter_ResetButton.BackColor = System.Drawing.Color.Transparent;
            this.TreeFilter_ResetButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.TreeFilter_ResetButton.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.TreeFilter_ResetButton.Location = new System.Drawing.Point(295, 3);
            this.TreeFilter_ResetButton.Name = "TreeFilter_ResetButton";
            this.TreeFilter_ResetButton.Size = new System.Drawing.Size(87, 40);
            this.TreeFilter_ResetButton.TabIndex = 4;
            this.TreeFilter_ResetButton.Text = "ﾘｾｯﾄ";
            this.ThemeController.SetTheme(this.TreeFilter_ResetButton, "(default)");
            this.TreeFilter_ResetButton.UseVisualStyleBackColor = true;
            this.TreeFilter_ResetButton.Click += new System.EventHandler(this.FilterResetButton_Click);
            // 
            // PropertyPanel
            // 
            this.PropertyPanel.Controls.Add(this.PropertyPaneSizer);
            this.PropertyPanel.Dock = C1.Win.C1SplitContainer.PanelDockStyle.Right;
            this.PropertyPanel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.PropertyPanel.HeaderBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.PropertyPanel.HeaderForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.PropertyPanel.HeaderTextAlign = C1.Win.C1SplitContainer.PanelTextAlign.Center;
            this.PropertyPanel.Height = 672;
            this.PropertyPanel.Location = new System.Drawing.Point(683, 40);
            this.PropertyPanel.MinWidth = 440;
            this.PropertyPanel.Name = "PropertyPanel";
            this.PropertyPanel.Size = new System.Drawing.Size(675, 632);
            this.PropertyPanel.TabIndex = 1;
            this.PropertyPanel.Text = "プロパティ";
            this.ThemeController.SetTheme(this.PropertyPanel, "(default)");
            this.PropertyPanel.Width = 675;
            // 
            // PropertyPaneSizer
            // 
            this.PropertyPaneSizer.Controls.Add(this.PropertyFilterPanel);
            this.PropertyPaneSizer.Controls.Add(this.PropertyGrid);
            this.PropertyPaneSizer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PropertyPaneSizer.GridDefinition = "10.2848101265823:False:True;87.8164556962025:False:False;\t98.8148148148148:False:False;";
            this.PropertyPaneSizer.Location = new System.Drawing.Point(0, 0);
            this.PropertyPaneSizer.Name = "PropertyPaneSizer";
            this.PropertyPaneSizer.Size = new System.Drawing.Size(675, 632);
            this.PropertyPaneSizer.TabIndex = 1;
            this.PropertyPaneSizer.Text = "c1Sizer2";
            // 
            // PropertyFilterPanel
            // 
            this.PropertyFilterPanel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.PropertyFilterPanel.Controls.Add(this.label6);
            this.PropertyFilterPanel.Controls.Add(this.PropertyFilter_File2OnlyCheckBox);
            this.PropertyFilterPanel.Controls.Add(this.PropertyFilter_File1OnlyCheckBox);
            this.PropertyFilterPanel.Controls.Add(this.PropertyFilter_NotEqualCheckBox);
            this.PropertyFilterPanel.Controls.Add(this.PropertyFilter_EqualCheckBox);
            this.PropertyFilterPanel.Controls.Add(this.PropertyFilter_ResetButton);
            this.PropertyFilterPanel.Font = new System.Drawing.Font("メイリオ", 10F);
            this.PropertyFilterPanel.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.PropertyFilterPanel.Location = new System.Drawing.Point(4, 4);
            this.PropertyFilterPanel.Name = "PropertyFilterPanel";
            this.PropertyFilterPanel.Size = new System.Drawing.Size(667, 65);
            this.PropertyFilterPanel.TabIndex = 0;
            this.ThemeController.SetTheme(this.PropertyFilterPanel, "(default)");
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(102, 30);
            this.label6.TabIndex = 0;
            this.label6.Text = "フィルタ:";
            this.ThemeController.SetTheme(this.label6, "(default)");
            // 
            // PropertyFilter_File2OnlyCheckBox
            // 
            this.PropertyFilter_File2OnlyCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.PropertyFilter_File2OnlyCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.PropertyFilter_File2OnlyCheckBox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.PropertyFilter_File2OnlyCheckBox.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.PropertyFilter_File2OnlyCheckBox.Image = global::CompareTool.Properties.Resources._2only_sm;
            this.PropertyFilter_File2OnlyCheckBox.Location = new System.Drawing.Point(111, 3);
            this.PropertyFilter_File2OnlyCheckBox.Name = "PropertyFilter_File2OnlyCheckBox";
            this.PropertyFilter_File2OnlyCheckBox.Size = new System.Drawing.Size(40, 40);
            this.PropertyFilter_File2OnlyCheckBox.TabIndex = 0;
            this.ThemeController.SetTheme(this.PropertyFilter_File2OnlyCheckBox, "(default)");
            this.PropertyFilter_File2OnlyCheckBox.UseVisualStyleBackColor = false;
            this.PropertyFilter_File2OnlyCheckBox.CheckedChanged += new System.EventHandler(this.PropertyFilter_File2OnlyCheckBox_CheckedChanged);
            // 
            // PropertyFilter_File1OnlyCheckBox
            // 
            this.PropertyFilter_File1OnlyCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.PropertyFilter_File1OnlyCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.PropertyFilter_File1OnlyCheckBox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.PropertyFilter_File1OnlyCheckBox.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.PropertyFilter_File1OnlyCheckBox.Image = global::CompareTool.Properties.Resources._1only_sm;
            this.PropertyFilter_File1OnlyCheckBox.Location = new System.Drawing.Point(157, 3);
            this.PropertyFilter_File1OnlyCheckBox.Name = "PropertyFilter_File1OnlyCheckBox";
            this.PropertyFilter_File1OnlyCheckBox.Size = new System.Drawing.Size(40, 40);
            this.PropertyFilter_File1OnlyCheckBox.TabIndex = 1;
            this.ThemeController.SetTheme(this.PropertyFilter_File1OnlyCheckBox, "(default)");
            this.PropertyFilter_File1OnlyCheckBox.UseVisualStyleBackColor = false;
            this.PropertyFilter_File1OnlyCheckBox.CheckedChanged += new System.EventHandler(this.PropertyFilter_File1OnlyCheckBox_CheckedChanged);
            // 
            // PropertyFilter_NotEqualCheckBox
            // 
            this.PropertyFilter_NotEqualCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.PropertyFilter_NotEqualCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.PropertyFilter_NotEqualCheckBox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.PropertyFilter_NotEqualCheckBox.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.PropertyFilter_NotEqualCheckBox.Image = global::CompareTool.Properties.Resources.notequal_sm;
            this.PropertyFilter_NotEqualCheckBox.Location = new System.Drawing.Point(203, 3);
            this.PropertyFilter_NotEqualCheckBox.Name = "PropertyFilter_NotEqualCheckBox";
            this.PropertyFilter_NotEqualCheckBox.Size = new System.Drawing.Size(40, 40);
            this.PropertyFilter_NotEqualCheckBox.TabIndex = 2;
            this.ThemeController.SetTheme(this.PropertyFilter_NotEqualCheckBox, "(default)");
            this.PropertyFilter_NotEqualCheckBox.UseVisualStyleBackColor = false;
            this.PropertyFilter_NotEqualCheckBox.CheckedChanged += new System.EventHandler(this.PropertyFilter_NotEqualCheckBox_CheckedChanged);
            // 
            // PropertyFilter_EqualCheckBox
            // 
            this.PropertyFilter_EqualCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.PropertyFilter_EqualCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.PropertyFilter_EqualCheckBox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.PropertyFilter_EqualCheckBox.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.PropertyFilter_EqualCheckBox.Image = global::CompareTool.Properties.Resources.equal_sm;
            this.PropertyFilter_EqualCheckBox.Location = new System.Drawing.Point(249, 3);
            this.PropertyFilter_EqualCheckBox.Name = "PropertyFilter_EqualCheckBox";
            this.PropertyFilter_EqualCheckBox.Size = new System.Drawing.Size(40, 40);
            this.PropertyFilter_EqualCheckBox.TabIndex = 3;
            this.ThemeController.SetTheme(this.PropertyFilter_EqualCheckBox, "(default)");
            this.PropertyFilter_EqualCheckBox.UseVisualStyleBackColor = false;
            this.PropertyFilter_EqualCheckBox.CheckedChanged += new System.EventHandler(this.PropertyFilter_EqualCheckBox_CheckedChanged);
            // 
            // PropertyFilter_ResetButton
            // 
            this.PropertyFilter_ResetButton.AutoSize = true;
            this.PropertyFilter_ResetButton.BackColor = System.Drawing.Color.Transparent;
            this.PropertyFilter_ResetButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.PropertyFilter_ResetButton.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.PropertyFilter_ResetButton.Location = new System.Drawing.Point(295, 3);
            this.PropertyFilter_ResetButton.Name = "PropertyFilter_ResetButton";
            this.PropertyFilter_ResetButton.Size = new System.Drawing.Size(86, 40);
            this.PropertyFilter_ResetButton.TabIndex = 4;
            this.PropertyFilter_ResetButton.Text = "ﾘｾｯﾄ";
            this.ThemeController.SetTheme(this.PropertyFilter_ResetButton, "(default)");
            this.PropertyFilter_ResetButton.UseVisualStyleBackColor = true;
            this.PropertyFilter_ResetButton.Click += new System.EventHandler(this.PropertyFilter_ResetButton_Click);
            // 
            // PropertyGrid
            // 
            this.PropertyGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.PropertyGrid.AllowEditing = false;
            this.PropertyGrid.AllowFiltering = true;
            this.PropertyGrid.AutoClipboard = true;
            this.PropertyGrid.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor;
            this.PropertyGrid.BackColor = System.Drawing.Color.White;
            this.PropertyGrid.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataAndColumnHeaders;
            this.PropertyGrid.ColumnInfo = "5,1,0,0,0,-1,Columns:1{Width:214;Name:\"Name\";Caption:\"プロパティ名\";}\t2{Width:62;AllowFiltering:None;Name:\"DiffType\";Caption:\"比較\";}\t3{Name:\"Value1\";Caption:\"値1\";}\t4{Name:\"Value2\";Caption:\"値2\";}\t";
            this.PropertyGrid.ContextMenuStrip = this.PropertyGridContextMenu;
            this.PropertyGrid.ForeColor = System.Drawing.Color.Black;
            this.PropertyGrid.Location = new System.Drawing.Point(4, 73);
            this.PropertyGrid.Name = "PropertyGrid";
            this.PropertyGrid.NullEmptyString = "(NULL);(空文字)";
            this.PropertyGrid.Size = new System.Drawing.Size(667, 555);
            this.PropertyGrid.StyleInfo = resources.GetString("PropertyGrid.StyleInfo");
            this.PropertyGrid.TabIndex = 1;
            this.ThemeController.SetTheme(this.PropertyGrid, "(default)");
            this.PropertyGrid.MouseEnterCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.PropertyGrid_MouseEnterCell);
            this.PropertyGrid.MouseLeaveCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.PropertyGrid_MouseLeaveCell);
            this.PropertyGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PropertyGrid_KeyDown);
            // 
            // ModuleTabPage
            // 
            this.ModuleTabPage.Controls.Add(this.ModuleTabPageSizer);
            this.ModuleTabPage.Location = new System.Drawing.Point(1, 43);
            this.ModuleTabPage.Name = "ModuleTabPage";
            this.ModuleTabPage.Size = new System.Drawing.Size(1366, 752);
            this.ModuleTabPage.TabIndex = 1;
            this.ModuleTabPage.Text = "モジュール";
            // 
            // ModuleTabPageSizer
            // 
            this.ModuleTabPageSizer.Controls.Add(this.ModuleTabPageFooterLayoutPanel);
            this.ModuleTabPageSizer.Controls.Add(this.ModulePageSplitContainer);
            this.ModuleTabPageSizer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ModuleTabPageSizer.GridDefinition = "82.5797872340426:False:False;6.25:False:True;9.04255319148936:False:True;\t99.4143484626647:False:False;";
            this.ModuleTabPageSizer.Location = new System.Drawing.Point(0, 0);
            this.ModuleTabPageSizer.Name = "ModuleTabPageSizer";
            this.ModuleTabPageSizer.Size = new System.Drawing.Size(1366, 752);
            this.ModuleTabPageSizer.TabIndex = 2;
            this.ModuleTabPageSizer.Text = "c1Sizer3";
            // 
            // ModuleTabPageFooterLayoutPanel
            // 
            this.ModuleTabPageFooterLayoutPanel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ModuleTabPageFooterLayoutPanel.Controls.Add(this.ModuleSaveExcelButton);
            this.ModuleTabPageFooterLayoutPanel.Controls.Add(this.ModuleSaveCSVButton);
            this.ModuleTabPageFooterLayoutPanel.Controls.Add(this.ModuleSaveAsTextFileButton);
            this.ModuleTabPageFooterLayoutPanel.Font = new System.Drawing.Font("メイリオ", 10F);
            this.ModuleTabPageFooterLayoutPanel.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.ModuleTabPageFooterLayoutPanel.Location = new System.Drawing.Point(4, 680);
            this.ModuleTabPageFooterLayoutPanel.Name = "ModuleTabPageFooterLayoutPanel";
            this.ModuleTabPageFooterLayoutPanel.Size = new System.Drawing.Size(1358, 68);
            this.ModuleTabPageFooterLayoutPanel.TabIndex = 1;
            this.ThemeController.SetTheme(this.ModuleTabPageFooterLayoutPanel, "(default)");
            // 
            // ModuleSaveExcelButton
            // 
            this.ModuleSaveExcelButton.AutoSize = true;
            this.ModuleSaveExcelButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ModuleSaveExcelButton.BackColor = System.Drawing.Color.Transparent;
            this.ModuleSaveExcelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.ModuleSaveExcelButton.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.ModuleSaveExcelButton.Location = new System.Drawing.Point(3, 3);
            this.ModuleSaveExcelButton.Name = "ModuleSaveExcelButton";
            this.ModuleSaveExcelButton.Padding = new System.Windows.Forms.Padding(4);
            this.ModuleSaveExcelButton.Size = new System.Drawing.Size(180, 48);
            this.ModuleSaveExcelButton.TabIndex = 0;
            this.ModuleSaveExcelButton.Text = "Excel出力(VBA)";
            this.ThemeController.SetTheme(this.ModuleSaveExcelButton, "(default)");
            this.ModuleSaveExcelButton.UseVisualStyleBackColor = true;
            this.ModuleSaveExcelButton.Click += new System.EventHandler(this.ModuleSaveExcelButton_Click);
            // 
            // ModuleSaveCSVButton
            // 
            this.ModuleSaveCSVButton.AutoSize = true;
            this.ModuleSaveCSVButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ModuleSaveCSVButton.BackColor = System.Drawing.Color.Transparent;
            this.ModuleSaveCSVButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.ModuleSaveCSVButton.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.ModuleSaveCSVButton.Location = new System.Drawing.Point(189, 3);
            this.ModuleSaveCSVButton.Name = "ModuleSaveCSVButton";
            this.ModuleSaveCSVButton.Padding = new System.Windows.Forms.Padding(4);
            this.ModuleSaveCSVButton.Size = new System.Drawing.Size(170, 48);
            this.ModuleSaveCSVButton.TabIndex = 2;
            this.ModuleSaveCSVButton.Text = "CSV出力(VBA)";
            this.ThemeController.SetTheme(this.ModuleSaveCSVButton, "(default)");
            this.ModuleSaveCSVButton.UseVisualStyleBackColor = true;
            this.ModuleSaveCSVButton.Click += new System.EventHandler(this.ModuleSaveCSVButton_Click);
            // 
            // ModuleSaveAsTextFileButton
            // 
            this.ModuleSaveAsTextFileButton.AutoSize = true;
            this.ModuleSaveAsTextFileButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ModuleSaveAsTextFileButton.BackColor = System.Drawing.Color.Transparent;
            this.ModuleSaveAsTextFileButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.ModuleSaveAsTextFileButton.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.ModuleSaveAsTextFileButton.Location = new System.Drawing.Point(365, 3);
            this.ModuleSaveAsTextFileButton.Name = "ModuleSaveAsTextFileButton";
            this.ModuleSaveAsTextFileButton.Padding = new System.Windows.Forms.Padding(4);
            this.ModuleSaveAsTextFileButton.Size = new System.Drawing.Size(350, 48);
            this.ModuleSaveAsTextFileButton.TabIndex = 1;
            this.ModuleSaveAsTextFileButton.Text = "テキストファイルとして保存(VBA)";
            this.ThemeController.SetTheme(this.ModuleSaveAsTextFileButton, "(default)");
            this.ModuleSaveAsTextFileButton.UseVisualStyleBackColor = true;
            this.ModuleSaveAsTextFileButton.Visible = false;
            this.ModuleSaveAsTextFileButton.Click += new System.EventHandler(this.ModuleSaveAsTextFileButton_Click);
            // 
            // ModulePageSplitContainer
            // 
            this.ModulePageSplitContainer.AutoSizeElement = C1.Framework.AutoSizeElement.Both;
            this.ModulePageSplitContainer.BackColor = System.Drawing.SystemColors.Control;
            this.ModulePageSplitContainer.CollapsingAreaColor = System.Drawing.Color.GhostWhite;
            this.ModulePageSplitContainer.CollapsingCueColor = System.Drawing.Color.FromArgb(160, 160, 180);
            this.ModulePageSplitContainer.Font = new System.Drawing.Font("メイリオ", 9F);
            this.ModulePageSplitContainer.ForeColor = System.Drawing.Color.Black;
            this.ModulePageSplitContainer.HeaderForeColor = System.Drawing.Color.Black;
            this.ModulePageSplitContainer.HeaderHeight = 40;
            this.ModulePageSplitContainer.HeaderLineWidth = 1;
            this.ModulePageSplitContainer.Location = new System.Drawing.Point(4, 4);
            this.ModulePageSplitContainer.Name = "ModulePageSplitContainer";
            this.ModulePageSplitContainer.Panels.Add(this.ModuleTreePanePanel);
            this.ModulePageSplitContainer.Panels.Add(this.VBAPanePanel);
            this.ModulePageSplitContainer.Size = new System.Drawing.Size(1358, 672);
            this.ModulePageSplitContainer.SplitterMovingColor = System.Drawing.Color.Black;
            this.ModulePageSplitContainer.TabIndex = 0;
            this.ThemeController.SetTheme(this.ModulePageSplitContainer, "(default)");
            this.ModulePageSplitContainer.UseParentVisualStyle = false;
            // 
            // ModuleTreePanePanel
            // 
            this.ModuleTreePanePanel.Controls.Add(this.ModuleTreePaneSizer);
            this.ModuleTreePanePanel.Dock = C1.Win.C1SplitContainer.PanelDockStyle.Left;
            this.ModuleTreePanePanel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ModuleTreePanePanel.HeaderBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ModuleTreePanePanel.HeaderForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ModuleTreePanePanel.HeaderTextAlign = C1.Win.C1SplitContainer.PanelTextAlign.Center;
            this.ModuleTreePanePanel.Location = new System.Drawing.Point(0, 40);
            this.ModuleTreePanePanel.MinWidth = 430;
            this.ModuleTreePanePanel.Name = "ModuleTreePanePanel";
            this.ModuleTreePanePanel.Size = new System.Drawing.Size(659, 632);
            this.ModuleTreePanePanel.SizeRatio = 48.674D;
            this.ModuleTreePanePanel.TabIndex = 0;
            this.ModuleTreePanePanel.Text = "構成";
            this.ThemeController.SetTheme(this.ModuleTreePanePanel, "(default)");
            this.ModuleTreePanePanel.Width = 659;
            // 
            // ModuleTreePaneSizer
            // 
            this.ModuleTreePaneSizer.Controls.Add(this.ModuleTreeGrid);
            this.ModuleTreePaneSizer.Controls.Add(this.flowLayoutPanel1);
            this.ModuleTreePaneSizer.Controls.Add(this.flowLayoutPanel2);
            this.ModuleTreePaneSizer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ModuleTreePaneSizer.GridDefinition = "8.54430379746835:False:True;9.65189873417722:False:True;79.2721518987342:False:False;\t98.7860394537177:False:False;";
            this.ModuleTreePaneSizer.Location = new System.Drawing.Point(0, 0);
            this.ModuleTreePaneSizer.Name = "ModuleTreePaneSizer";
            this.ModuleTreePaneSizer.Size = new System.Drawing.Size(659, 632);
            this.ModuleTreePaneSizer.TabIndex = 0;
            this.ModuleTreePaneSizer.Text = "c1Sizer2";
            // 
            // ModuleTreeGrid
            // 
            this.ModuleTreeGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.ModuleTreeGrid.AllowEditing = false;
            this.ModuleTreeGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.ModuleTreeGrid.AutoClipboard = true;
            this.ModuleTreeGrid.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor;
            this.ModuleTreeGrid.BackColor = System.Drawing.Color.White;
            this.ModuleTreeGrid.ColumnInfo = "3,0,0,0,0,-1,Columns:0{Width:410;Name:\"Name\";Caption:\"オブジェクト\";}\t1{Width:69;Name:\"DiffType\";Caption:\"比較結果\";}\t2{Name:\"Node\";Caption:\"Node\";Visible:False;}\t";
            this.ModuleTreeGrid.ContextMenuStrip = this.ModuleTreeContextMenu;
            this.ModuleTreeGrid.ExtendLastCol = true;
            this.ModuleTreeGrid.ForeColor = System.Drawing.Color.Black;
            this.ModuleTreeGrid.Location = new System.Drawing.Point(4, 127);
            this.ModuleTreeGrid.Name = "ModuleTreeGrid";
            this.ModuleTreeGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.ModuleTreeGrid.Size = new System.Drawing.Size(651, 501);
            this.ModuleTreeGrid.StyleInfo = resources.GetString("ModuleTreeGrid.StyleInfo");
            this.ModuleTreeGrid.TabIndex = 2;
            this.ThemeController.SetTheme(this.ModuleTreeGrid, "(default)");
            this.ModuleTreeGrid.Tree.Column = 0;
            this.ModuleTreeGrid.MouseEnterCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.ModuleTreeGrid_MouseEnterCell);
            this.ModuleTreeGrid.MouseLeaveCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.ModuleTreeGrid_MouseLeaveCell);
            this.ModuleTreeGrid.SelChange += new System.EventHandler(this.ModuleTreeGrid_SelChange);
            this.ModuleTreeGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ModuleTreeGrid_KeyDown);
            // 
            // ModuleTreeContextMenu
            // 
            this.ModuleTreeContextMenu.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ModuleTreeContextMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.ModuleTreeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ModuleTreeCopyMenuItem});
            this.ModuleTreeContextMenu.Name = "TreeContextMenu";
            this.ModuleTreeContextMenu.Size = new System.Drawing.Size(144, 36);
            this.ThemeController.SetTheme(this.ModuleTreeContextMenu, "(default)");
            this.ModuleTreeContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ModuleTreeContextMenu_ItemClicked);
            // 
            // ModuleTreeCopyMenuItem
            // 
            this.ModuleTreeCopyMenuItem.Name = "ModuleTreeCopyMenuItem";
            this.ModuleTreeCopyMenuItem.Size = new System.Drawing.Size(143, 32);
            this.ModuleTreeCopyMenuItem.Text = "コピー(&C)";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.flowLayoutPanel1.Controls.Add(this.label3);
            this.flowLayoutPanel1.Controls.Add(this.ModuleTreeLevel1RadioButton);
            this.flowLayoutPanel1.Controls.Add(this.ModuleTreeLevel2RadioButton);
            this.flowLayoutPanel1.Font = new System.Drawing.Font("メイリオ", 10F);
            this.flowLayoutPanel1.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(4, 4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(651, 54);
            this.flowLayoutPanel1.TabIndex = 0;
            this.ThemeController.SetTheme(this.flowLayoutPanel1, "(default)");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(122, 30);
            this.label3.TabIndex = 0;
            this.label3.Text = "展開レベル:";
            this.ThemeController.SetTheme(this.label3, "(default)");
            // 
            // ModuleTreeLevel1RadioButton
            // 
            this.ModuleTreeLevel1RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.ModuleTreeLevel1RadioButton.AutoSize = true;
            this.ModuleTreeLevel1RadioButton.BackColor = System.Drawing.Color.Transparent;
            this.ModuleTreeLevel1RadioButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(128, 128, 192);
            this.ModuleTreeLevel1RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Silver;
            this.ModuleTreeLevel1RadioButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.ModuleTreeLevel1RadioButton.ForeColor = System.Drawing.Color.Black;
            this.ModuleTreeLevel1RadioButton.Location = new System.Drawing.Point(131, 3);
            this.ModuleTreeLevel1RadioButton.Name = "ModuleTreeLevel1RadioButton";
            this.ModuleTreeLevel1RadioButton.Size = new System.Drawing.Size(63, 40);
            this.ModuleTreeLevel1RadioButton.TabIndex = 0;
            this.ModuleTreeLevel1RadioButton.TabStop = true;
            this.ModuleTreeLevel1RadioButton.Text = "種別";
            this.ThemeController.SetTheme(this.ModuleTreeLevel1RadioButton, "(default)");
            this.ModuleTreeLevel1RadioButton.UseVisualStyleBackColor = false;
            this.ModuleTreeLevel1RadioButton.CheckedChanged += new System.EventHandler(this.ModuleTreeLevelRadioButton_CheckedChanged);
            // 
            // ModuleTreeLevel2RadioButton
            // 
            this.ModuleTreeLevel2RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.ModuleTreeLevel2RadioButton.AutoSize = true;
            this.ModuleTreeLevel2RadioButton.BackColor = System.Drawing.Color.Transparent;
            this.ModuleTreeLevel2RadioButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(128, 128, 192);
            this.ModuleTreeLevel2RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Silver;
            this.ModuleTreeLevel2RadioButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.ModuleTreeLevel2RadioButton.ForeColor = System.Drawing.Color.Black;
            this.ModuleTreeLevel2RadioButton.Location = new System.Drawing.Point(200, 3);
            this.ModuleTreeLevel2RadioButton.Name = "ModuleTreeLevel2RadioButton";
            this.ModuleTreeLevel2RadioButton.Size = new System.Drawing.Size(83, 40);
            this.ModuleTreeLevel2RadioButton.TabIndex = 1;
            this.ModuleTreeLevel2RadioButton.TabStop = true;
            this.ModuleTreeLevel2RadioButton.Text = "ﾓｼﾞｭｰﾙ";
            this.ThemeController.SetTheme(this.ModuleTreeLevel2RadioButton, "(default)");
            this.ModuleTreeLevel2RadioButton.UseVisualStyleBackColor = false;
            this.ModuleTreeLevel2RadioButton.CheckedChanged += new System.EventHandler(this.ModuleTreeLevelRadioButton_CheckedChanged);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.flowLayoutPanel2.Controls.Add(this.label7);
            this.flowLayoutPanel2.Controls.Add(this.ModuleTreeFilter_File2OnlyCheckBox);
            this.flowLayoutPanel2.Controls.Add(this.ModuleTreeFilter_File1OnlyCheckBox);
            this.flowLayoutPanel2.Controls.Add(this.ModuleTreeFilter_NotEqualCheckBox);
            this.flowLayoutPanel2.Controls.Add(this.ModuleTreeFilter_EqualCheckBox);
            this.flowLayoutPanel2.Controls.Add(this.ModuleTreeFilter_ResetButton);
            this.flowLayoutPanel2.Font = new System.Drawing.Font("メイリオ", 10F);
            this.flowLayoutPanel2.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(4, 62);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(651, 61);
            this.flowLayoutPanel2.TabIndex = 1;
            this.ThemeController.SetTheme(this.flowLayoutPanel2, "(default)");
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(3, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(102, 30);
            this.label7.TabIndex = 0;
            this.label7.Text = "フィルタ:";
            this.ThemeController.SetTheme(this.label7, "(default)");
            // 
            // ModuleTreeFilter_File2OnlyCheckBox
            // 
            this.ModuleTreeFilter_File2OnlyCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.ModuleTreeFilter_File2OnlyCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.ModuleTreeFilter_File2OnlyCheckBox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.ModuleTreeFilter_File2OnlyCheckBox.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.ModuleTreeFilter_File2OnlyCheckBox.Image = global::CompareTool.Properties.Resources._2only_sm;
            this.ModuleTreeFilter_File2OnlyCheckBox.Location = new System.Drawing.Point(111, 3);
            this.ModuleTreeFilter_File2OnlyCheckBox.Name = "ModuleTreeFilter_File2OnlyCheckBox";
            this.ModuleTreeFilter_File2OnlyCheckBox.Size = new System.Drawing.Size(40, 40);
            this.ModuleTreeFilter_File2OnlyCheckBox.TabIndex = 0;
            this.ThemeController.SetTheme(this.ModuleTreeFilter_File2OnlyCheckBox, "(default)");
            this.ModuleTreeFilter_File2OnlyCheckBox.UseVisualStyleBackColor = false;
            this.ModuleTreeFilter_File2OnlyCheckBox.CheckedChanged += new System.EventHandler(this.ModuleTreeFilter_File2OnlyCheckBox_CheckedChanged);
            // 
            // ModuleTreeFilter_File1OnlyCheckBox
            // 
            this.ModuleTreeFilter_File1OnlyCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.ModuleTreeFilter_File1OnlyCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.ModuleTreeFilter_File1OnlyCheckBox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.ModuleTreeFilter_File1OnlyCheckBox.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.ModuleTreeFilter_File1OnlyCheckBox.Image = global::CompareTool.Properties.Resources._1only_sm;
            this.ModuleTreeFilter_File1OnlyCheckBox.Location = new System.Drawing.Point(157, 3);
            this.ModuleTreeFilter_File1OnlyCheckBox.Name = "ModuleTreeFilter_File1OnlyCheckBox";
            this.ModuleTreeFilter_File1OnlyCheckBox.Size = new System.Drawing.Size(40, 40);
            this.ModuleTreeFilter_File1OnlyCheckBox.TabIndex = 1;
            this.ThemeController.SetTheme(this.ModuleTreeFilter_File1OnlyCheckBox, "(default)");
            this.ModuleTreeFilter_File1OnlyCheckBox.UseVisualStyleBackColor = false;
            this.ModuleTreeFilter_File1OnlyCheckBox.CheckedChanged += new System.EventHandler(this.ModuleTreeFilter_File1OnlyCheckBox_CheckedChanged);
            // 
            // ModuleTreeFilter_NotEqualCheckBox
            // 
            this.ModuleTreeFilter_NotEqualCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.ModuleTreeFilter_NotEqualCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.ModuleTreeFilter_NotEqualCheckBox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.ModuleTreeFilter_NotEqualCheckBox.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.ModuleTreeFilter_NotEqualCheckBox.Image = global::CompareTool.Properties.Resources.notequal_sm;
            this.ModuleTreeFilter_NotEqualCheckBox.Location = new System.Drawing.Point(203, 3);
            this.ModuleTreeFilter_NotEqualCheckBox.Name = "ModuleTreeFilter_NotEqualCheckBox";
            this.ModuleTreeFilter_NotEqualCheckBox.Size = new System.Drawing.Size(40, 40);
            this.ModuleTreeFilter_NotEqualCheckBox.TabIndex = 2;
            this.ThemeController.SetTheme(this.ModuleTreeFilter_NotEqualCheckBox, "(default)");
            this.ModuleTreeFilter_NotEqualCheckBox.UseVisualStyleBackColor = false;
            this.ModuleTreeFilter_NotEqualCheckBox.CheckedChanged += new System.EventHandler(this.ModuleTreeFilter_NotEqualCheckBox_CheckedChanged);
            // 
            // ModuleTreeFilter_EqualCheckBox
            // 
            this.ModuleTreeFilter_EqualCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.ModuleTreeFilter_EqualCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.ModuleTreeFilter_EqualCheckBox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.ModuleTreeFilter_EqualCheckBox.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.ModuleTreeFilter_EqualCheckBox.Image = global::CompareTool.Properties.Resources.equal_sm;
            this.ModuleTreeFilter_EqualCheckBox.Location = new System.Drawing.Point(249, 3);
            this.ModuleTreeFilter_EqualCheckBox.Name = "ModuleTreeFilter_EqualCheckBox";
            this.ModuleTreeFilter_EqualCheckBox.Size = new System.Drawing.Size(40, 40);
            this.ModuleTreeFilter_EqualCheckBox.TabIndex = 3;
            this.ThemeController.SetTheme(this.ModuleTreeFilter_EqualCheckBox, "(default)");
            this.ModuleTreeFilter_EqualCheckBox.UseVisualStyleBackColor = false;
            this.ModuleTreeFilter_EqualCheckBox.CheckedChanged += new System.EventHandler(this.ModuleTreeFilter_EqualCheckBox_CheckedChanged);
            // 
            // ModuleTreeFilter_ResetButton
            // 
            this.ModuleTreeFilter_ResetButton.AutoSize = true;
            this.ModuleTreeFilter_ResetButton.BackColor = System.Drawing.Color.Transparent;
            this.ModuleTreeFilter_ResetButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.ModuleTreeFilter_ResetButton.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.ModuleTreeFilter_ResetButton.Location = new System.Drawing.Point(295, 3);
            this.ModuleTreeFilter_ResetButton.Name = "ModuleTreeFilter_ResetButton";
            this.ModuleTreeFilter_ResetButton.Size = new System.Drawing.Size(87, 40);
            this.ModuleTreeFilter_ResetButton.TabIndex = 4;
            this.ModuleTreeFilter_ResetButton.Text = "ﾘｾｯﾄ";
            this.ThemeController.SetTheme(this.ModuleTreeFilter_ResetButton, "(default)");
            this.ModuleTreeFilter_ResetButton.UseVisualStyleBackColor = true;
            this.ModuleTreeFilter_ResetButton.Click += new System.EventHandler(this.ModuleTreeFilter_ResetButton_Click);
            // 
            // VBAPanePanel
            // 
            this.VBAPanePanel.Controls.Add(this.ModuleVBAPaneSizer);
            this.VBAPanePanel.Dock = C1.Win.C1SplitContainer.PanelDockStyle.Right;
            this.VBAPanePanel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.VBAPanePanel.HeaderBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.VBAPanePanel.HeaderForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.VBAPanePanel.HeaderTextAlign = C1.Win.C1SplitContainer.PanelTextAlign.Center;
            this.VBAPanePanel.Height = 672;
            this.VBAPanePanel.Location = new System.Drawing.Point(663, 40);
            this.VBAPanePanel.MinWidth = 450;
            this.VBAPanePanel.Name = "VBAPanePanel";
            this.VBAPanePanel.Size = new System.Drawing.Size(695, 632);
            this.VBAPanePanel.TabIndex = 1;
            this.VBAPanePanel.Text = "VBA";
            this.ThemeController.SetTheme(this.VBAPanePanel, "(default)");
            this.VBAPanePanel.Width = 695;
            // 
            // ModuleVBAPaneSizer
            // 
            this.ModuleVBAPaneSizer.Controls.Add(this.flowLayoutPanel3);
            this.ModuleVBAPaneSizer.Controls.Add(this.VBAGrid);
            this.ModuleVBAPaneSizer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ModuleVBAPaneSizer.GridDefinition = "10.2848101265823:False:True;87.8164556962025:False:False;\t98.8489208633093:False:False;";
            this.ModuleVBAPaneSizer.Location = new System.Drawing.Point(0, 0);
            this.ModuleVBAPaneSizer.Name = "ModuleVBAPaneSizer";
            this.ModuleVBAPaneSizer.Size = new System.Drawing.Size(695, 632);
            this.ModuleVBAPaneSizer.TabIndex = 1;
            this.ModuleVBAPaneSizer.Text = "c1Sizer2";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.flowLayoutPanel3.Controls.Add(this.label8);
            this.flowLayoutPanel3.Controls.Add(this.VBAFilter_File2OnlyCheckBox);
            this.flowLayoutPanel3.Controls.Add(this.VBAFilter_File1OnlyCheckBox);
            this.flowLayoutPanel3.Controls.Add(this.VBAFilter_NotEqualCheckBox);
            this.flowLayoutPanel3.Controls.Add(this.VBAFilter_EqualCheckBox);
            this.flowLayoutPanel3.Controls.Add(this.VBAFilter_ResetButton);
            this.flowLayoutPanel3.Font = new System.Drawing.Font("メイリオ", 10F);
            this.flowLayoutPanel3.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(4, 4);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(687, 65);
            this.flowLayoutPanel3.TabIndex = 0;
            this.ThemeController.SetTheme(this.flowLayoutPanel3, "(default)");
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(3, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(102, 30);
            this.label8.TabIndex = 0;
            this.label8.Text = "フィルタ:";
            this.ThemeController.SetTheme(this.label8, "(default)");
            // 
            // VBAFilter_File2OnlyCheckBox
            // 
            this.VBAFilter_File2OnlyCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.VBAFilter_File2OnlyCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.VBAFilter_File2OnlyCheckBox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.VBAFilter_File2OnlyCheckBox.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.VBAFilter_File2OnlyCheckBox.Image = global::CompareTool.Properties.Resources._2only_sm;
            this.VBAFilter_File2OnlyCheckBox.Location = new System.Drawing.Point(111, 3);
            this.VBAFilter_File2OnlyCheckBox.Name = "VBAFilter_File2OnlyCheckBox";
            this.VBAFilter_File2OnlyCheckBox.Size = new System.Drawing.Size(40, 40);
            this.VBAFilter_File2OnlyCheckBox.TabIndex = 0;
            this.ThemeController.SetTheme(this.VBAFilter_File2OnlyCheckBox, "(default)");
            this.VBAFilter_File2OnlyCheckBox.UseVisualStyleBackColor = false;
            this.VBAFilter_File2OnlyCheckBox.CheckedChanged += new System.EventHandler(this.VBAFilter_File2OnlyCheckBox_CheckedChanged);
            // 
            // VBAFilter_File1OnlyCheckBox
            // 
            this.VBAFilter_File1OnlyCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.VBAFilter_File1OnlyCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.VBAFilter_File1OnlyCheckBox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.VBAFilter_File1OnlyCheckBox.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.VBAFilter_File1OnlyCheckBox.Image = global::CompareTool.Properties.Resources._1only_sm;
            this.VBAFilter_File1OnlyCheckBox.Location = new System.Drawing.Point(157, 3);
            this.VBAFilter_File1OnlyCheckBox.Name = "VBAFilter_File1OnlyCheckBox";
            this.VBAFilter_File1OnlyCheckBox.Size = new System.Drawing.Size(40, 40);
            this.VBAFilter_File1OnlyCheckBox.TabIndex = 1;
            this.ThemeController.SetTheme(this.VBAFilter_File1OnlyCheckBox, "(default)");
            this.VBAFilter_File1OnlyCheckBox.UseVisualStyleBackColor = false;
            this.VBAFilter_File1OnlyCheckBox.CheckedChanged += new System.EventHandler(this.VBAFilter_File1OnlyCheckBox_CheckedChanged);
            // 
            // VBAFilter_NotEqualCheckBox
            // 
            this.VBAFilter_NotEqualCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.VBAFilter_NotEqualCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.VBAFilter_NotEqualCheckBox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.VBAFilter_NotEqualCheckBox.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.VBAFilter_NotEqualCheckBox.Image = global::CompareTool.Properties.Resources.notequal_sm;
            this.VBAFilter_NotEqualCheckBox.Location = new System.Drawing.Point(203, 3);
            this.VBAFilter_NotEqualCheckBox.Name = "VBAFilter_NotEqualCheckBox";
            this.VBAFilter_NotEqualCheckBox.Size = new System.Drawing.Size(40, 40);
            this.VBAFilter_NotEqualCheckBox.TabIndex = 2;
            this.ThemeController.SetTheme(this.VBAFilter_NotEqualCheckBox, "(default)");
            this.VBAFilter_NotEqualCheckBox.UseVisualStyleBackColor = false;
            this.VBAFilter_NotEqualCheckBox.CheckedChanged += new System.EventHandler(this.VBAFilter_NotEqualCheckBox_CheckedChanged);
            // 
            // VBAFilter_EqualCheckBox
            // 
            this.VBAFilter_EqualCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.VBAFilter_EqualCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.VBAFilter_EqualCheckBox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.VBAFilter_EqualCheckBox.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.VBAFilter_EqualCheckBox.Image = global::CompareTool.Properties.Resources.equal_sm;
            this.VBAFilter_EqualCheckBox.Location = new System.Drawing.Point(249, 3);
            this.VBAFilter_EqualCheckBox.Name = "VBAFilter_EqualCheckBox";
            this.VBAFilter_EqualCheckBox.Size = new System.Drawing.Size(40, 40);
            this.VBAFilter_EqualCheckBox.TabIndex = 3;
            this.ThemeController.SetTheme(this.VBAFilter_EqualCheckBox, "(default)");
            this.VBAFilter_EqualCheckBox.UseVisualStyleBackColor = false;
            this.VBAFilter_EqualCheckBox.CheckedChanged += new System.EventHandler(this.VBAFilter_EqualCheckBox_CheckedChanged);
            // 
            // VBAFilter_ResetButton
            // 
            this.VBAFilter_ResetButton.AutoSize = true;
            this.VBAFilter_ResetButton.BackColor = System.Drawing.Color.Transparent;
            this.VBAFilter_ResetButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.VBAFilter_ResetButton.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.VBAFilter_ResetButton.Location = new System.Drawing.Point(295, 3);
            this.VBAFilter_ResetButton.Name = "VBAFilter_ResetButton";
            this.VBAFilter_ResetButton.Size = new System.Drawing.Size(86, 40);
            this.VBAFilter_ResetButton.TabIndex = 4;
            this.VBAFilter_ResetButton.Text = "ﾘｾｯﾄ";
            this.ThemeController.SetTheme(this.VBAFilter_ResetButton, "(default)");
            this.VBAFilter_ResetButton.UseVisualStyleBackColor = true;
            this.VBAFilter_ResetButton.Click += new System.EventHandler(this.VBAFilter_ResetButton_Click);
            // 
            // VBAGrid
            // 
            this.VBAGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.VBAGrid.AllowFiltering = true;
            this.VBAGrid.AutoClipboard = true;
            this.VBAGrid.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor;
            this.VBAGrid.BackColor = System.Drawing.Color.White;
            this.VBAGrid.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataAndColumnHeaders;
            this.VBAGrid.ColumnInfo = resources.GetString("VBAGrid.ColumnInfo");
            this.VBAGrid.ContextMenuStrip = this.VBAGridContextMenu;
            this.VBAGrid.ForeColor = System.Drawing.Color.Black;
            this.VBAGrid.Location = new System.Drawing.Point(4, 73);
            this.VBAGrid.Name = "VBAGrid";
            this.VBAGrid.NullEmptyString = "(NULL);(空文字)";
            this.VBAGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.VBAGrid.Size = new System.Drawing.Size(687, 555);
            this.VBAGrid.StyleInfo = resources.GetString("VBAGrid.StyleInfo");
            this.VBAGrid.TabIndex = 0;
            this.ThemeController.SetTheme(this.VBAGrid, "(default)");
            this.VBAGrid.MouseEnterCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.VBAGrid_MouseEnterCell);
            this.VBAGrid.MouseLeaveCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.VBAGrid_MouseLeaveCell);
            this.VBAGrid.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.VBAGrid_CellButtonClick);
            this.VBAGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VBAGrid_KeyDown);
            // 
            // VBAGridContextMenu
            // 
            this.VBAGridContextMenu.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.VBAGridContextMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.VBAGridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.VBAGridCopyMenuItem});
            this.VBAGridContextMenu.Name = "GridContextMenu";
            this.VBAGridContextMenu.Size = new System.Drawing.Size(144, 36);
            this.ThemeController.SetTheme(this.VBAGridContextMenu, "(default)");
            this.VBAGridContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.VBAGridContextMenu_ItemClicked);
            // 
            // VBAGridCopyMenuItem
            // 
            this.VBAGridCopyMenuItem.Name = "VBAGridCopyMenuItem";
            this.VBAGridCopyMenuItem.Size = new System.Drawing.Size(143, 32);
            this.VBAGridCopyMenuItem.Text = "コピー(&C)";
            // 
            // FileName2TextBox
            // 
            this.FileName2TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.FileName2TextBox.ForeColor = System.Drawing.Color.Black;
            this.FileName2TextBox.Location = new System.Drawing.Point(115, 38);
            this.FileName2TextBox.Name = "FileName2TextBox";
            this.FileName2TextBox.ReadOnly = true;
            this.FileName2TextBox.Size = new System.Drawing.Size(1253, 30);
            this.FileName2TextBox.TabIndex = 1;
            this.FileName2TextBox.TabStop = false;
            this.ThemeController.SetTheme(this.FileName2TextBox, "(default)");
            // 
            // FooterLayoutPanel
            // 
            this.FooterLayoutPanel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.FooterLayoutPanel.Controls.Add(this.CloseButton);
            this.FooterLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.FooterLayoutPanel.Font = new System.Drawing.Font("メイリオ", 10F);
            this.FooterLayoutPanel.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.FooterLayoutPanel.Location = new System.Drawing.Point(0, 876);
            this.FooterLayoutPanel.Name = "FooterLayoutPanel";
            this.FooterLayoutPanel.Size = new System.Drawing.Size(1368, 70);
            this.FooterLayoutPanel.TabIndex = 3;
            this.ThemeController.SetTheme(this.FooterLayoutPanel, "(default)");
            // 
            // CloseButton
            // 
            this.CloseButton.AutoSize = true;
            this.CloseButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CloseButton.BackColor = System.Drawing.Color.Transparent;
            this.CloseButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.CloseButton.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.CloseButton.Location = new System.Drawing.Point(1272, 3);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Padding = new System.Windows.Forms.Padding(5);
            this.CloseButton.Size = new System.Drawing.Size(93, 50);
            this.CloseButton.TabIndex = 0;
            this.CloseButton.Text = "閉じる";
            this.ThemeController.SetTheme(this.CloseButton, "(default)");
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // FileName1TextBox
            // 
            this.FileName1TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.FileName1TextBox.ForeColor = System.Drawing.Color.Black;
            this.FileName1TextBox.Location = new System.Drawing.Point(115, 0);
            this.FileName1TextBox.Name = "FileName1TextBox";
            this.FileName1TextBox.ReadOnly = true;
            this.FileName1TextBox.Size = new System.Drawing.Size(1253, 30);
            this.FileName1TextBox.TabIndex = 0;
            this.FileName1TextBox.TabStop = false;
            this.ThemeController.SetTheme(this.FileName1TextBox, "(default)");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(0, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 30);
            this.label2.TabIndex = 1;
            this.label2.Text = "ファイル2";
            this.ThemeController.SetTheme(this.label2, "(default)");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "ファイル1";
            this.ThemeController.SetTheme(this.label1, "(default)");
            // 
            // ThemeController
            // 
            this.ThemeController.Theme = "(none)";
            // 
            // ResultForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1384, 962);
            this.Controls.Add(this.MainSizer);
            this.Font = new System.Drawing.Font("メイリオ", 10F);
            this.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(1398, 992);
            this.Name = "ResultForm";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "比較結果 - CA! Accessファイル比較ツール";
            this.ThemeController.SetTheme(this, "(default)");
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ResultForm_FormClosing);
            this.Load += new System.EventHandler(this.ResultForm_Load);
            this.Shown += new System.EventHandler(this.ResultForm_Shown);
            this.PropertyGridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSizer)).EndInit();
            this.MainSizer.ResumeLayout(false);
            this.MainSizer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ResultTab)).EndInit();
            this.ResultTab.ResumeLayout(false);
            this.PropertyTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PropertyTabPageSizer)).EndInit();
            this.PropertyTabPageSizer.ResumeLayout(false);
            this.PropertyTabPageFooterLayoutPanel.ResumeLayout(false);
            this.PropertyTabPageFooterLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PropertyPageSplitContainer)).EndInit();
            this.PropertyPageSplitContainer.ResumeLayout(false);
            this.TreePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PropertyTreePaneSizer)).EndInit();
            this.PropertyTreePaneSizer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PropertyTreeGrid)).EndInit();
            this.PropertyTreeContextMenu.ResumeLayout(false);
            this.PropertyLevelLayoutPanel.ResumeLayout(false);
            this.PropertyLevelLayoutPanel.PerformLayout();
            this.PropertyTreeFilterLayoutPanel.ResumeLayout(false);
            this.PropertyTreeFilterLayoutPanel.PerformLayout();
            this.PropertyPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PropertyPaneSizer)).EndInit();
            this.PropertyPaneSizer.ResumeLayout(false);
            this.PropertyFilterPanel.ResumeLayout(false);
            this.PropertyFilterPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PropertyGrid)).EndInit();
            this.ModuleTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModuleTabPageSizer)).EndInit();
            this.ModuleTabPageSizer.ResumeLayout(false);
            this.ModuleTabPageFooterLayoutPanel.ResumeLayout(false);
            this.ModuleTabPageFooterLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModulePageSplitContainer)).EndInit();
            this.ModulePageSplitContainer.ResumeLayout(false);
            this.ModuleTreePanePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModuleTreePaneSizer)).EndInit();
            this.ModuleTreePaneSizer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModuleTreeGrid)).EndInit();
            this.ModuleTreeContextMenu.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.VBAPanePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModuleVBAPaneSizer)).EndInit();
            this.ModuleVBAPaneSizer.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VBAGrid)).EndInit();
            this.VBAGridContextMenu.ResumeLayout(false);
            this.FooterLayoutPanel.ResumeLayout(false);
            this.FooterLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ThemeController)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1Sizer.C1Sizer MainSizer;
        private System.Windows.Forms.TextBox FileName2TextBox;
        private System.Windows.Forms.TextBox FileName1TextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel FooterLayoutPanel;
        private System.Windows.Forms.Button PropertySaveExcelButton;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.FlowLayoutPanel PropertyTreeFilterLayoutPanel;
        private System.Windows.Forms.CheckBox TreeFilter_File2OnlyCheckBox;
        private System.Windows.Forms.CheckBox TreeFilter_File1OnlyCheckBox;
        private System.Windows.Forms.CheckBox TreeFilter_NotEqualCheckBox;
        private System.Windows.Forms.CheckBox TreeFilter_EqualCheckBox;
        private System.Windows.Forms.Button TreeFilter_ResetButton;
        private C1.Win.C1Themes.C1ThemeController ThemeController;
        private System.Windows.Forms.ContextMenuStrip PropertyGridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem CopyMenuItem;
        private C1.Win.C1SplitContainer.C1SplitContainer PropertyPageSplitContainer;
        private C1.Win.C1SplitContainer.C1SplitterPanel TreePanel;
        private C1.Win.C1SplitContainer.C1SplitterPanel PropertyPanel;
        private C1.Win.C1FlexGrid.C1FlexGrid PropertyGrid;
        private C1.Win.C1Sizer.C1Sizer PropertyTreePaneSizer;
        private System.Windows.Forms.FlowLayoutPanel PropertyLevelLayoutPanel;
        private System.Windows.Forms.RadioButton TreeLevel1RadioButton;
        private System.Windows.Forms.RadioButton TreeLevel2RadioButton;
        private System.Windows.Forms.RadioButton TreeLevel3RadioButton;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private C1.Win.C1FlexGrid.C1FlexGrid PropertyTreeGrid;
        private System.Windows.Forms.ToolTip PropertyTreeGridTip;
        private System.Windows.Forms.ToolTip PropertyGridTip;
        private C1.Win.C1Sizer.C1Sizer PropertyPaneSizer;
        private System.Windows.Forms.FlowLayoutPanel PropertyFilterPanel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox PropertyFilter_File2OnlyCheckBox;
        private System.Windows.Forms.CheckBox PropertyFilter_File1OnlyCheckBox;
        private System.Windows.Forms.CheckBox PropertyFilter_NotEqualCheckBox;
        private System.Windows.Forms.CheckBox PropertyFilter_EqualCheckBox;
        private System.Windows.Forms.Button PropertyFilter_ResetButton;
        private System.Windows.Forms.ContextMenuStrip PropertyTreeContextMenu;
        private System.Windows.Forms.ToolStripMenuItem TreeCopyMenuItem;
        private C1.Win.C1SplitContainer.C1SplitContainer ModulePageSplitContainer;
        private C1.Win.C1SplitContainer.C1SplitterPanel ModuleTreePanePanel;
        private C1.Win.C1Sizer.C1Sizer ModuleTreePaneSizer;
        private C1.Win.C1FlexGrid.C1FlexGrid ModuleTreeGrid;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton ModuleTreeLevel1RadioButton;
        private System.Windows.Forms.RadioButton ModuleTreeLevel2RadioButton;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox ModuleTreeFilter_File2OnlyCheckBox;
        private System.Windows.Forms.CheckBox ModuleTreeFilter_File1OnlyCheckBox;
        private System.Windows.Forms.CheckBox ModuleTreeFilter_NotEqualCheckBox;
        private System.Windows.Forms.CheckBox ModuleTreeFilter_EqualCheckBox;
        private System.Windows.Forms.Button ModuleTreeFilter_ResetButton;
        private C1.Win.C1SplitContainer.C1SplitterPanel VBAPanePanel;
        private C1.Win.C1Sizer.C1Sizer ModuleVBAPaneSizer;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox VBAFilter_File2OnlyCheckBox;
        private System.Windows.Forms.CheckBox VBAFilter_File1OnlyCheckBox;
        private System.Windows.Forms.CheckBox VBAFilter_NotEqualCheckBox;
        private System.Windows.Forms.CheckBox VBAFilter_EqualCheckBox;
        private System.Windows.Forms.Button VBAFilter_ResetButton;
        private C1.Win.C1FlexGrid.C1FlexGrid VBAGrid;
        private System.Windows.Forms.ToolTip ModuleTreeGridTip;
        private System.Windows.Forms.ToolTip VBAGridTip;
        private C1.Win.C1Command.C1DockingTab ResultTab;
        private C1.Win.C1Command.C1DockingTabPage PropertyTabPage;
        private C1.Win.C1Command.C1DockingTabPage ModuleTabPage;
        private C1.Win.C1Sizer.C1Sizer PropertyTabPageSizer;
        private System.Windows.Forms.FlowLayoutPanel PropertyTabPageFooterLayoutPanel;
        private C1.Win.C1Sizer.C1Sizer ModuleTabPageSizer;
        private System.Windows.Forms.FlowLayoutPanel ModuleTabPageFooterLayoutPanel;
        private System.Windows.Forms.Button ModuleSaveExcelButton;
        private System.Windows.Forms.ContextMenuStrip ModuleTreeContextMenu;
        private System.Windows.Forms.ToolStripMenuItem ModuleTreeCopyMenuItem;
        private System.Windows.Forms.ContextMenuStrip VBAGridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem VBAGridCopyMenuItem;
        private System.Windows.Forms.Button ModuleSaveAsTextFileButton;
        private System.Windows.Forms.Button PropertySaveCSVButton;
        private System.Windows.Forms.Button ModuleSaveCSVButton;
    }
}
