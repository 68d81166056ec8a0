/*
 * Runs the main screen: it checks the two chosen files against the license's size limit, gets each
 * file's analysis from the cache or by copying the file to a temp location and analyzing it on a
 * worker thread, saves the cache, diffs the two results off the UI thread and shows them in a
 * result dialog. Progress from both analyses flows through one Progress instance into per-file
 * ProgressValue objects, then into the status labels and bars. Load sets up the presets and the
 * cache, and both must exist before a comparison; the cancellation source exists only while a
 * comparison runs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CompareTool.Classes;
using CompareTool.Components;
using CompareTool.Diff;
using CompareTool.Exceptions;
using CompareTool.Model;
using CompareTool.Progress;
using CompareTool.Target;

namespace CompareTool
{
	/// <summary>
	/// メイン画面(比較するAccessファイルの選択)
	/// </summary>
	public partial class CompareForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// ライセンス
		/// </summary>
		private readonly License license;

		/// <summary>
		/// 解析結果のキャッシュ
		/// </summary>
		private Cache.Cache cache;

		/// <summary>
		/// 比較対象のプリセット
		/// </summary>
		private TargetPresets presets;

		/// <summary>
		/// 比較のキャンセル
		/// </summary>
		private CancellationTokenSource cancellation;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CompareForm()
		{
			// This license drives the file-size limit and whether target presets can be chosen.
			this.license = DiManager.GetRequiredService<License>();
			InitializeComponent();
		}

		#region イベント

		private async void CompareForm_Load(object sender, EventArgs e)
		{
			// ウィンドウサイズ取得
			this.LoadWindowSize(Properties.Settings.Default.CompareFormSize, true);

			// 比較対象のプリセット(カスタムは保存されたもの)
			this.presets = string.IsNullOrEmpty(Properties.Settings.Default.CustomTargetPreset)
				? new TargetPresets()
				: new TargetPresets(Properties.Settings.Default.CustomTargetPreset);
			this.TargetPresetComboBox.DisplayMember = "Name";
			this.TargetPresetComboBox.ValueMember = "Id";
			// The combo shows each preset's Name, and its SelectedValue is the Id that
			// CompareButton_Click casts to int for GetPresetCopy.
			this.TargetPresetComboBox.DataSource = this.presets.ToDataTable();
			// Runs after binding because it may set SelectedValue, which needs the data source in
			// place.
			this.RefreshLicense();

			await this.LoadCacheAsync();
		}

		private void CompareForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// 通常の場合はウィンドウサイズを保存
			if (this.WindowState == FormWindowState.Normal)
			{
				Properties.Settings.Default.CompareFormSize = this.GetSizeByBaseDpi();
				Properties.Settings.Default.Save();
			}
		}

		private async void CompareButton_Click(object sender, EventArgs e)
		{
			var fileNames = new[] { this.File1Selection.FileName, this.File2Selection.FileName };
			var maxSize = this.license.GetAccessFileMaxSize();
			for (var i = 0; i < fileNames.Length; i++)
			{
				if (string.IsNullOrEmpty(fileNames[i]))
				{
					Message.ShowErrorMessage($"ファイル{i + 1}を選択してください。", "エラー");
					return;
				}
				// ライセンスごとのファイルサイズ上限(MB)
				var fileInfo = new FileInfo(fileNames[i]);
				// The limit is in MB and the long multipliers keep the byte count from overflowing
				// int, e.g. maxSize 100 gives 104,857,600 bytes; a file that does not exist is not
				// stopped here.
				if (fileInfo.Exists && fileInfo.Length > maxSize * 1024L * 1024L)
				{
					Message.ShowErrorMessage($"ファイル{i + 1}のサイズが上限({maxSize}MB)を超えています。", "エラー");
					return;
				}
			}

			var target = this.presets.GetPresetCopy((int)this.TargetPresetComboBox.SelectedValue);
			// Index 0 and 1 match the file numbers that progress reports carry in FileNo.
			var progressValues = fileNames.Select((fileName, i) => new ProgressValue(i, fileName, target)).ToArray();
			// UIスレッドで作成し、進捗はUIスレッドで表示する
			var progress = new Progress<ReportProgressValue>(r => this.ShowProgress(progressValues[r.FileNo.Value], r));
			// Created per comparison and disposed and nulled in finally, so
			// CancelCompareButton_Click does nothing outside a comparison.
			this.cancellation = new CancellationTokenSource();
			this.SetComparing(true);
			try
			{
				// Both files are processed concurrently, and the results keep fileNames order, so
				// accessFiles[0] is file 1.
				var accessFiles = await Task.WhenAll(fileNames.Select((fileName, i) => this.GetAccessFileAsync(i, fileName, target, progress, this.cancellation.Token)));
				// Saved before diffing, so new analyses persist even if the diff or result dialog
				// later fails.
				await this.cache.SaveAsync();

				var diff = await Task.Run(() =>
				{
					var diffAccessFile = new DiffAccessFile(accessFiles[0], accessFiles[1]);
					diffAccessFile.Compare();
					return diffAccessFile;
				});

				using (var resultForm = new ResultForm())
				{
					resultForm.SetResult(diff);
					resultForm.ShowDialog(this);
				}
			}
			catch (Exception ex)
			{
				// 並列処理の例外はAggregateExceptionに包まれて届く
				var error = ex is AggregateException aggregate ? aggregate.Flatten().InnerExceptions.First() : ex;
				if (error is OperationCanceledException)
				{
					Message.ShowInfoMessage("キャンセルしました。", "情報");
				}
				else if (error is CompareToolException)
				{
					Message.ShowErrorMessage(error.Message, "エラー");
				}
				else
				{
					// Any other exception is rethrown unchanged and is not handled by this form.
					throw;
				}
			}
			finally
			{
				// Runs on success, cancel and error alike, so the controls are always re-enabled.
				this.SetComparing(false);
				this.cancellation.Dispose();
				this.cancellation = null;
			}
		}

		private void CancelCompareButton_Click(object sender, EventArgs e)
		{
			this.cancellation?.Cancel();
		}

		private void SelectTargetButton_Click(object sender, EventArgs e)
		{
			using (var selectCompareTargetForm = new SelectCompareTargetForm())
			{
				// 適用するとカスタムプリセットに書き込まれる
				selectCompareTargetForm.Init(this.presets.CustomPreset);
				// On OK the dialog has changed the custom preset, so all presets are saved as JSON
				// and the custom one is selected.
				if (selectCompareTargetForm.ShowDialog(this) == DialogResult.OK)
				{
					Properties.Settings.Default.CustomTargetPreset = this.presets.ToJson();
					Properties.Settings.Default.Save();
					this.TargetPresetComboBox.SelectedValue = this.presets.CustomPreset.Id;
				}
			}
		}

		/// <summary>
		/// The cache is rebuilt after the dialog closes whatever its result, so a changed cache
		/// condition takes effect.
		/// </summary>
		private async void SettingButton_Click(object sender, EventArgs e)
		{
			using (var settingForm = new SettingForm())
			{
				settingForm.ShowDialog(this);

				// ウィンドウサイズのリセットを反映
				if (settingForm.IsResetWindowSize)
				{
					this.LoadWindowSize(Properties.Settings.Default.CompareFormSize, false);
				}
			}

			// 判定基準を反映し、キャッシュがクリアされた場合も読み直す
			await this.LoadCacheAsync();
		}

		private void LicenseButton_Click(object sender, EventArgs e)
		{
			using (var licenseForm = new LicenseForm())
			{
				licenseForm.ShowDialog(this);
			}
			// The license may have been registered or removed in the dialog, so the preset
			// controls are re-evaluated.
			this.RefreshLicense();
		}

		private void HelpOpenButton_Click(object sender, EventArgs e)
		{
			Classes.Help.OpenHelp();
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		#endregion イベント

		/// <summary>
		/// キャッシュを読み込む
		/// </summary>
		private async Task LoadCacheAsync()
		{
			// The stored cache condition is cast to the cache's comparison type; a new Cache
			// replaces the old one each time.
			this.cache = new Cache.Cache((Cache.Cache.ComparisonTypeEnum)Properties.Settings.Default.CompareCacheCondition);
			await this.cache.LoadAsync();
		}

		/// <summary>
		/// Accessファイルをキャッシュから取得し、なければコピーして解析する
		/// </summary>
		private async Task<AccessFile> GetAccessFileAsync(int fileNo, string fileName, Target.Target target, IProgress<ReportProgressValue> progress, CancellationToken token)
		{
			var fileCache = await this.cache.GetCachedAccessFileAsync(fileName, false, target);
			if (fileCache != null)
			{
				// キャッシュの解析結果にも現在のライセンスのオブジェクト数の上限を適用する(フォーム・レポートは解析対象の多い方で数える)
				var cached = fileCache.AccessFile;
				// Example: 3 forms and 5 form modules count 5, 2 reports and 0 report modules
				// count 2, plus 4 standard and 1 class module, giving 12.
				cached.CheckMaxObjectCount(fileNo, Math.Max(cached.Forms.Count, cached.FormModules.Count) + Math.Max(cached.Reports.Count, cached.ReportModules.Count) + cached.StandardModules.Count + cached.ClassModules.Count);
				progress.Report(new ReportProgressValue(fileNo, "キャッシュから読み込みました。"));
				// A cache hit skips copying and analysis, so the only progress reported is this
				// status text.
				return fileCache.AccessFile;
			}

			// 一時コピーは解析後(失敗時も)削除する
			using (var accessFile = new AccessFile(fileName))
			{
				try
				{
					await accessFile.CopyToTempAsync(token);
				}
				catch (IOException ex)
				{
					// Only IOException is wrapped with the file number; cancellation and other
					// errors pass through unchanged.
					throw new FileCopyException(fileNo, fileName, null, "ファイルをコピーできませんでした。", ex);
				}

				// 解析はUIスレッド外で実行する
				await Task.Run(() => accessFile.AnalyzeAsync(fileNo, target, progress, token), token);
				// Only a file whose analysis finished without throwing is added to the cache.
				this.cache.Add(accessFile);
				return accessFile;
			}
		}

		/// <summary>
		/// 進捗を表示する
		/// </summary>
		private void ShowProgress(ProgressValue progressValue, ReportProgressValue report)
		{
			if (report.ReportType == ReportProgressValue.ReportTypeEnum.StatusText)
			{
				progressValue.SetStatusText(report.Text);
			}
			else
			{
				// Form and Report map to their own progress sets and every other target type to
				// Module; the cast gives the switch arms one common tuple type.
				var (progressSet, setValue) = report.TargetType switch
				{
					ReportProgressValue.ReportTargetTypeEnum.Form => (progressValue.Form, (Action<int, bool, int>)progressValue.SetFormValue),
					ReportProgressValue.ReportTargetTypeEnum.Report => (progressValue.Report, progressValue.SetReportValue),
					_ => (progressValue.Module, progressValue.SetModuleValue),
				};
				// 対象外の種類は最大値が報告されても更新しない
				if (progressSet.Enabled)
				{
					var isMaxValue = report.ReportType == ReportProgressValue.ReportTypeEnum.MaxValue;
					// A MaxValue report sets the maximum and resets the current value to 0, while
					// any other report keeps the maximum and sets the current value, e.g. max 10
					// then value 4 gives (10, false, 4).
					setValue(isMaxValue ? report.Value.Value : progressSet.MaxValue, false, isMaxValue ? 0 : report.Value.Value);
				}
			}
			progressValue.CalcAllProgress();

			// File number 0 uses the first row of controls and any other number uses the second.
			var (statusLabel, progressBar) = progressValue.FileNo == 0 ? (this.File1StatusLabel, this.File1ProgressBar) : (this.File2StatusLabel, this.File2ProgressBar);
			statusLabel.Text = $"ファイル{progressValue.FileNo + 1}: {progressValue.StatusText}";
			progressBar.Style = progressValue.All.IsCalculating ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous;
			// Keeps the bar maximum at least 1 while nothing has been counted yet.
			progressBar.MaxValue = Math.Max(progressValue.All.MaxValue, 1);
			progressBar.Value = progressValue.All.CurrentValue;
		}

		/// <summary>
		/// 比較中はキャンセル以外を操作できないようにする
		/// </summary>
		private void SetComparing(bool isComparing)
		{
			this.File1Selection.Enabled = this.File2Selection.Enabled = this.TargetPanel.Enabled = !isComparing;
			this.CompareButton.Enabled = this.SettingButton.Enabled = this.LicenseButton.Enabled = !isComparing;
			this.CancelCompareButton.Enabled = isComparing;
			if (!isComparing)
			{
				// Re-applies the license rules once the target panel is enabled again.
				this.RefreshLicense();
			}
		}

		/// <summary>
		/// 比較対象の選択はフリー版では不可(すべてを比較する)
		/// </summary>
		private void RefreshLicense()
		{
			var isSelectable = this.license.IsSelectableComparisonTarget;
			if (!isSelectable)
			{
				// Forces the preset with Id 1 when targets cannot be chosen.
				this.TargetPresetComboBox.SelectedValue = 1;
			}
			this.TargetPresetComboBox.Enabled = isSelectable;
			this.SelectTargetButton.Enabled = isSelectable;
		}
	}
}
