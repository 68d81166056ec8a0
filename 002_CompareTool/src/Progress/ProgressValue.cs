/*
 * Tracks loading progress for one file, split into form, report and module counts, and combines
 * them into an overall figure. Each ProgressSet holds a current and a maximum count, with flags
 * for whether its kind is selected and whether its total is still being worked out, and derives a
 * truncated percentage and display strings from them. ProgressValue reads the selected kinds from
 * its Target in Initialize, enables those sets and marks them as calculating. Set*Value calls then
 * replace a set's counts and flag, and Increment* calls advance them. CalcAllProgress must run
 * afterwards for All to reflect those changes, and Sum merges two ProgressValue objects into one
 * aggregate with file number 999.
 */
using CompareTool.Target;

namespace CompareTool.Progress
{
    /// <summary>
    /// 1種類のオブジェクトの進捗状況を表す
    /// </summary>
    public class ProgressSet
    {
        /// <summary>
        /// Percent divides CurrentValue by this and truncates, so 1 of 3 gives 33, and a zero
        /// maximum gives 0 instead of dividing by zero; nothing keeps CurrentValue at or below
        /// this, so Percent can exceed 100.
        /// </summary>
        public int MaxValue { get; set; }
        public int CurrentValue { get; set; }
        /// <summary>
        /// Starts true, so a set that is never initialized shows the "..." message; Initialize and
        /// the Set*Value methods overwrite it.
        /// </summary>
        public bool IsCalculating { get; set; } = true;

        /// <summary>
        /// 有効かどうか
        /// </summary>
        public bool Enabled { get; set; } = true;

        /// <summary>
        /// 進捗率（%）
        /// </summary>
        public double Percent { get { return this.MaxValue == 0 ? 0 : (int)((double)this.CurrentValue / this.MaxValue * 100); } }

        /// <summary>
        /// 計算中を示すメッセージ
        /// </summary>
        public string Message
        {
            get
            {
                // "..." appears only while the kind is both selected and still being counted, so
                // Message and CountMessage are never non-empty at the same time.
                if (this.Enabled && this.IsCalculating)
                    return "...";
                else
                    return "";
            }
        }

        /// <summary>
        /// 読み込んだ数/読み込むアイテムの総数
        /// </summary>
        public string CountMessage
        {
            get
            {
                // For example, after SetFormValue(10, false, 3) on an enabled set, this yields
                // "3/10" while Percent yields 30.
                if (!this.IsCalculating && this.Enabled)
                    return $"{this.CurrentValue}/{this.MaxValue}";
                else
                    // 計算中または無効の場合は空にする
                    return "";
            }
        }
    }

