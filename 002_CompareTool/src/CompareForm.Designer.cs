namespace CompareTool
{
	partial class CompareForm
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
			this.MainTable = new System.Windows.Forms.TableLayoutPanel();
			this.File1Label = new System.Windows.Forms.Label();
			this.File1Selection = new CompareTool.Components.FileSelectionControl();
			this.File2Label = new System.Windows.Forms.Label();
			this.File2Selection = new CompareTool.Components.FileSelectionControl();
			this.TargetLabel = new System.Windows.Forms.Label();
			this.TargetPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.TargetPresetComboBox = new System.Windows.Forms.ComboBox();
			this.SelectTargetButton = new System.Windows.Forms.Button();
			this.File1StatusLabel = new System.Windows.Forms.Label();
			this.File1ProgressBar = new CompareTool.Components.ExProgressbar();
			this.File2StatusLabel = new System.Windows.Forms.Label();
			this.File2ProgressBar = new CompareTool.Components.ExProgressbar();
			this.ButtonPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.CloseButton = new System.Windows.Forms.Button();
			this.HelpOpenButton = new System.Windows.Forms.Button();
			this.LicenseButton = new System.Windows.Forms.Button();
			this.SettingButton = new System.Windows.Forms.Button();
			this.CancelCompareButton = new System.Windows.Forms.Button();
			this.CompareButton = new System.Windows.Forms.Button();
			this.MainTable.SuspendLayout();
			this.TargetPanel.SuspendLayout();
			this.ButtonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// MainTable
			// 
			this.MainTable.ColumnCount = 2;
			this.MainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.MainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.MainTable.Controls.Add(this.File1Label, 0, 0);
			this.MainTable.Controls.Add(this.File1Selection, 1, 0);
			this.MainTable.Controls.Add(this.File2Label, 0, 1);
			this.MainTable.Controls.Add(this.File2Selection, 1, 1);
			this.MainTable.Controls.Add(this.TargetLabel, 0, 2);
			this.MainTable.Controls.Add(this.TargetPanel, 1, 2);
			this.MainTable.Controls.Add(this.File1StatusLabel, 0, 3);
			this.MainTable.Controls.Add(this.File1ProgressBar, 0, 4);
			this.MainTable.Controls.Add(this.File2StatusLabel, 0, 5);
			this.MainTable.Controls.Add(this.File2ProgressBar, 0, 6);
			this.MainTable.Controls.Add(this.ButtonPanel, 0, 7);
			this.MainTable.SetColumnSpan(this.File1StatusLabel, 2);
			this.MainTable.SetColumnSpan(this.File1ProgressBar, 2);
			this.MainTable.SetColumnSpan(this.File2StatusLabel, 2);
			this.MainTable.SetColumnSpan(this.File2ProgressBar, 2);
			this.MainTable.SetColumnSpan(this.ButtonPanel, 2);
			this.MainTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MainTable.Location = new System.Drawing.Point(8, 8);
			this.MainTable.Name = "MainTable";
			this.MainTable.RowCount = 8;
			this.MainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.MainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.MainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.MainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
			this.MainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.MainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
			this.MainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.MainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.MainTable.Size = new System.Drawing.Size(868, 445);
			this.MainTable.TabIndex = 0;
			// 
			// File1Label
			// 
			this.File1Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.File1Label.AutoSize = true;
			this.File1Label.Name = "File1Label";
			this.File1Label.Text = "ファイル1:";
			// 
			// File1Selection
			// 
			this.File1Selection.Dock = System.Windows.Forms.DockStyle.Fill;
			this.File1Selection.Name = "File1Selection";
			this.File1Selection.TabIndex = 0;
			// 
			// File2Label
			// 
			this.File2Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.File2Label.AutoSize = true;
			this.File2Label.Name = "File2Label";
			this.File2Label.Text = "ファイル2:";
			// 
			// File2Selection
			// 
			this.File2Selection.Dock = System.Windows.Forms.DockStyle.Fill;
			this.File2Selection.Name = "File2Selection";
			this.File2Selection.TabIndex = 1;
			// 
			// TargetLabel
			// 
			this.TargetLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.TargetLabel.AutoSize = true;
			this.TargetLabel.Name = "TargetLabel";
			this.TargetLabel.Text = "比較対象:";
			// 
			// TargetPanel
			// 
			this.TargetPanel.Controls.Add(this.TargetPresetComboBox);
			this.TargetPanel.Controls.Add(this.SelectTargetButton);
			this.TargetPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TargetPanel.Name = "TargetPanel";
			this.TargetPanel.TabIndex = 2;
			// 
			// TargetPresetComboBox
			// 
			this.TargetPresetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TargetPresetComboBox.Name = "TargetPresetComboBox";
			this.TargetPresetComboBox.Size = new System.Drawing.Size(300, 38);
			this.TargetPresetComboBox.TabIndex = 0;
			// 
			// SelectTargetButton
			// 
			this.SelectTargetButton.AutoSize = true;
			this.SelectTargetButton.Name = "SelectTargetButton";
			this.SelectTargetButton.TabIndex = 1;
			this.SelectTargetButton.Text = "詳細設定...";
			this.SelectTargetButton.UseVisualStyleBackColor = true;
			this.SelectTargetButton.Click += new System.EventHandler(this.SelectTargetButton_Click);
			// 
			// File1StatusLabel
			// 
			this.File1StatusLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.File1StatusLabel.AutoSize = true;
			this.File1StatusLabel.Name = "File1StatusLabel";
			// 
			// File1ProgressBar
			// 
			this.File1ProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.File1ProgressBar.Name = "File1ProgressBar";
			this.File1ProgressBar.Value = 0;
			// 
			// File2StatusLabel
			// 
			this.File2StatusLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.File2StatusLabel.AutoSize = true;
			this.File2StatusLabel.Name = "File2StatusLabel";
			// 
			// File2ProgressBar
			// 
			this.File2ProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.File2ProgressBar.Name = "File2ProgressBar";
			this.File2ProgressBar.Value = 0;
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.Add(this.CloseButton);
			this.ButtonPanel.Controls.Add(this.HelpOpenButton);
			this.ButtonPanel.Controls.Add(this.LicenseButton);
			this.ButtonPanel.Controls.Add(this.SettingButton);
			this.ButtonPanel.Controls.Add(this.CancelCompareButton);
			this.ButtonPanel.Controls.Add(this.CompareButton);
			this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Size = new System.Drawing.Size(862, 60);
			this.ButtonPanel.TabIndex = 3;
			// 
			// CloseButton
			// 
			this.CloseButton.AutoSize = true;
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Text = "終了";
			this.CloseButton.UseVisualStyleBackColor = true;
			this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// HelpOpenButton
			// 
			this.HelpOpenButton.AutoSize = true;
			this.HelpOpenButton.Name = "HelpOpenButton";
			this.HelpOpenButton.Text = "ヘルプ";
			this.HelpOpenButton.UseVisualStyleBackColor = true;
			this.HelpOpenButton.Click += new System.EventHandler(this.HelpOpenButton_Click);
			// 
			// LicenseButton
			// 
			this.LicenseButton.AutoSize = true;
			this.LicenseButton.Name = "LicenseButton";
			this.LicenseButton.Text = "ライセンス";
			this.LicenseButton.UseVisualStyleBackColor = true;
			this.LicenseButton.Click += new System.EventHandler(this.LicenseButton_Click);
			// 
			// SettingButton
			// 
			this.SettingButton.AutoSize = true;
			this.SettingButton.Name = "SettingButton";
			this.SettingButton.Text = "設定";
			this.SettingButton.UseVisualStyleBackColor = true;
			this.SettingButton.Click += new System.EventHandler(this.SettingButton_Click);
			// 
			// CancelCompareButton
			// 
			this.CancelCompareButton.AutoSize = true;
			this.CancelCompareButton.Enabled = false;
			this.CancelCompareButton.Name = "CancelCompareButton";
			this.CancelCompareButton.Text = "キャンセル";
			this.CancelCompareButton.UseVisualStyleBackColor = true;
			this.CancelCompareButton.Click += new System.EventHandler(this.CancelCompareButton_Click);
			// 
			// CompareButton
			// 
			this.CompareButton.AutoSize = true;
			this.CompareButton.Name = "CompareButton";
			this.CompareButton.Text = "比較";
			this.CompareButton.UseVisualStyleBackColor = true;
			this.CompareButton.Click += new System.EventHandler(this.CompareButton_Click);
			// 
			// CompareForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(884, 461);
			this.Controls.Add(this.MainTable);
			this.Font = new System.Drawing.Font("メイリオ", 10F);
			this.MinimumSize = new System.Drawing.Size(900, 500);
			this.Name = "CompareForm";
			this.Padding = new System.Windows.Forms.Padding(8);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CA! Accessファイル比較ツール";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CompareForm_FormClosing);
			this.Load += new System.EventHandler(this.CompareForm_Load);
			this.MainTable.ResumeLayout(false);
			this.MainTable.PerformLayout();
			this.TargetPanel.ResumeLayout(false);
			this.TargetPanel.PerformLayout();
			this.ButtonPanel.ResumeLayout(false);
			this.ButtonPanel.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel MainTable;
		private System.Windows.Forms.Label File1Label;
		private CompareTool.Components.FileSelectionControl File1Selection;
		private System.Windows.Forms.Label File2Label;
		private CompareTool.Components.FileSelectionControl File2Selection;
		private System.Windows.Forms.Label TargetLabel;
		private System.Windows.Forms.FlowLayoutPanel TargetPanel;
		private System.Windows.Forms.ComboBox TargetPresetComboBox;
		private System.Windows.Forms.Button SelectTargetButton;
		private System.Windows.Forms.Label File1StatusLabel;
		private CompareTool.Components.ExProgressbar File1ProgressBar;
		private System.Windows.Forms.Label File2StatusLabel;
		private CompareTool.Components.ExProgressbar File2ProgressBar;
		private System.Windows.Forms.FlowLayoutPanel ButtonPanel;
		private System.Windows.Forms.Button CloseButton;
		private System.Windows.Forms.Button HelpOpenButton;
		private System.Windows.Forms.Button LicenseButton;
		private System.Windows.Forms.Button SettingButton;
		private System.Windows.Forms.Button CancelCompareButton;
		private System.Windows.Forms.Button CompareButton;
	}
}
