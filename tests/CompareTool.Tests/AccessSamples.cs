using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using CompareTool.Classes;
using CompareTool.Model;
using CompareTool.Progress;
using CompareTool.Target;
using Microsoft.Extensions.DependencyInjection;

namespace CompareTool.Tests
{
    /// <summary>
    /// The two sample databases beside the Access stand-in, analysed as the program's compare step
    /// does it, under the free licence (no key) with its only target preset, "すべて".
    /// </summary>
    internal static class AccessSamples
    {
        static AccessSamples() => DiManager.ConfigureServices(new ServiceCollection());

        public static string PathOf(int version) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "samples", $"Sales{version}.accdb");

        public static async Task<AccessFile> AnalyzeAsync(string path, int fileNo = 0)
        {
            using var file = new AccessFile(path);
            await file.CopyToTempAsync(CancellationToken.None);
            await file.AnalyzeAsync(fileNo, new TargetPresets().GetPresetCopy(1), new Progress<ReportProgressValue>(), CancellationToken.None);
            return file;
        }

        public static Task<AccessFile> AnalyzeAsync(int version) => AnalyzeAsync(PathOf(version), version - 1);
    }
}
