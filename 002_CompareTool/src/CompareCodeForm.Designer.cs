namespace CompareTool
{
    partial class CompareCodeForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompareCodeForm));
            this.c1ThemeController1 = new C1.Win.C1Themes.C1ThemeController();
            this.FooterLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.CloseButton = new System.Windows.Forms.Button();
            this.NameTextBox = new System.Windows.Forms.TextBox();
            this.CodeGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.MainSizer = new C1.Win.C1Sizer.C1Sizer();
            ((System.ComponentModel.ISupportInitialize)(this.c1ThemeController1)).BeginInit();
            this.FooterLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CodeGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainSizer)).BeginInit();
            this.MainSizer.SuspendLayout();
            this.SuspendLayout();
            // 
            // c1ThemeController1
            // 
            this.c1ThemeController1.Theme = "(none)";
            // 
            // FooterLayoutPanel
            // 
            this.FooterLayoutPanel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.FooterLayoutPanel.Controls.Add(this.CloseButton);
            this.FooterLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.FooterLayoutPanel.Font = new System.Drawing.Font("メイリオ", 10F);
            this.FooterLayoutPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.FooterLayoutPanel.Location = new System.Drawing.Point(4, 514);
            this.FooterLayoutPanel.Name = "FooterLayoutPanel";
            this.FooterLayoutPanel.Size = new System.Drawing.Size(976, 80);
            this.FooterLayoutPanel.TabIndex = 0;
            this.c1ThemeController1.SetTheme(this.FooterLayoutPanel, "(default)");
            // 
            // CloseButton
            // 
            this.CloseButton.BackColor = System.Drawing.Color.Transparent;
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.CloseButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.CloseButton.Location = new System.Drawing.Point(797, 3);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(176, 48);
            this.CloseButton.TabIndex = 0;
            this.CloseButton.Text = "閉じる(&L)";
            this.c1ThemeController1.SetTheme(this.CloseButton, "(default)");
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // NameTextBox
            // 
            this.NameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NameTextBox.ForeColor = System.Drawing.Color.Black;
            this.NameTextBox.Location = new System.Drawing.Point(4, 4);
            this.NameTextBox.Name = "NameTextBox";
            this.NameTextBox.ReadOnly = true;
            this.NameTextBox.Size = new System.Drawing.Size(976, 37);
            this.NameTextBox.TabIndex = 1;
            this.NameTextBox.TabStop = false;
            this.c1ThemeController1.SetTheme(this.NameTextBox, "(default)");
            // 
            // CodeGrid
            // 
            this.CodeGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.CodeGrid.AllowEditing = false;
            this.CodeGrid.AutoClipboard = true;
            this.CodeGrid.BackColor = System.Drawing.Color.White;
            this.CodeGrid.ColumnInfo = "3,1,0,0,0,-1,Columns:0{AllowSorting:False;}\t1{AllowSorting:False;Name:\"File1\";Caption:\"ファイル1\";}\t2{AllowSorting:False;Name:\"File2\";Caption:\"ファイル2\";}\t";
            this.CodeGrid.ForeColor = System.Drawing.Color.Black;
            this.CodeGrid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Always;
            this.CodeGrid.Location = new System.Drawing.Point(4, 58);
            this.CodeGrid.Name = "CodeGrid";
            this.CodeGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.CellRange;
            this.CodeGrid.Size = new System.Drawing.Size(976, 452);
            this.CodeGrid.StyleInfo = resources.GetString("CodeGrid.StyleInfo");
            this.CodeGrid.TabIndex = 2;
            this.c1ThemeController1.SetTheme(this.CodeGrid, "Crg_CodeGrid");
            this.CodeGrid.UseCompatibleTextRendering = true;
            // 
            // MainSizer
            // 
            this.MainSizer.Controls.Add(this.CodeGrid);
            this.MainSizer.Controls.Add(this.NameTextBox);
            this.MainSizer.Controls.Add(this.FooterLayoutPanel);
            this.MainSizer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSizer.GridDefinition = "8.36120401337793:False:True;75.5852842809364:False:False;13.3779264214047:False:True;\t99.1869918699187:False:False;";
            this.MainSizer.Location = new System.Drawing.Point(8, 8);
            this.MainSizer.Name = "MainSizer";
            this.MainSizer.Size = new System.Drawing.Size(984, 598);
            this.MainSizer.TabIndex = 0;
            this.MainSizer.Text = "c1Sizer1";
            // 
            // CompareCodeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(1000, 614);
            this.Controls.Add(this.MainSizer);
            this.Font = new System.Drawing.Font("メイリオ", 10F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MinimumSize = new System.Drawing.Size(776, 392);
            this.Name = "CompareCodeForm";
            this.Padding = new System.Windows.Forms.Padding(8, 8, 8, 8);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VBA比較結果 - CA! Accessファイル比較ツール";
            this.c1ThemeController1.SetTheme(this, "(default)");
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CompareCodeForm_FormClosing);
            this.Load += new System.EventHandler(this.CompareCodeForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.c1ThemeController1)).EndInit();
            this.FooterLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CodeGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainSizer)).EndInit();
            this.MainSizer.ResumeLayout(false);
            this.MainSizer.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private C1.Win.C1Themes.C1ThemeController c1ThemeController1;
        private C1.Win.C1Sizer.C1Sizer MainSizer;
        private System.Windows.Forms.FlowLayoutPanel FooterLayoutPanel;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.TextBox NameTextBox;
        private C1.Win.C1FlexGrid.C1FlexGrid CodeGrid;
    }
}
