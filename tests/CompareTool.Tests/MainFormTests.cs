/*
 * Runs the main window and the licence window the way the program opens them, under the free
 * licence. The test thread stands in for the UI thread: a SynchronizationContext posts
 * continuations to a hidden control created on it. Compare fills both file boxes, presses the
 * compare button inside FormDriver.WhenModal and pumps messages until the button is enabled again,
 * handing each window the run opens to a callback. The tests cover the result, the cache, the
 * object limit, a missing file and a rejected licence key.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using CompareTool.Classes;
using CompareTool.Components;
using Xunit;
using static CompareTool.Diff.DiffCommon;

namespace CompareTool.Tests
{
    /// <summary>The main window and the licence window, as Main opens them (free licence).</summary>
    [Collection("Forms")]
    public class MainFormTests : IDisposable
    {
        // The program's services, as Main configures them.
        static MainFormTests() => RuntimeHelpers.RunClassConstructor(typeof(AccessSamples).TypeHandle);

        /// <summary>
        /// The context in place before the constructor replaces it, put back in Dispose.
        /// </summary>
        private readonly SynchronizationContext context = SynchronizationContext.Current;
        /// <summary>
        /// Its handle lives on the test thread, so BeginInvoke on it queues work to this thread's
        /// message loop.
        /// </summary>
        private readonly Control uiThread = new Control();

        /// <summary>
        /// The test's thread is the windows' UI thread, and their awaits come back to it, as under Application.Run.
        /// (Mono's WinForms context posts to the first thread that used WinForms, which need not be this one.)
        /// </summary>
        public MainFormTests()
        {
            // BeginInvoke needs a handle, so the handle is created before the context is
            // installed.
            this.uiThread.CreateControl();
            // With AutoInstall off, creating a window does not swap in the standard WinForms
            // context over the one set next.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(new UiThreadContext(this.uiThread));
        }

        public void Dispose()
        {
            // Puts back the default and the earlier context before the control whose thread they
            // point to is disposed.
            WindowsFormsSynchronizationContext.AutoInstall = true;
            SynchronizationContext.SetSynchronizationContext(this.context);
            this.uiThread.Dispose();
        }

        /// <summary>
        /// Only Post is overridden; Send keeps the base behaviour and runs the callback at once on
        /// the caller's thread.
        /// </summary>
        private sealed class UiThreadContext(Control control) : SynchronizationContext
        {
            /// <summary>
            /// A posted callback runs only when this thread pumps messages, as Application.DoEvents
            /// does in Compare's wait loop.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) => control.BeginInvoke(d, state);
        }

        /// <summary>Picks the two files and presses 比較; each window the comparison opens goes to onShown, then is closed.</summary>
        private static T[] Compare<T>(CompareForm form, string file1, string file2, Func<Form, T> onShown)
        {
            form.Find<FileSelectionControl>("File1Selection").FileName = file1;
            form.Find<FileSelectionControl>("File2Selection").FileName = file2;
            var compareButton = form.Find<Button>("CompareButton");
            return FormDriver.WhenModal(() =>
            {
                compareButton.PerformClick();
                // The button comes back on when the comparison has finished; the loop waits at
                // most 600 × 50 ms = 30 s, and DoEvents lets posted continuations run in between.
                for (var wait = 0; !compareButton.Enabled && wait < 600; wait++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
            }, onShown).ToArray();
        }

        private static string[] Status(Form form) => new[] { form.Find<Label>("File1StatusLabel").Text, form.Find<Label>("File2StatusLabel").Text };

        [Fact]
        public void MainShowsTheMainWindow()
        {
            // Invoking the assembly's entry point runs Main, and WhenModal records the type of the
            // window it shows.
            var shown = FormDriver.WhenModal(() => typeof(CompareForm).Assembly.EntryPoint.Invoke(null, null), f => f.GetType());

            Assert.Equal(new[] { typeof(CompareForm) }, shown);
        }

        [Fact]
        public void CompareOpensTheResultWithTheDifferencesOfTheTwoFiles()
        {
            using var form = FormDriver.Show(new CompareForm());

            var rows = Compare(form, AccessSamples.PathOf(1), AccessSamples.PathOf(2), f =>
            {
                var tree = ((ResultForm)f).Find<C1FlexGrid>("PropertyTreeGrid");
                // Row 0 is the header, so data rows start at 1.
                return Enumerable.Range(1, tree.Rows.Count - 1).Select(r => ((string)tree[r, "Name"], (DiffTypeEnum)tree[r, "DiffType"])).ToArray();
            }).Single();

            Assert.Contains(("frmAbout", DiffTypeEnum.Obj1Only), rows);
            Assert.Contains(("frmSearch", DiffTypeEnum.Obj2Only), rows);
            Assert.Contains(("frmCustomer", DiffTypeEnum.NotEquals), rows);
            Assert.Contains(("frmOrder", DiffTypeEnum.Equals), rows);
        }

        [Fact]
        public void ASecondCompareOfUnchangedFilesIsServedFromTheCache()
        {
            // Fresh copies with their own time stamps, so no earlier cache entry matches them.
            var files = new[] { 1, 2 }.Select(v => Path.Combine(Path.GetTempPath(), $"CompareToolTests_main{v}.accdb")).ToArray();
            for (var i = 0; i < 2; i++)
            {
                File.Copy(AccessSamples.PathOf(i + 1), files[i], true);
                File.SetLastWriteTime(files[i], DateTime.Now);
            }
            using var form = FormDriver.Show(new CompareForm());

            // Each run opens one window, and the status labels are read while it is still shown.
            var first = Compare(form, files[0], files[1], f => Status(form)).Single();
            var second = Compare(form, files[0], files[1], f => Status(form)).Single();

            // The first run analyses the files, so each label ends on the Access closing step.
            Assert.All(first, status => Assert.EndsWith("Accessファイルクローズ中...", status));
            // The second run finds both unchanged copies in the cache and says so in each label.
            Assert.Equal(new[] { "ファイル1: キャッシュから読み込みました。", "ファイル2: キャッシュから読み込みました。" }, second);
        }

        [Fact]
        public void ACachedFileAtTheFreeLicencesObjectLimitIsRefused()
        {
            // 19 modules pass the analysis; the cached entry is given a 20th, as a licence with a higher limit would have left it.
            var path = Path.Combine(Path.GetTempPath(), "CompareToolTests_cached20.accdb");
            // Nineteen modules stay under the limit, so analysing this file succeeds.
            File.WriteAllText(path, "<AccessDatabase>" + string.Concat(Enumerable.Range(0, 19).Select(i => $"<Module Name='m{i}' Type='Standard'/>")) + "</AccessDatabase>");
            // The work runs on a pool thread with no context, so its awaits do not post back to
            // the test thread, which is blocked in Wait and not pumping.
            Task.Run(async () =>
            {
                var file = await AccessSamples.AnalyzeAsync(path);
                // Adding the first module again brings the cached entry to twenty objects.
                file.StandardModules.Add(file.StandardModules[0]);
                var cache = new Cache.Cache(Cache.Cache.ComparisonTypeEnum.SizeAndDate);
                await cache.LoadAsync();
                cache.Add(file);
                await cache.SaveAsync();
            }).Wait();
            using var form = FormDriver.Show(new CompareForm());

            var message = Compare(form, path, AccessSamples.PathOf(2), FormDriver.MessageOf).Single();

            // A file served from the cache is held to the same object limit, and the error names
            // which file broke it.
            Assert.StartsWith("エラー: オブジェクト数が制限値を超えました。", message);
            Assert.Contains("ファイル1: " + path, message);
        }

        [Fact]
        public void AMissingFileShowsItsError()
        {
            var missing = Path.Combine(Path.GetTempPath(), "CompareToolTests_missing.accdb");
            using var form = FormDriver.Show(new CompareForm());

            var message = Compare(form, missing, AccessSamples.PathOf(2), FormDriver.MessageOf).Single();

            // A missing file first fails at the copy step, and the message names the file.
            Assert.StartsWith("エラー: ファイルをコピーできませんでした。", message);
            Assert.Contains("ファイル1: " + missing, message);
        }

        [Fact]
        public void TheLicenceWindowRefusesAnInvalidKeyAndKeepsTheFreeLicence()
        {
            // The License service shared by the program, which starts with no key registered.
            var license = DiManager.GetRequiredService<License>();
            using var form = FormDriver.Show(new LicenseForm());
            try
            {
                form.Find<TextBox>("KeyTextBox").Text = "AAAA-BBBB-CCCC";

                var message = FormDriver.WhenModal(form.Find<Button>("RegisterButton").PerformClick, FormDriver.MessageOf).Single();

                Assert.Equal("エラー: ライセンスキーが正しくありません。", message);
                // The status becomes InValid, and the licence type in use stays Free.
                Assert.Equal((License.StatusEnum.InValid, Licence.LicenseInfoV3.LicenseTypeEnum.Free), (license.Status, license.GetValidateLicenseType()));
                Assert.Equal(("フリー", "無効"), (form.Find<TextBox>("LicenseTypeTextBox").Text, form.Find<TextBox>("StatusTextBox").Text));
            }
            finally
            {
                // Runs even when an assertion fails, so the next test starts with no key
                // registered.
                form.Find<Button>("RemoveButton").PerformClick();
            }
        }
    }
}
