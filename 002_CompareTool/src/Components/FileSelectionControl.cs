/*
 * Pairs a text box with a "..." button in a split container whose right panel keeps a fixed width.
 * The button opens a dialog filtered to Access database files, starting from the current text, and
 * writes the chosen path back. FileName reads and writes the text box directly, so typed text and
 * a dialog choice are the same value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CompareTool.Components
{
    public class FileSelectionControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private C1.Win.C1Input.C1TextBox c1TextBox1;
        private C1.Win.C1Input.C1Button c1Button1;
        private System.Windows.Forms.SplitContainer splitContainer1;

        public FileSelectionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 選択されたファイル名
        /// </summary>
        public string FileName
        {
            get { return this.c1TextBox1.Text; }
            set { this.c1TextBox1.Text = value; }
        }

        private void c1Button1_Click(object sender, EventArgs e)
        {
            using (var fileDialog = new OpenFileDialog()
            {
                CheckFileExists = true,
                FileName = this.FileName,
                Filter = "Accessファイル(*.accdb;*.mdb)|*.accdb;*.mdb",
            })
            {
                // CheckFileExists makes the dialog refuse names that do not exist, and Cancel
                // leaves the text unchanged.
                if (fileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.FileName = fileDialog.FileName;
                }
            }
        }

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
            this.c1TextBox1 = new C1.Win.C1Input.C1TextBox();
            this.c1Button1 = new C1.Win.C1Input.C1Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.c1TextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Button1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // c1TextBox1
            // 
            this.c1TextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1TextBox1.Location = new System.Drawing.Point(0, 0);
            this.c1TextBox1.Multiline = true;
            this.c1TextBox1.Name = "c1TextBox1";
            this.c1TextBox1.Size = new System.Drawing.Size(143, 64);
            this.c1TextBox1.TabIndex = 0;
            this.c1TextBox1.Tag = null;
            // 
            // c1Button1
            // 
            this.c1Button1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1Button1.Location = new System.Drawing.Point(0, 0);
            this.c1Button1.Name = "c1Button1";
            this.c1Button1.Size = new System.Drawing.Size(60, 64);
            this.c1Button1.TabIndex = 1;
            this.c1Button1.Text = "...";
            this.c1Button1.UseVisualStyleBackColor = true;
            this.c1Button1.UseVisualStyleForeColor = true;
            this.c1Button1.Click += new System.EventHandler(this.c1Button1_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.c1TextBox1);
            this.splitContainer1.Panel1MinSize = 100;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.c1Button1);
            this.splitContainer1.Panel2MinSize = 40;
            this.splitContainer1.Size = new System.Drawing.Size(207, 64);
            this.splitContainer1.SplitterDistance = 143;
            this.splitContainer1.TabIndex = 3;
            // 
            // FileSelectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.splitContainer1);
            this.DoubleBuffered = true;
            this.Name = "FileSelectionControl";
            this.Size = new System.Drawing.Size(207, 64);
            ((System.ComponentModel.ISupportInitialize)(this.c1TextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Button1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
