/*
 * Edits six compare-target flags of a TargetPreset through check boxes. Init must run before the
 * form loads, because Load reads Preset to fill the six leaf boxes. The group boxes (Form, Report,
 * Module, VBA, All) push their state to their leaves when clicked. RefreshForm then re-derives
 * every group box as the AND of its leaves. Only Apply writes the leaves back into the preset and
 * closes with OK, and closing in the normal window state stores the form size in settings.
 */
using System;
using System.Windows.Forms;
using CompareTool.Target;
using CompareTool.Classes;

namespace CompareTool
{
    /// <summary>
    /// 比較対象のプリセットを選択するフォーム
    /// </summary>
    public partial class SelectCompareTargetForm : Form
    {
        /// <summary>
        /// 選択された比較対象プリセット
        /// </summary>
        public TargetPreset Preset { get; private set; } = null!;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectCompareTargetForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is shown, since Preset starts as null and Load
        /// dereferences it.
        /// </summary>
        public void Init(TargetPreset preset)
        {
            this.Preset = preset;
        }

        /// <summary>
        /// フォームの状態を更新
        /// </summary>
        private void RefreshForm()
        {
            // フォーム
            FormCheckBox.Checked = FormDesignCheckBox.Checked && FormVBACheckBox.Checked;
            // レポート
            ReportCheckBox.Checked = ReportDesignCheckBox.Checked && ReportVBACheckBox.Checked;
            // モジュール
            ModuleCheckBox.Checked = StandardModuleCheckBox.Checked && ClassModuleCheckBox.Checked;
            // VBA
            AllVBACheckBox.Checked = FormVBACheckBox.Checked && ReportVBACheckBox.Checked && StandardModuleCheckBox.Checked && ClassModuleCheckBox.Checked;
            // すべて
            AllCheckBox.Checked = FormDesignCheckBox.Checked && FormVBACheckBox.Checked && ReportDesignCheckBox.Checked && ReportVBACheckBox.Checked && StandardModuleCheckBox.Checked && ClassModuleCheckBox.Checked;
        }

        // コントロールのクリックイベントハンドラー
        private void TargetPresetSizer_Click(object sender, EventArgs e)
        {
        }
        private void SelectCompareTargetForm_Load(object sender, EventArgs e)
        {
            // フォームサイズを復元
            this.LoadWindowSize(Properties.Settings.Default.TargetFormSize, true);

            // プリセットの状態を反映
            FormDesignCheckBox.Checked = Preset.FormDesign;
            FormVBACheckBox.Checked = Preset.FormVBA;
            ReportDesignCheckBox.Checked = Preset.ReportDesign;
            ReportVBACheckBox.Checked = Preset.ReportVBA;
            StandardModuleCheckBox.Checked = Preset.StandardModule;
            ClassModuleCheckBox.Checked = Preset.ClassModule;

            // Group boxes are never loaded from the preset; they are derived here. For example,
            // FormDesign true and FormVBA false leave Form, VBA and All unchecked.
            RefreshForm();
        }
        private void CheckBox_Click(object sender, EventArgs e)
        {
            // Leaf boxes change only themselves, so just the group boxes need recomputing.
            RefreshForm();
        }
        private void AllCheckBox_Click(object sender, EventArgs e)
        {
            bool check = (sender as C1.Win.C1Input.C1CheckBox)!.Checked;

            // Chained assignment gives all six leaves the clicked box's state.
            FormDesignCheckBox.Checked =
            FormVBACheckBox.Checked =
            ReportDesignCheckBox.Checked =
            ReportVBACheckBox.Checked =
            StandardModuleCheckBox.Checked =
            ClassModuleCheckBox.Checked = check;

            // Recomputing after the leaves are set makes Form, Report, Module and VBA follow All.
            RefreshForm();
        }
        private void FormCheckBox_Click(object sender, EventArgs e)
        {
            bool check = (sender as C1.Win.C1Input.C1CheckBox)!.Checked;

            FormDesignCheckBox.Checked =
            FormVBACheckBox.Checked = check;

            // Other groups may change too: checking Form completes All only if Report and Module
            // are already complete.
            RefreshForm();
        }
        private void ReportCheckBox_Click(object sender, EventArgs e)
        {
            bool check = (sender as C1.Win.C1Input.C1CheckBox)!.Checked;

            ReportDesignCheckBox.Checked =
            ReportVBACheckBox.Checked = check;

            RefreshForm();
        }
        private void ModuleCheckBox_Click(object sender, EventArgs e)
        {
            bool check = (sender as C1.Win.C1Input.C1CheckBox)!.Checked;

            StandardModuleCheckBox.Checked =
            ClassModuleCheckBox.Checked = check;

            // Module shares its leaves with VBA, so toggling it can also flip VBA and All.
            RefreshForm();
        }
        private void AllVBACheckBox_Click(object sender, EventArgs e)
        {
            bool check = (sender as C1.Win.C1Input.C1CheckBox)!.Checked;

            // Design leaves are untouched, so Form and Report stay checked only if their design
            // and VBA leaves are both set.
            FormVBACheckBox.Checked =
            ReportVBACheckBox.Checked =
            StandardModuleCheckBox.Checked =
            ClassModuleCheckBox.Checked =
            check;

            // Unchecking VBA clears one leaf in every group, so all five group boxes end up
            // unchecked.
            RefreshForm();
        }
        private void AddPresetButton_Click(object sender, EventArgs e)
        {
        }
        private void ApplyButton_Click(object sender, EventArgs e)
        {
            Preset.FormDesign = FormDesignCheckBox.Checked;
            Preset.FormVBA = FormVBACheckBox.Checked;
            Preset.ReportDesign = ReportDesignCheckBox.Checked;
            Preset.ReportVBA = ReportVBACheckBox.Checked;
            Preset.StandardModule = StandardModuleCheckBox.Checked;
            Preset.ClassModule = ClassModuleCheckBox.Checked;

            // Setting OK tells the caller the preset now holds the new flags; Cancel and the
            // window's close box skip these writes.
            DialogResult = DialogResult.OK;
            Close();
        }
        private void SelectCompareTargetForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Skipping maximized or minimized states keeps those sizes from replacing the one Load
            // restores.
            if (this.WindowState == FormWindowState.Normal)
            {
                Properties.Settings.Default.TargetFormSize = this.GetSizeByBaseDpi();
                Properties.Settings.Default.Save();
            }
        }
    }
}
