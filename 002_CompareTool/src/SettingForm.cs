/*
 * Settings dialog: on Load it copies the persisted user settings into the controls, and on apply
 * it checks them, writes them back and saves. IsResetWindowSize is the one piece of state shared
 * between handlers: the reset button sets it so that FormClosing skips storing this form's size.
 * Every path that closes the form goes through FormClosing. That handler stores the current size
 * only when the window is in the normal state and no reset has happened.
 */
using System;
using System.IO;
using System.Media;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using CompareTool.Cache;
using CompareTool.Classes;

namespace CompareTool
{
	/// <summary>
	/// 設定画面
	/// </summary>
	public partial class SettingForm : Form
	{
		#region プロパティ

		/// <summary>
		/// ウィンドウサイズのリセット状態
		/// </summary>
		public bool IsResetWindowSize { get; set; }

		#endregion プロパティ


		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SettingForm()
		{
			InitializeComponent();
		}

		#endregion コンストラクタ


		#region イベント

		/// <summary>
		/// The combo box holds two items, so the stored CompareCacheCondition must be 0 or 1.
		/// WinForms rejects any other SelectedIndex with ArgumentOutOfRangeException.
		/// </summary>
		private void SettingForm_Load(object sender, EventArgs e)
		{
			// ウィンドウサイズ取得
			this.LoadWindowSize( Properties.Settings.Default.SettingFormSize, true );

			// キャッシュ設定反映
			this.CompareCacheConditionComboBox.SelectedIndex = Properties.Settings.Default.CompareCacheCondition;

			// コード表示設定反映
			this.CodeIgnoreCaseCheckBox.Checked = Properties.Settings.Default.CodeIgnoreCase;
			this.CodeIgnoreSpacesCheckBox.Checked = Properties.Settings.Default.CodeIgnoreSpaces;
			this.CodeIgnoreEmptyLineCheckBox.Checked = Properties.Settings.Default.CodeIgnoreEmptyLine;

			// 通知音設定反映
			this.NotifySoundCheckBox.Checked = Properties.Settings.Default.IsPlayNofitySound;
			this.NotifySoundFileNameTextBox.Text = Properties.Settings.Default.NotifySoundFileName;
			// With no stored file name, the text box falls back to the registry default. That can
			// be null, which leaves the text box empty.
			if ( string.IsNullOrEmpty( this.NotifySoundFileNameTextBox.Text ) )
			{
				this.NotifySoundFileNameTextBox.Text = this.GetDefaultNotificationSound();
			}

			// The designer leaves the second tab selected, so this resets the selection and the
			// dialog opens on the first tab.
			this.MainTab.SelectedIndex = 0;
		}

