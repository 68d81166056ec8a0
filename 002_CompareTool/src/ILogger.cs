/*
 * Logging contract for plain messages, exceptions and aggregated exceptions, plus Flush and
 * Cancel.
 */
using System;

namespace CompareTool {
	public interface ILogger {
		void Cancel();
		void Flush();
		void WriteLog(string message, Logger.LogType logType, bool isLogFileOnly = false);
		void WriteLog(Exception ex, string message, Logger.LogType logType);
		void WriteLog(AggregateException ex, string message, Logger.LogType logType);
	}
}