    /// <summary>
    /// ファイルごとの進捗状況を表す
    /// </summary>
    public class ProgressValue
    {
        /// <summary>
        /// FileNo and FileName are fixed at construction and change afterwards only through
        /// SetFileName.
        /// </summary>
        public int FileNo { get; private set; }
        public string FileName { get; private set; }
        /// <summary>
        /// Must be non-null, because the constructor calls Initialize, which reads its six
        /// selection flags; passing null throws NullReferenceException there.
        /// </summary>
        public Target.Target Target { get; set; }
        public ProgressSet Form { get; private set; }
        public ProgressSet Report { get; private set; }
        public ProgressSet Module { get; private set; }
        /// <summary>
        /// The Set and Increment methods do not touch All, so it holds the weighted total only as
        /// of the last CalcAllProgress call.
        /// </summary>
        public ProgressSet All { get; private set; }
        public string StatusText { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fileNo"></param>
        /// <param name="fileName"></param>
        /// <param name="compareTarget"></param>
        public ProgressValue(int fileNo, string fileName, Target.Target compareTarget)
        {
            this.FileNo = fileNo;
            this.FileName = fileName;
            this.Target = compareTarget;
            this.Form = new ProgressSet();
            this.Report = new ProgressSet();
            this.Module = new ProgressSet();
            this.All = new ProgressSet();
            // Cleared here, but Initialize, called next, immediately sets it to the processing
            // message.
            this.StatusText = null;
            // Must run after the four sets exist, because it writes Enabled and IsCalculating on
            // Form, Report and Module.
            this.Initialize();
        }

        public static ProgressValue Sum(ProgressValue progressValue1, ProgressValue progressValue2)
        {
            // The aggregate takes its Target from the first argument only, and both arguments must
            // be non-null.
            Target.Target target = progressValue1.Target;
            // 999 marks the merged total instead of a real file number, and the file name stays
            // null.
            int fileNo = 999;
            string fileName = null;

            // The object initializer runs after the constructor, so it replaces the sets that
            // Initialize prepared. Each kind is enabled if either input's kind is enabled and
            // still calculating if either input's is, and its counts are the sums, so forms at 2/5
            // and 1/4 give 3/9. All is always enabled, and StatusText keeps the processing
            // message.
            return new ProgressValue(fileNo, fileName, target)
            {
                Form = new ProgressSet()
                {
                    Enabled = progressValue1.Form.Enabled || progressValue2.Form.Enabled,
                    MaxValue = progressValue1.Form.MaxValue + progressValue2.Form.MaxValue,
                    CurrentValue = progressValue1.Form.CurrentValue + progressValue2.Form.CurrentValue,
                    IsCalculating = progressValue1.Form.IsCalculating || progressValue2.Form.IsCalculating
                },
                Report = new ProgressSet()
                {
                    Enabled = progressValue1.Report.Enabled || progressValue2.Report.Enabled,
                    MaxValue = progressValue1.Report.MaxValue + progressValue2.Report.MaxValue,
                    CurrentValue = progressValue1.Report.CurrentValue + progressValue2.Report.CurrentValue,
                    IsCalculating = progressValue1.Report.IsCalculating || progressValue2.Report.IsCalculating
                },
                Module = new ProgressSet()
                {
                    Enabled = progressValue1.Module.Enabled || progressValue2.Module.Enabled,
                    MaxValue = progressValue1.Module.MaxValue + progressValue2.Module.MaxValue,
                    CurrentValue = progressValue1.Module.CurrentValue + progressValue2.Module.CurrentValue,
                    IsCalculating = progressValue1.Module.IsCalculating || progressValue2.Module.IsCalculating
                },
                All = new ProgressSet()
                {
                    Enabled = true,
                    MaxValue = progressValue1.All.MaxValue + progressValue2.All.MaxValue,
                    CurrentValue = progressValue1.All.CurrentValue + progressValue2.All.CurrentValue,
                    IsCalculating = progressValue1.All.IsCalculating || progressValue2.All.IsCalculating
                }
            };
        }

        /// <summary>
        /// 比較対象の選択に応じて初期化する
        /// </summary>
        public void Initialize()
        {
            // Resets only the flags and the status text; MaxValue and CurrentValue keep whatever
            // they held.
            this.StatusText = "処理中です...";

            // 選択された対象のみ有効にする
            this.Form.Enabled = this.Target.FormDesign || this.Target.FormVBA;
            this.Report.Enabled = this.Target.ReportDesign || this.Target.ReportVBA;
            this.Module.Enabled = this.Target.StandardModule || this.Target.ClassModule;

            // 有効な対象は計算中にする
            this.Form.IsCalculating = this.Form.Enabled;
            // A disabled kind starts as not calculating, so CalcAllProgress counts it at once,
            // adding its MaxValue and CurrentValue, which stay 0 unless set.
            this.Report.IsCalculating = this.Report.Enabled;
            this.Module.IsCalculating = this.Module.Enabled;
        }

        /// <summary>
        /// 全体の進捗状況を計算する
        /// </summary>
        public void CalcAllProgress()
        {
            // 他の3つのProgressSetから、Forms・Reports・Modulesの値を取得する
            this.All.MaxValue =
                //フォーム_最大 + レポート_最大 + モジュール_最大
                (this.Form.IsCalculating ? 0 : this.Form.MaxValue) * 100
                +
                (this.Report.IsCalculating ? 0 : this.Report.MaxValue) * 100
                +
                (this.Module.IsCalculating ? 0 : this.Module.MaxValue) * 2;

            // The maximum above weights each form and report item by 100 and each module item by
            // 2, and skips any kind still calculating. All counts as calculating only while all
            // three kinds are, and in that case its current value is forced to 0.
            this.All.IsCalculating = this.Form.IsCalculating && this.Report.IsCalculating && this.Module.IsCalculating;
            // For example, with Form finished at 1/3, Report still calculating and Module finished
            // at 5/10, All becomes 110/320, so All.Percent is 34 and CountMessage reads "110/320".
            this.All.CurrentValue = this.All.IsCalculating ?
                0
                :
                //フォーム_現在値 + レポート_現在値 + モジュール_現在値
                (this.Form.IsCalculating ? 0 : this.Form.CurrentValue) * 100
                +
                (this.Report.IsCalculating ? 0 : this.Report.CurrentValue) * 100
                +
                (this.Module.IsCalculating ? 0 : this.Module.CurrentValue) * 2;
        }

        #region Form

        /// <summary>
        /// フォームの進捗の値を設定する
        /// </summary>
        /// <param name="maxValue"></param>
        /// <param name="isCalculating"></param>
        /// <param name="currentValue"></param>
        public void SetFormValue(int maxValue, bool isCalculating, int currentValue)
        {
            // Replaces all three values together and does not recalculate All.
            Form.MaxValue = maxValue;
            Form.IsCalculating = isCalculating;
            Form.CurrentValue = currentValue;
        }

        /// <summary>
        /// 現在値を1進める
        /// </summary>
        public void IncrementFormCurrentValue()
        {
            // Adds one without checking against Form.MaxValue.
            this.Form.CurrentValue++;
        }

        #endregion

        #region Report

        /// <summary>
        /// レポートの進捗の値を設定する
        /// </summary>
        /// <param name="maxValue"></param>
        /// <param name="isCalculating"></param>
        /// <param name="currentValue"></param>
        public void SetReportValue(int maxValue, bool isCalculating, int currentValue)
        {
            // Same pattern as SetFormValue: the flag and both counts are overwritten, and All
            // stays stale until CalcAllProgress.
            this.Report.MaxValue = maxValue;
            this.Report.IsCalculating = isCalculating;
            this.Report.CurrentValue = currentValue;
        }

        /// <summary>
        /// 現在値を1進める
        /// </summary>
        public void IncrementReportCurrentValue()
        {
            // Like the other counters, it has no bound check against MaxValue.
            this.Report.CurrentValue++;
        }
        #endregion

        #region Module

        /// <summary>
        /// モジュールの進捗の値を設定する
        /// </summary>
        /// <param name="maxValue"></param>
        /// <param name="isCalculating"></param>
        /// <param name="currentValue"></param>
        public void SetModuleValue(int maxValue, bool isCalculating, int currentValue)
        {
            // Overwrites the module counts; in CalcAllProgress they carry a weight of 2, not 100.
            Module.MaxValue = maxValue;
            Module.IsCalculating = isCalculating;
            Module.CurrentValue = currentValue;
        }

        /// <summary>
        /// 現在値を1進める
        /// </summary>
        public void IncrementModuleCurrentValue()
        {
            // Module items advance All by only 2 per step once CalcAllProgress runs.
            this.Module.CurrentValue++;
        }
        #endregion

        /// <summary>
        /// 進捗状況を表示するファイル名等の設定
        /// </summary>
        /// <param name="fileName">ファイルパス</param>
        /// <param name="fileNo">ファイル番号</param>
        public void SetFileName(string fileName, int fileNo)
        {
            // Changes only the identification; the progress counts and StatusText are untouched.
            this.FileName = fileName;
            this.FileNo = fileNo;
        }

        /// <summary>
        /// 進捗状況を表示するテキストを設定する
        /// </summary>
        /// <param name="statusText"></param>
        public void SetStatusText(string statusText)
        {
            // Accepts any text, including null, and replaces the message set by Initialize.
            this.StatusText = statusText;
        }
    }
}