		/// <summary>
		/// Windowsの既定の通知音のパスを取得する
		/// </summary>
		/// <returns>未設定の場合null</returns>
		private string GetDefaultNotificationSound()
		{
			// The unnamed (default) value of this key under HKEY_CURRENT_USER is read with
			// GetValue(null). A missing key or a missing value yields null.
			string keyPath = @"AppEvents\Schemes\Apps\.Default\Notification.Default\.Current";

			// レジストリキーを開く
			using ( RegistryKey key = Registry.CurrentUser.OpenSubKey( keyPath ) )
			{
				if ( key != null )
				{
					// 開いたキーの値を取得
					object value = key.GetValue( null );
					if ( value != null )
					{
						// パスを返却
						return value.ToString();
					}
				}
			}

			// null返却
			return null;
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// The file check runs only when the sound is enabled. File.Exists is false for an empty
		/// path, so an enabled sound with a blank name is rejected. The dialog switches to the
		/// Notify tab and focuses the field before the error is shown, then returns without saving
		/// or closing.
		/// </summary>
		private void OkButton_Click(object sender, EventArgs e)
		{
			// 存在しない場合のエラー
			if ( this.NotifySoundCheckBox.Checked && ! File.Exists( this.NotifySoundFileNameTextBox.Text ) )
			{
				this.MainTab.SelectedTab = this.NotifyTabPage;
				this.NotifySoundFileNameTextBox.Focus();
				Message.ShowErrorMessage( "通知音ファイル名が無効です。存在するファイルを指定してください。", "エラー" );
				return;
			}

			// キャッシュ設定反映
			Properties.Settings.Default.CompareCacheCondition = this.CompareCacheConditionComboBox.SelectedIndex;

			// コード表示設定反映
			Properties.Settings.Default.CodeIgnoreCase = this.CodeIgnoreCaseCheckBox.Checked;
			Properties.Settings.Default.CodeIgnoreSpaces = this.CodeIgnoreSpacesCheckBox.Checked;
			Properties.Settings.Default.CodeIgnoreEmptyLine = this.CodeIgnoreEmptyLineCheckBox.Checked;

			// 通知音設定反映
			Properties.Settings.Default.IsPlayNofitySound = this.NotifySoundCheckBox.Checked;
			Properties.Settings.Default.NotifySoundFileName = this.NotifySoundFileNameTextBox.Text;

			// 保存
			Properties.Settings.Default.Save();

			// OK
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			// Closing triggers SettingForm_FormClosing, which also saves this form's size.
			this.Close();
		}

		/// <summary>
		/// The cache is cleared only if the user answers Yes. The dialog stays open either way.
		/// </summary>
		private void ClearCacheButton_Click( object sender, EventArgs e )
		{
			// 確認
			if ( MessageBox.Show( "キャッシュをクリアしてよろしいですか?", "確認",
				MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) != System.Windows.Forms.DialogResult.Yes )
			{
				return;
			}

			// キャッシュをクリアする
			Cache.Cache.ClearCacheFiles();

			Message.ShowInfoMessage( "キャッシュがクリアされました。", "情報" );
		}

		private void ResetWindowSizeButton_Click(object sender, EventArgs e)
		{
			// ウィンドウサイズをリセット
			Properties.Settings.Default.CompareCodeFormSize = Size.Empty;
			// SettingFormSize is among the six sizes set to Size.Empty, including this form's own.
			Properties.Settings.Default.CompareFormSize = Size.Empty;
			Properties.Settings.Default.LicenseFormSize = Size.Empty;
			Properties.Settings.Default.TargetFormSize = Size.Empty;
			Properties.Settings.Default.SettingFormSize = Size.Empty;
			Properties.Settings.Default.ResultFormSize = Size.Empty;

			// 保存
			Properties.Settings.Default.Save();

			Message.ShowInfoMessage( "ウィンドウサイズをリセットしました。", "情報" );

			// Set before Close so that FormClosing does not overwrite the SettingFormSize just
			// cleared with the current size.
			this.IsResetWindowSize = true;

			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		private void SelectNotifySoundFileButton_Click( object sender, EventArgs e )
		{
			using OpenFileDialog fileDialog = new OpenFileDialog()
			{
				CheckFileExists = true,
				FileName = this.NotifySoundFileNameTextBox.Text,
				Filter = "サウンドファイル(*.wav)|*.wav",
				Multiselect = false,
			};

			// The text box is updated only on OK, so cancelling the dialog keeps the previous
			// path.
			if ( fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK )
			{
				this.NotifySoundFileNameTextBox.Text = fileDialog.FileName;
			}
		}

		/// <summary>
		/// サウンドを再生する
		/// </summary>
		private void PlayNotifySoundButton_Click( object sender, EventArgs e )
		{
			// An empty path does nothing. Only FileNotFoundException and UriFormatException are
			// turned into messages.
			if ( !string.IsNullOrEmpty( this.NotifySoundFileNameTextBox.Text ) )
			{
				try
				{
					SoundPlayer player = new SoundPlayer( this.NotifySoundFileNameTextBox.Text );
					player.Play();
				}
				catch ( FileNotFoundException )
				{
					Message.ShowErrorMessage( "指定されたファイルが見つかりません", "エラー" );
				}
				catch ( UriFormatException )
				{
					Message.ShowErrorMessage( "再生できません", "エラー" );
				}
			}
		}

		/// <summary>
		/// A minimized or maximized window, or a window after a reset, leaves the stored size
		/// untouched.
		/// </summary>
		private void SettingForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// 通常の場合はウィンドウの位置とサイズを保存
			if ( this.WindowState == FormWindowState.Normal && ! this.IsResetWindowSize )
			{
				Properties.Settings.Default.SettingFormSize = this.GetSizeByBaseDpi();

				// 保存
				Properties.Settings.Default.Save();
			}
		}

		#endregion イベント
	}
}
