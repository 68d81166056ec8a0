namespace CompareTool
{
    partial class SelectCompareTargetForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectCompareTargetForm));
            this.TargetPresetSizer = new C1.Win.C1Sizer.C1Sizer();
            this.TargetButtonsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ApplyButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.AllVBACheckBox = new C1.Win.C1Input.C1CheckBox();
            this.AllCheckBox = new C1.Win.C1Input.C1CheckBox();
            this.ReportDesignCheckBox = new C1.Win.C1Input.C1CheckBox();
            this.ClassModuleCheckBox = new C1.Win.C1Input.C1CheckBox();
            this.FormDesignCheckBox = new C1.Win.C1Input.C1CheckBox();
            this.ModuleCheckBox = new C1.Win.C1Input.C1CheckBox();
            this.StandardModuleCheckBox = new C1.Win.C1Input.C1CheckBox();
            this.ReportVBACheckBox = new C1.Win.C1Input.C1CheckBox();
            this.ReportCheckBox = new C1.Win.C1Input.C1CheckBox();
            this.FormVBACheckBox = new C1.Win.C1Input.C1CheckBox();
            this.FormCheckBox = new C1.Win.C1Input.C1CheckBox();
            this.ThemeController = new C1.Win.C1Themes.C1ThemeController();
            ((System.ComponentModel.ISupportInitialize)(this.TargetPresetSizer)).BeginInit();
            this.TargetPresetSizer.SuspendLayout();
            this.TargetButtonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AllVBACheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AllCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportDesignCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClassModuleCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormDesignCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModuleCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StandardModuleCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportVBACheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormVBACheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThemeController)).BeginInit();
            this.SuspendLayout();
            // 
            // TargetPresetSizer
            // 
            this.TargetPresetSizer.Border.Thickness = new System.Windows.Forms.Padding(1);
            this.TargetPresetSizer.Controls.Add(this.TargetButtonsPanel);
            this.TargetPresetSizer.Controls.Add(this.AllVBACheckBox);
            this.TargetPresetSizer.Controls.Add(this.AllCheckBox);
            this.TargetPresetSizer.Controls.Add(this.ReportDesignCheckBox);
            this.TargetPresetSizer.Controls.Add(this.ClassModuleCheckBox);
            this.TargetPresetSizer.Controls.Add(this.FormDesignCheckBox);
            this.TargetPresetSizer.Controls.Add(this.ModuleCheckBox);
            this.TargetPresetSizer.Controls.Add(this.StandardModuleCheckBox);
            this.TargetPresetSizer.Controls.Add(this.ReportVBACheckBox);
            this.TargetPresetSizer.Controls.Add(this.ReportCheckBox);
            this.TargetPresetSizer.Controls.Add(this.FormVBACheckBox);
            this.TargetPresetSizer.Controls.Add(this.FormCheckBox);
            this.TargetPresetSizer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TargetPresetSizer.GridDefinition = resources.GetString("TargetPresetSizer.GridDefinition");
            this.TargetPresetSizer.Location = new System.Drawing.Point(0, 0);
            this.TargetPresetSizer.Margin = new System.Windows.Forms.Padding(4);
            this.TargetPresetSizer.Name = "TargetPresetSizer";
            this.TargetPresetSizer.Padding = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.TargetPresetSizer.Size = new System.Drawing.Size(678, 392);
            this.TargetPresetSizer.TabIndex = 1;
            this.TargetPresetSizer.Text = "c1Sizer1";
            this.TargetPresetSizer.Click += new System.EventHandler(this.TargetPresetSizer_Click);
            // 
            // TargetButtonsPanel
            // 
            this.TargetButtonsPanel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.TargetButtonsPanel.ColumnCount = 2;
            this.TargetButtonsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.85057F));
            this.TargetButtonsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.14943F));
            this.TargetButtonsPanel.Controls.Add(this.ApplyButton, 1, 0);
            this.TargetButtonsPanel.Controls.Add(this.CancelButton, 0, 0);
            this.TargetButtonsPanel.Font = new System.Drawing.Font("メイリオ", 10F);
            this.TargetButtonsPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.TargetButtonsPanel.Location = new System.Drawing.Point(5, 257);
            this.TargetButtonsPanel.Name = "TargetButtonsPanel";
            this.TargetButtonsPanel.RowCount = 1;
            this.TargetButtonsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TargetButtonsPanel.Size = new System.Drawing.Size(668, 126);
            this.TargetButtonsPanel.TabIndex = 2;
            this.ThemeController.SetTheme(this.TargetButtonsPanel, "(default)");
            // 
            // ApplyButton
            // 
            this.ApplyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ApplyButton.BackColor = System.Drawing.Color.Transparent;
            this.ApplyButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.ApplyButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.ApplyButton.Location = new System.Drawing.Point(525, 54);
            this.ApplyButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.ApplyButton.Name = "ApplyButton";
            this.ApplyButton.Size = new System.Drawing.Size(140, 60);
            this.ApplyButton.TabIndex = 1;
            this.ApplyButton.Text = "適用";
            this.ThemeController.SetTheme(this.ApplyButton, "(default)");
            this.ApplyButton.UseVisualStyleBackColor = true;
            this.ApplyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CancelButton.BackColor = System.Drawing.Color.Transparent;
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.CancelButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.CancelButton.Location = new System.Drawing.Point(3, 54);
            this.CancelButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(140, 60);
            this.CancelButton.TabIndex = 0;
            this.CancelButton.Text = "キャンセル";
            this.ThemeController.SetTheme(this.CancelButton, "(default)");
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // AllVBACheckBox
            // 
            this.AllVBACheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.AllVBACheckBox.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.AllVBACheckBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AllVBACheckBox.Font = new System.Drawing.Font("メイリオ", 10F);
            this.AllVBACheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.AllVBACheckBox.Location = new System.Drawing.Point(418, 9);
            this.AllVBACheckBox.Name = "AllVBACheckBox";
            this.AllVBACheckBox.Padding = new System.Windows.Forms.Padding(4, 1, 1, 1);
            this.AllVBACheckBox.Size = new System.Drawing.Size(239, 50);
            this.AllVBACheckBox.TabIndex = 4;
            this.AllVBACheckBox.Text = "VBA";
            this.AllVBACheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ThemeController.SetTheme(this.AllVBACheckBox, "(default)");
            this.AllVBACheckBox.UseVisualStyleBackColor = true;
            this.AllVBACheckBox.Value = null;
            this.AllVBACheckBox.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.AllVBACheckBox.Click += new System.EventHandler(this.AllVBACheckBox_Click);
            // 
            // AllCheckBox
            // 
            this.AllCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.AllCheckBox.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.AllCheckBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AllCheckBox.Font = new System.Drawing.Font("メイリオ", 10F);
            this.AllCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.AllCheckBox.Location = new System.Drawing.Point(5, 9);
            this.AllCheckBox.Name = "AllCheckBox";
            this.AllCheckBox.Padding = new System.Windows.Forms.Padding(4, 1, 1, 1);
            this.AllCheckBox.Size = new System.Drawing.Size(172, 50);
            this.AllCheckBox.TabIndex = 0;
            this.AllCheckBox.Text = "すべて";
            this.AllCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ThemeController.SetTheme(this.AllCheckBox, "(default)");
            this.AllCheckBox.UseVisualStyleBackColor = true;
            this.AllCheckBox.Value = false;
            this.AllCheckBox.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.AllCheckBox.Click += new System.EventHandler(this.AllCheckBox_Click);
            // 
            // ReportDesignCheckBox
            // 
            this.ReportDesignCheckBox.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ReportDesignCheckBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ReportDesignCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ReportDesignCheckBox.Font = new System.Drawing.Font("メイリオ", 10F);
            this.ReportDesignCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.ReportDesignCheckBox.Location = new System.Drawing.Point(181, 117);
            this.ReportDesignCheckBox.Name = "ReportDesignCheckBox";
            this.ReportDesignCheckBox.Padding = new System.Windows.Forms.Padding(4, 1, 1, 1);
            this.ReportDesignCheckBox.Size = new System.Drawing.Size(233, 50);
            this.ReportDesignCheckBox.TabIndex = 7;
            this.ReportDesignCheckBox.Text = "レポートデザイン";
            this.ThemeController.SetTheme(this.ReportDesignCheckBox, "(default)");
            this.ReportDesignCheckBox.UseVisualStyleBackColor = true;
            this.ReportDesignCheckBox.Value = null;
            this.ReportDesignCheckBox.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.ReportDesignCheckBox.Click += new System.EventHandler(this.CheckBox_Click);
            // 
            // ClassModuleCheckBox
            // 
            this.ClassModuleCheckBox.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClassModuleCheckBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ClassModuleCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ClassModuleCheckBox.Font = new System.Drawing.Font("メイリオ", 10F);
            this.ClassModuleCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.ClassModuleCheckBox.Location = new System.Drawing.Point(418, 171);
            this.ClassModuleCheckBox.Name = "ClassModuleCheckBox";
            this.ClassModuleCheckBox.Padding = new System.Windows.Forms.Padding(4, 1, 1, 1);
            this.ClassModuleCheckBox.Size = new System.Drawing.Size(239, 50);
            this.ClassModuleCheckBox.TabIndex = 10;
            this.ClassModuleCheckBox.Text = "クラスモジュール";
            this.ThemeController.SetTheme(this.ClassModuleCheckBox, "(default)");
            this.ClassModuleCheckBox.UseVisualStyleBackColor = true;
            this.ClassModuleCheckBox.Value = null;
            this.ClassModuleCheckBox.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.ClassModuleCheckBox.Click += new System.EventHandler(this.CheckBox_Click);
            // 
            // FormDesignCheckBox
            // 
            this.FormDesignCheckBox.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.FormDesignCheckBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FormDesignCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FormDesignCheckBox.Font = new System.Drawing.Font("メイリオ", 10F);
            this.FormDesignCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.FormDesignCheckBox.Location = new System.Drawing.Point(181, 63);
            this.FormDesignCheckBox.Name = "FormDesignCheckBox";
            this.FormDesignCheckBox.Padding = new System.Windows.Forms.Padding(4, 1, 1, 1);
            this.FormDesignCheckBox.Size = new System.Drawing.Size(233, 50);
            this.FormDesignCheckBox.TabIndex = 5;
            this.FormDesignCheckBox.Text = "フォームデザイン";
            this.ThemeController.SetTheme(this.FormDesignCheckBox, "(default)");
            this.FormDesignCheckBox.UseVisualStyleBackColor = true;
            this.FormDesignCheckBox.Value = null;
            this.FormDesignCheckBox.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.FormDesignCheckBox.Click += new System.EventHandler(this.CheckBox_Click);
            // 
            // ModuleCheckBox
            // 
            this.ModuleCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.ModuleCheckBox.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ModuleCheckBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ModuleCheckBox.Font = new System.Drawing.Font("メイリオ", 10F);
            this.ModuleCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.ModuleCheckBox.Location = new System.Drawing.Point(5, 171);
            this.ModuleCheckBox.Name = "ModuleCheckBox";
            this.ModuleCheckBox.Padding = new System.Windows.Forms.Padding(4, 1, 1, 1);
            this.ModuleCheckBox.Size = new System.Drawing.Size(172, 50);
            this.ModuleCheckBox.TabIndex = 3;
            this.ModuleCheckBox.Text = "モジュール";
            this.ModuleCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ThemeController.SetTheme(this.ModuleCheckBox, "(default)");
            this.ModuleCheckBox.UseVisualStyleBackColor = true;
            this.ModuleCheckBox.Value = null;
            this.ModuleCheckBox.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.ModuleCheckBox.Click += new System.EventHandler(this.ModuleCheckBox_Click);
            // 
            // StandardModuleCheckBox
            // 
            this.StandardModuleCheckBox.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.StandardModuleCheckBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.StandardModuleCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StandardModuleCheckBox.Font = new System.Drawing.Font("メイリオ", 10F);
            this.StandardModuleCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.StandardModuleCheckBox.Location = new System.Drawing.Point(181, 171);
            this.StandardModuleCheckBox.Name = "StandardModuleCheckBox";
            this.StandardModuleCheckBox.Padding = new System.Windows.Forms.Padding(4, 1, 1, 1);
            this.StandardModuleCheckBox.Size = new System.Drawing.Size(233, 50);
            this.StandardModuleCheckBox.TabIndex = 9;
            this.StandardModuleCheckBox.Text = "標準モジュール";
            this.ThemeController.SetTheme(this.StandardModuleCheckBox, "(default)");
            this.StandardModuleCheckBox.UseVisualStyleBackColor = true;
            this.StandardModuleCheckBox.Value = null;
            this.StandardModuleCheckBox.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.StandardModuleCheckBox.Click += new System.EventHandler(this.CheckBox_Click);
            // 
            // ReportVBACheckBox
            // 
            this.ReportVBACheckBox.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ReportVBACheckBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ReportVBACheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ReportVBACheckBox.Font = new System.Drawing.Font("メイリオ", 10F);
            this.ReportVBACheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.ReportVBACheckBox.Location = new System.Drawing.Point(418, 117);
            this.ReportVBACheckBox.Name = "ReportVBACheckBox";
            this.ReportVBACheckBox.Padding = new System.Windows.Forms.Padding(4, 1, 1, 1);
            this.ReportVBACheckBox.Size = new System.Drawing.Size(239, 50);
            this.ReportVBACheckBox.TabIndex = 8;
            this.ReportVBACheckBox.Text = "レポートVBA";
            this.ThemeController.SetTheme(this.ReportVBACheckBox, "(default)");
            this.ReportVBACheckBox.UseVisualStyleBackColor = true;
            this.ReportVBACheckBox.Value = null;
            this.ReportVBACheckBox.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.ReportVBACheckBox.Click += new System.EventHandler(this.CheckBox_Click);
            // 
            // ReportCheckBox
            // 
            this.ReportCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.ReportCheckBox.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ReportCheckBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ReportCheckBox.Font = new System.Drawing.Font("メイリオ", 10F);
            this.ReportCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.ReportCheckBox.Location = new System.Drawing.Point(5, 117);
            this.ReportCheckBox.Name = "ReportCheckBox";
            this.ReportCheckBox.Padding = new System.Windows.Forms.Padding(4, 1, 1, 1);
            this.ReportCheckBox.Size = new System.Drawing.Size(172, 50);
            this.ReportCheckBox.TabIndex = 2;
            this.ReportCheckBox.Text = "レポート";
            this.ReportCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ThemeController.SetTheme(this.ReportCheckBox, "(default)");
            this.ReportCheckBox.UseVisualStyleBackColor = true;
            this.ReportCheckBox.Value = null;
            this.ReportCheckBox.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.ReportCheckBox.Click += new System.EventHandler(this.ReportCheckBox_Click);
            // 
            // FormVBACheckBox
            // 
            this.FormVBACheckBox.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.FormVBACheckBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FormVBACheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FormVBACheckBox.Font = new System.Drawing.Font("メイリオ", 10F);
            this.FormVBACheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.FormVBACheckBox.Location = new System.Drawing.Point(418, 63);
            this.FormVBACheckBox.Name = "FormVBACheckBox";
            this.FormVBACheckBox.Padding = new System.Windows.Forms.Padding(4, 1, 1, 1);
            this.FormVBACheckBox.Size = new System.Drawing.Size(239, 50);
            this.FormVBACheckBox.TabIndex = 6;
            this.FormVBACheckBox.Text = "フォームVBA";
            this.ThemeController.SetTheme(this.FormVBACheckBox, "(default)");
            this.FormVBACheckBox.UseVisualStyleBackColor = true;
            this.FormVBACheckBox.Value = null;
            this.FormVBACheckBox.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.FormVBACheckBox.Click += new System.EventHandler(this.CheckBox_Click);
            // 
            // FormCheckBox
            // 
            this.FormCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.FormCheckBox.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.FormCheckBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.FormCheckBox.Font = new System.Drawing.Font("メイリオ", 10F);
            this.FormCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.FormCheckBox.Location = new System.Drawing.Point(5, 63);
            this.FormCheckBox.Name = "FormCheckBox";
            this.FormCheckBox.Padding = new System.Windows.Forms.Padding(4, 1, 1, 1);
            this.FormCheckBox.Size = new System.Drawing.Size(172, 50);
            this.FormCheckBox.TabIndex = 1;
            this.FormCheckBox.Text = "フォーム";
            this.FormCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ThemeController.SetTheme(this.FormCheckBox, "(default)");
            this.FormCheckBox.UseVisualStyleBackColor = true;
            this.FormCheckBox.Value = null;
            this.FormCheckBox.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.FormCheckBox.Click += new System.EventHandler(this.FormCheckBox_Click);
            // 
            // ThemeController
            // 
            this.ThemeController.Theme = "Crg1";
            // 
            // SelectCompareTargetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(678, 392);
            this.Controls.Add(this.TargetPresetSizer);
            this.Font = new System.Drawing.Font("メイリオ", 10F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(700, 448);
            this.Name = "SelectCompareTargetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "比較対象詳細設定";
            this.ThemeController.SetTheme(this, "(default)");
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectCompareTargetForm_FormClosing);
            this.Load += new System.EventHandler(this.SelectCompareTargetForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.TargetPresetSizer)).EndInit();
            this.TargetPresetSizer.ResumeLayout(false);
            this.TargetButtonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AllVBACheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AllCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportDesignCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClassModuleCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormDesignCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModuleCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StandardModuleCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportVBACheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormVBACheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThemeController)).EndInit();
            this.ResumeLayout(false);
        }

        private C1.Win.C1Sizer.C1Sizer TargetPresetSizer;
        private C1.Win.C1Input.C1CheckBox ReportDesignCheckBox;
        private C1.Win.C1Input.C1CheckBox ClassModuleCheckBox;
        private C1.Win.C1Input.C1CheckBox FormDesignCheckBox;
        private C1.Win.C1Input.C1CheckBox ModuleCheckBox;
        private C1.Win.C1Input.C1CheckBox StandardModuleCheckBox;
        private C1.Win.C1Input.C1CheckBox ReportVBACheckBox;
        private C1.Win.C1Input.C1CheckBox ReportCheckBox;
        private C1.Win.C1Input.C1CheckBox FormVBACheckBox;
        private C1.Win.C1Input.C1CheckBox FormCheckBox;
        private C1.Win.C1Themes.C1ThemeController ThemeController;
        private System.Windows.Forms.Button ApplyButton;
        private C1.Win.C1Input.C1CheckBox AllVBACheckBox;
        private C1.Win.C1Input.C1CheckBox AllCheckBox;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.TableLayoutPanel TargetButtonsPanel;
    }
}
