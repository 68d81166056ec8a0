/*
 * Opens the PDF manual in the Docs folder under the application base directory, or shows a message
 * box when the file is absent.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace CompareTool.Classes;

public class Help
{
    public static void OpenHelp()
    {
        var baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
        var path = Path.Combine(baseDirectory, @"Docs", "camanual2.8.2.pdf");

        if (!File.Exists(path))
        {
            System.Windows.Forms.MessageBox.Show("ヘルプファイルが見つかりません。");
            return;
        }

        // UseShellExecute is required so the PDF opens through its associated program instead of
        // being executed.
        Process.Start(new ProcessStartInfo(path) {UseShellExecute=true });
    }
}
