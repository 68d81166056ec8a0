/*
 * Collects log lines in a thread-safe queue and writes them to a file in the temp folder from a
 * background loop that the constructor starts. WriteLog only formats and enqueues, without
 * touching the disk. The loop writes up to 20 lines per pass every half second, under a lock that
 * Flush also takes. Flush, which Dispose calls, stops the loop and writes whatever is left, so
 * lines enqueued afterwards stay queued until Flush runs again. Cancel stops the loop without
 * writing anything.
 */
namespace CompareTool
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using CompareTool.Classes;

    /// <summary>
    /// ログ処理
    /// </summary>
    public class Logger : ILogger, IDisposable
    {
        #region Fields

        /// <summary>
        /// CSV出力するのか（現状では、出力しない）
        /// </summary>
        private const bool OutputCsvFile = false;

        #endregion

        #region Properties

        /// <summary>
        /// ログファイル名
        /// </summary>
        public string LogFileName { get; set; }

        /// <summary>
        /// CSVファイル名
        /// </summary>
        public string CsvFileName { get; set; }

        #endregion

        /// <summary>
        /// ログタイプ用テキスト
        /// </summary>
        private readonly Dictionary<LogType, string> logTypeTexts =
            new Dictionary<LogType, string>()
            {
                {LogType.Debug, "D"},
                {LogType.Error, "E"},
                {LogType.Info, "I"},
                {LogType.Warning, "W"},
            };

        /// <summary>
        /// ログキュー
        /// </summary>
        private readonly ConcurrentQueue<(string logFileLine, string csvFileLine)> logQueue = new ConcurrentQueue<(string logFileLine, string csvFileLine)>();

        /// <summary>
        /// ログキューキャンセルトークンソース
        /// </summary>
        private readonly CancellationTokenSource logQueueCancellationTokenSource = new CancellationTokenSource();

        /// <summary>
        /// ログファイル書き出しのロック（Flushとバックグラウンド処理が同時にファイルを開かないようにする）
        /// </summary>
        private readonly object logFileLock = new object();

        /// <summary>
        /// trueなら破棄済み
        /// </summary>
        private bool _disposedValue;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Logger()
        {
            // Each instance gets its own files under the temp folder's CAAccessCompare\Logs
            // directory, named with the creation time to the second in yyyyMMdd_HHmmss form.
            string workDir = Path.Combine(Path.GetTempPath(), "CAAccessCompare", "Logs");
            if (!Directory.Exists(workDir))
            {
                Directory.CreateDirectory(workDir);
            }

            var dateTime = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            this.LogFileName = workDir + "\\prop" + dateTime + ".log";
            this.CsvFileName = workDir + "\\prop" + dateTime + ".csv";

            // The task is neither kept nor awaited. The loop runs until Flush or Cancel cancels
            // the shared token.
            Task.Run(() =>
            {
                return this.ProcessLogQueue(this.logQueueCancellationTokenSource.Token);
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~Logger() =>
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            this.Dispose(false);

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            this.Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 破棄処理（残っているログを書き出す）
        /// </summary>
        /// <param name="disposing"></param>
        protected void Dispose(bool disposing)
        {
            // The flag turns repeated Dispose calls into no-ops, so Dispose flushes at most once.
            // The finalizer passes false and skips Flush, so lines still queued when an undisposed
            // logger is collected are never written.
            if (!this._disposedValue)
            {
                if (disposing)
                {
                    this.Flush();
                }

                this._disposedValue = true;
            }
        }

        /// <summary>
        /// ログをフラッシュする
        /// </summary>
        public void Flush()
        {
            // Cancelling first ends the background loop at its next check, so after this call only
            // another Flush writes new lines.
            this.logQueueCancellationTokenSource.Cancel();
            StreamWriter? logWriter = null;
            StreamWriter? csvWriter = null;

            // A pass under way finishes its batch before the file is opened here.
            lock (this.logFileLock)
            try
            {
                // キューに残っている分を書き出す
                while (this.logQueue.TryDequeue(out (string logFileLine, string csvFileLine) lines))
                {
                    // The file is opened only once a line is dequeued, so an empty queue neither
                    // opens nor creates it. Append mode adds to what earlier passes wrote.
                    if (logWriter == null)
                    {
                        logWriter = new StreamWriter(this.LogFileName, append: true);
                    }

                    logWriter.WriteLine(lines.logFileLine);
                }
            }
            finally
            {
                logWriter?.Dispose();
                csvWriter?.Dispose();
            }
        }

        /// <summary>
        /// ログ出力の中断
        /// </summary>
        public void Cancel()
        {
            // This only stops the background loop. Queued lines stay in memory until Flush writes
            // them.
            this.logQueueCancellationTokenSource.Cancel();
        }

        /// <summary>
        /// ログ出力処理
        /// </summary>
        private async Task ProcessLogQueue(CancellationToken cancellationToken)
        {
            // Cancellation is checked only here, and the delay below does not take the token, so
            // the loop can end up to about 500 ms after cancellation.
            while (!cancellationToken.IsCancellationRequested)
            {
                // 1回のアクセスで20件まで書き出す
                int limit = 20;
                StreamWriter? logWriter = null;
                StreamWriter? csvWriter = null;

                lock (this.logFileLock)
                try
                {
                    // With 45 lines waiting, passes write 20, then 20, then 5, about half a second
                    // apart. The limit caps how long each pass holds the lock and the file.
                    while (limit > 0 &&
                        this.logQueue.TryDequeue(out (string logFileLine, string csvFileLine) lines))
                    {
                        if (logWriter == null)
                        {
                            logWriter = new StreamWriter(this.LogFileName, append: true);
                        }

                        logWriter.WriteLine(lines.logFileLine);

                        limit--;
                    }
                }
                finally
                {
                    logWriter?.Dispose();
                    csvWriter?.Dispose();
                }

                // 待ちを入れながらキューを読み取る
                await Task.Delay(500).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="message">本文</param>
        /// <param name="logType">ログタイプ</param>
        /// <param name="isLogFileOnly">ログファイルにのみ出力するか</param>
        public void WriteLog(string message, LogType logType, bool isLogFileOnly = false)
        {
            // Debug messages are dropped before any formatting, so they never reach the queue.
            if (logType == LogType.Debug)
            {
                return;
            }

            // An error, for example, becomes a line starting with the date and the time to
            // hundredths of a second, then [E], then the message.
            string logFileLine = $"{DateTime.Now:yyyy/MM/dd HH:mm:ss.ff} [{this.logTypeTexts[logType]}] {message}";
            if (!isLogFileOnly)
            {
                string csvFileLine = $"{DateTime.Now:yyyy/MM/dd HH:mm:ss},[{this.logTypeTexts[logType]}],{message}";
                this.logQueue.Enqueue((logFileLine, csvFileLine));
            }
            else
            {
                // Entries meant only for the log file carry null for the CSV part of the pair.
                this.logQueue.Enqueue((logFileLine, null));
            }
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        public void WriteLog(Exception ex, string message, LogType logType)
        {
            // The message and the exception text go into a single queued entry, so a multi-line
            // report stays together in the file.
            this.WriteLog(message + "\r\n" + GetExceptionText(ex), logType);
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        public void WriteLog(AggregateException ex, string message, LogType logType)
        {
            StringBuilder sb = new StringBuilder(message);
            // Each inner exception gets its own dashed separator line. The aggregate's own stack
            // trace is not included.
            foreach (var innerEx in ex.InnerExceptions)
            {
                sb.AppendLine("---------------");
                sb.AppendLine(GetExceptionText(innerEx));
            }

            this.WriteLog(sb.ToString(), logType);
        }

        /// <summary>
        /// 例外テキスト出力
        /// </summary>
        /// <param name="ex">例外情報</param>
        /// <returns>テキスト（InnerException分がある場合もある）</returns>
        private string GetExceptionText(Exception ex)
        {
            // Builds the message, the type name in parentheses, an ErrorCode line only for a
            // COMException, then Source and the stack trace after "at".
            StringBuilder error = new StringBuilder(ex.Message + "\r\n(" + ex.GetType().Name + ")\r\n" + (ex is COMException ? "(ErrorCode=" + (ex as COMException)!.ErrorCode.ToString() + ")\r\n" : string.Empty) + ex.Source + "\r\nat " + ex.StackTrace);

            // Recursion walks the InnerException chain. For example, A wrapping B wrapping C
            // yields A's block, dashes, B's block, dashes, then C's block.
            if (ex.InnerException != null)
            {
                error.AppendLine("-----------------");
                error.Append(this.GetExceptionText(ex.InnerException));
                return error.ToString();
            }

            return error.ToString();
        }

        /// <summary>
        /// ログ種別
        /// </summary>
        public enum LogType
        {
            /// <summary>
            /// エラー
            /// </summary>
            Error,

            /// <summary>
            /// 警告
            /// </summary>
            Warning,

            /// <summary>
            /// 情報
            /// </summary>
            Info,

            /// <summary>
            /// デバッグ
            /// </summary>
            Debug,
        }
    }
}
