namespace CompareTool
{
    partial class ErrorDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorDialog));
            this.c1ThemeController1 = new C1.Win.C1Themes.C1ThemeController();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ErrorMessageTextBox = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.FinishButton = new System.Windows.Forms.Button();
            this.MainSizer = new C1.Win.C1Sizer.C1Sizer();
            ((System.ComponentModel.ISupportInitialize)(this.c1ThemeController1)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSizer)).BeginInit();
            this.MainSizer.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(6, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(433, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "申し訳ございません。エラーが発生しました。";
            this.c1ThemeController1.SetTheme(this.label1, "(default)");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(6, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 30);
            this.label2.TabIndex = 1;
            this.label2.Text = "エラー内容";
            this.c1ThemeController1.SetTheme(this.label2, "(default)");
            // 
            // ErrorMessageTextBox
            // 
            this.ErrorMessageTextBox.ForeColor = System.Drawing.Color.Black;
            this.ErrorMessageTextBox.Location = new System.Drawing.Point(145, 48);
            this.ErrorMessageTextBox.Multiline = true;
            this.ErrorMessageTextBox.Name = "ErrorMessageTextBox";
            this.ErrorMessageTextBox.ReadOnly = true;
            this.ErrorMessageTextBox.Size = new System.Drawing.Size(605, 372);
            this.ErrorMessageTextBox.TabIndex = 2;
            this.ErrorMessageTextBox.TabStop = false;
            this.c1ThemeController1.SetTheme(this.ErrorMessageTextBox, "(default)");
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.flowLayoutPanel1.Controls.Add(this.FinishButton);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Font = new System.Drawing.Font("メイリオ", 10F);
            this.flowLayoutPanel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.flowLayoutPanel1.Location = new System.Drawing.Point(145, 470);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(605, 46);
            this.flowLayoutPanel1.TabIndex = 3;
            this.c1ThemeController1.SetTheme(this.flowLayoutPanel1, "(default)");
            // 
            // FinishButton
            // 
            this.FinishButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FinishButton.BackColor = System.Drawing.Color.Transparent;
            this.FinishButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.FinishButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.FinishButton.Location = new System.Drawing.Point(524, 3);
            this.FinishButton.Name = "FinishButton";
            this.FinishButton.Size = new System.Drawing.Size(78, 43);
            this.FinishButton.TabIndex = 0;
            this.FinishButton.Text = "終了";
            this.c1ThemeController1.SetTheme(this.FinishButton, "(default)");
            this.FinishButton.UseVisualStyleBackColor = true;
            this.FinishButton.Click += new System.EventHandler(this.FinishButton_Click);
            // 
            // MainSizer
            // 
            this.MainSizer.Controls.Add(this.flowLayoutPanel1);
            this.MainSizer.Controls.Add(this.ErrorMessageTextBox);
            this.MainSizer.Controls.Add(this.label2);
            this.MainSizer.Controls.Add(this.label1);
            this.MainSizer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSizer.GridDefinition = "7.27969348659004:False:True;71.2643678160919:False:False;8.04597701149425:False:True;8.81226053639847:False:True;\t17.8571428571429:False:True;80.026455026455:False:False;";
            this.MainSizer.Location = new System.Drawing.Point(9, 9);
            this.MainSizer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MainSizer.Name = "MainSizer";
            this.MainSizer.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.MainSizer.Size = new System.Drawing.Size(756, 522);
            this.MainSizer.TabIndex = 0;
            this.MainSizer.Text = "c1Sizer1";
            // 
            // ErrorDialog
            // 
            this.AcceptButton = this.FinishButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(774, 540);
            this.Controls.Add(this.MainSizer);
            this.Font = new System.Drawing.Font("メイリオ", 10F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.Name = "ErrorDialog";
            this.Padding = new System.Windows.Forms.Padding(9, 9, 9, 9);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CA! Accessファイル比較ツール";
            this.c1ThemeController1.SetTheme(this, "(default)");
            this.Load += new System.EventHandler(this.ErrorDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.c1ThemeController1)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSizer)).EndInit();
            this.MainSizer.ResumeLayout(false);
            this.MainSizer.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private C1.Win.C1Themes.C1ThemeController c1ThemeController1;
        private C1.Win.C1Sizer.C1Sizer MainSizer;
        private System.Windows.Forms.TextBox ErrorMessageTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button FinishButton;
    }
}
