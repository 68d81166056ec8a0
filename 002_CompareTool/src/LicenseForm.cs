/*
 * Shows the current license and lets the user register or remove a key. Every action goes through
 * the License object, and RefreshForm then redraws all four read-only fields from its state.
 */
using System;
using System.Windows.Forms;
using CompareTool.Classes;

namespace CompareTool
{
	/// <summary>
	/// ライセンス画面
	/// </summary>
	public partial class LicenseForm : Form
	{
		/// <summary>
		/// ライセンス
		/// </summary>
		private readonly License license;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LicenseForm()
		{
			this.license = DiManager.GetRequiredService<License>();
			InitializeComponent();
		}

		#region イベント

		private void LicenseForm_Load(object sender, EventArgs e)
		{
			// ウィンドウサイズ取得
			this.LoadWindowSize(Properties.Settings.Default.LicenseFormSize, true);

			this.RefreshForm();
		}

		private void RegisterButton_Click(object sender, EventArgs e)
		{
			// The key is trimmed before checking. The text box is cleared only on success, so a
			// wrong key stays in place for correction.
			if (this.license.Register(this.KeyTextBox.Text.Trim()))
			{
				this.KeyTextBox.Text = "";
				Message.ShowInfoMessage("ライセンスを登録しました。", "情報");
			}
			else
			{
				Message.ShowErrorMessage("ライセンスキーが正しくありません。", "エラー");
			}
			this.RefreshForm();
		}

		private void RemoveButton_Click(object sender, EventArgs e)
		{
			this.license.Remove();
			this.RefreshForm();
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void LicenseForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// 通常の場合はウィンドウサイズを保存
			if (this.WindowState == FormWindowState.Normal)
			{
				Properties.Settings.Default.LicenseFormSize = this.GetSizeByBaseDpi();
				Properties.Settings.Default.Save();
			}
		}

		#endregion イベント

		/// <summary>
		/// ライセンスの状態を表示する
		/// </summary>
		private void RefreshForm()
		{
			// Every status but InValid counts here, so an expired or not-yet-started license still
			// shows its type, period and key.
			var isValid = this.license.Status != License.StatusEnum.InValid;
			this.LicenseTypeTextBox.Text = isValid ? this.license.LicenseTypeName : "フリー";
			this.StatusTextBox.Text = this.license.Status switch
			{
				License.StatusEnum.Valid => "有効",
				License.StatusEnum.Expired => "期限切れ",
				License.StatusEnum.BeforeBegin => "開始前",
				_ => "無効",
			};
			// Both dates use the yyyy/MM/dd format, joined by a dash.
			this.PeriodTextBox.Text = isValid ? $"{this.license.BeginDate:yyyy/MM/dd} - {this.license.ExpriredDate:yyyy/MM/dd}" : "";
			this.RegisteredKeyTextBox.Text = isValid ? this.license.Key : "";
		}
	}
}
