/*
 * Registers services through DiManager, runs CompareForm as the message loop, shows any unhandled
 * exception from the UI thread or another thread in ErrorDialog and then exits, and flushes the
 * ILogger when Run returns or throws.
 */
using System;
using System.Windows.Forms;
using CompareTool.Classes;
using Microsoft.Extensions.DependencyInjection;

namespace CompareTool
{
	internal static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main()
		{
			// フォームとAccessFileはロガーとライセンスをここから取得する
			DiManager.ConfigureServices(new ServiceCollection());

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			// 想定外の例外は異常終了ダイアログで表示する
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			Application.ThreadException += (sender, e) => ShowErrorDialog(e.Exception);
			AppDomain.CurrentDomain.UnhandledException += (sender, e) => ShowErrorDialog((Exception)e.ExceptionObject);

			try
			{
				Application.Run(new CompareForm());
			}
			finally
			{
				// Runs even when Run throws; ILogger resolves only because ConfigureServices ran
				// at the top of Main.
				DiManager.GetRequiredService<ILogger>().Flush();
			}
		}

		/// <summary>
		/// 異常終了ダイアログを表示して終了する
		/// </summary>
		private static void ShowErrorDialog(Exception exception)
		{
			using (var errorDialog = new ErrorDialog { Exception = exception })
			{
				errorDialog.ShowDialog();
			}
			// Called after the modal dialog closes, so the app ends instead of resuming after the
			// exception.
			Application.Exit();
		}
	}
}
