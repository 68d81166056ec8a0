namespace CompareTool
{
	partial class LicenseForm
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
			this.LicenseTypeLabel = new System.Windows.Forms.Label();
			this.LicenseTypeTextBox = new System.Windows.Forms.TextBox();
			this.StatusLabel = new System.Windows.Forms.Label();
			this.StatusTextBox = new System.Windows.Forms.TextBox();
			this.PeriodLabel = new System.Windows.Forms.Label();
			this.PeriodTextBox = new System.Windows.Forms.TextBox();
			this.RegisteredKeyLabel = new System.Windows.Forms.Label();
			this.RegisteredKeyTextBox = new System.Windows.Forms.TextBox();
			this.KeyLabel = new System.Windows.Forms.Label();
			this.KeyTextBox = new System.Windows.Forms.TextBox();
			this.CloseButton = new System.Windows.Forms.Button();
			this.RemoveButton = new System.Windows.Forms.Button();
			this.RegisterButton = new System.Windows.Forms.Button();
			this.ButtonPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.MainTable.SuspendLayout();
			this.ButtonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// MainTable
			// 
			this.MainTable.ColumnCount = 2;
			this.MainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
			this.MainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.MainTable.Controls.Add(this.LicenseTypeLabel, 0, 0);
			this.MainTable.Controls.Add(this.LicenseTypeTextBox, 1, 0);
			this.MainTable.Controls.Add(this.StatusLabel, 0, 1);
			this.MainTable.Controls.Add(this.StatusTextBox, 1, 1);
			this.MainTable.Controls.Add(this.PeriodLabel, 0, 2);
			this.MainTable.Controls.Add(this.PeriodTextBox, 1, 2);
			this.MainTable.Controls.Add(this.RegisteredKeyLabel, 0, 3);
			this.MainTable.Controls.Add(this.RegisteredKeyTextBox, 1, 3);
			this.MainTable.Controls.Add(this.KeyLabel, 0, 4);
			this.MainTable.Controls.Add(this.KeyTextBox, 1, 4);
			this.MainTable.Controls.Add(this.ButtonPanel, 0, 5);
			this.MainTable.SetColumnSpan(this.ButtonPanel, 2);
			this.MainTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MainTable.Name = "MainTable";
			this.MainTable.RowCount = 6;
			this.MainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.MainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.MainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.MainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.MainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.MainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.MainTable.Size = new System.Drawing.Size(868, 345);
			this.MainTable.TabIndex = 0;
			// 
			// LicenseTypeLabel
			// 
			this.LicenseTypeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.LicenseTypeLabel.AutoSize = true;
			this.LicenseTypeLabel.Name = "LicenseTypeLabel";
			this.LicenseTypeLabel.Text = "種類:";
			// 
			// LicenseTypeTextBox
			// 
			this.LicenseTypeTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.LicenseTypeTextBox.Name = "LicenseTypeTextBox";
			this.LicenseTypeTextBox.ReadOnly = true;
			this.LicenseTypeTextBox.TabIndex = 0;
			// 
			// StatusLabel
			// 
			this.StatusLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.StatusLabel.AutoSize = true;
			this.StatusLabel.Name = "StatusLabel";
			this.StatusLabel.Text = "状態:";
			// 
			// StatusTextBox
			// 
			this.StatusTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.StatusTextBox.Name = "StatusTextBox";
			this.StatusTextBox.ReadOnly = true;
			this.StatusTextBox.TabIndex = 1;
			// 
			// PeriodLabel
			// 
			this.PeriodLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.PeriodLabel.AutoSize = true;
			this.PeriodLabel.Name = "PeriodLabel";
			this.PeriodLabel.Text = "期間:";
			// 
			// PeriodTextBox
			// 
			this.PeriodTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.PeriodTextBox.Name = "PeriodTextBox";
			this.PeriodTextBox.ReadOnly = true;
			this.PeriodTextBox.TabIndex = 2;
			// 
			// RegisteredKeyLabel
			// 
			this.RegisteredKeyLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.RegisteredKeyLabel.AutoSize = true;
			this.RegisteredKeyLabel.Name = "RegisteredKeyLabel";
			this.RegisteredKeyLabel.Text = "登録キー:";
			// 
			// RegisteredKeyTextBox
			// 
			this.RegisteredKeyTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.RegisteredKeyTextBox.Name = "RegisteredKeyTextBox";
			this.RegisteredKeyTextBox.ReadOnly = true;
			this.RegisteredKeyTextBox.TabIndex = 3;
			// 
			// KeyLabel
			// 
			this.KeyLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.KeyLabel.AutoSize = true;
			this.KeyLabel.Name = "KeyLabel";
			this.KeyLabel.Text = "ライセンスキー:";
			// 
			// KeyTextBox
			// 
			this.KeyTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.KeyTextBox.Name = "KeyTextBox";
			this.KeyTextBox.TabIndex = 4;
			// 
			// CloseButton
			// 
			this.CloseButton.AutoSize = true;
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Text = "閉じる";
			this.CloseButton.UseVisualStyleBackColor = true;
			this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// RemoveButton
			// 
			this.RemoveButton.AutoSize = true;
			this.RemoveButton.Name = "RemoveButton";
			this.RemoveButton.Text = "削除";
			this.RemoveButton.UseVisualStyleBackColor = true;
			this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
			// 
			// RegisterButton
			// 
			this.RegisterButton.AutoSize = true;
			this.RegisterButton.Name = "RegisterButton";
			this.RegisterButton.Text = "登録";
			this.RegisterButton.UseVisualStyleBackColor = true;
			this.RegisterButton.Click += new System.EventHandler(this.RegisterButton_Click);
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.Add(this.CloseButton);
			this.ButtonPanel.Controls.Add(this.RemoveButton);
			this.ButtonPanel.Controls.Add(this.RegisterButton);
			this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Size = new System.Drawing.Size(700, 60);
			this.ButtonPanel.TabIndex = 5;
			// 
			// LicenseForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(884, 361);
			this.Controls.Add(this.MainTable);
			this.Font = new System.Drawing.Font("メイリオ", 10F);
			this.MinimumSize = new System.Drawing.Size(900, 400);
			this.Name = "LicenseForm";
			this.Padding = new System.Windows.Forms.Padding(8);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ライセンス - CA! Accessファイル比較ツール";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LicenseForm_FormClosing);
			this.Load += new System.EventHandler(this.LicenseForm_Load);
			this.MainTable.ResumeLayout(false);
			this.MainTable.PerformLayout();
			this.ButtonPanel.ResumeLayout(false);
			this.ButtonPanel.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel MainTable;
		private System.Windows.Forms.Label LicenseTypeLabel;
		private System.Windows.Forms.TextBox LicenseTypeTextBox;
		private System.Windows.Forms.Label StatusLabel;
		private System.Windows.Forms.TextBox StatusTextBox;
		private System.Windows.Forms.Label PeriodLabel;
		private System.Windows.Forms.TextBox PeriodTextBox;
		private System.Windows.Forms.Label RegisteredKeyLabel;
		private System.Windows.Forms.TextBox RegisteredKeyTextBox;
		private System.Windows.Forms.Label KeyLabel;
		private System.Windows.Forms.TextBox KeyTextBox;
		private System.Windows.Forms.Button CloseButton;
		private System.Windows.Forms.Button RemoveButton;
		private System.Windows.Forms.Button RegisterButton;
		private System.Windows.Forms.FlowLayoutPanel ButtonPanel;
	}
}
