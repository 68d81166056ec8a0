/*
 * Sends an analysed database through the analysis cache and back. A fresh copy misses, its
 * analysis is added and saved, and a new cache loaded with the same size-and-date comparison
 * serves it back with its controls and procedures. The test also checks that a request for fewer
 * object types gets a trimmed copy, and that the stored entry still serves later full requests.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CompareTool.Target;
using Xunit;

namespace CompareTool.Tests
{
    /// <summary>
    /// Classes in the Forms collection never run in parallel with one another, so the tests that
    /// share the cache do not overlap.
    /// </summary>
    [Collection("Forms")]
    public class CacheTests
    {
        [Fact]
        public async Task AnUnchangedFileIsServedFromTheCacheAfterASaveAndAReload()
        {
            // A fresh copy with its own time stamps, so no earlier entry matches it.
            var path = Path.Combine(Path.GetTempPath(), "CompareToolTests_cached.accdb");
            File.Copy(AccessSamples.PathOf(1), path, true);
            File.SetLastWriteTime(path, DateTime.Now);
            // The same target is used for the miss and for the later hit, so both lookups ask for
            // the same object types.
            var target = new TargetPresets().GetPresetCopy(1);
            var cache = new Cache.Cache(Cache.Cache.ComparisonTypeEnum.SizeAndDate);
            await cache.LoadAsync();
            // A lookup with no matching entry returns null rather than throwing.
            Assert.Null(await cache.GetCachedAccessFileAsync(path, false, target));

            cache.Add(await AccessSamples.AnalyzeAsync(path));
            await cache.SaveAsync();
            // A second instance loaded from storage shows the entry outlived SaveAsync and was not
            // only held in memory.
            var restarted = new Cache.Cache(Cache.Cache.ComparisonTypeEnum.SizeAndDate);
            await restarted.LoadAsync();
            var cached = (await restarted.GetCachedAccessFileAsync(path, false, target)).AccessFile;

            var txtName = cached.Forms.Single(f => f.Name == "frmCustomer").DetailSection.Controls.Single(c => c.Name == "txtName");
            // The Width value is still a short after saving and loading.
            Assert.Equal((short)2835, txtName.GetProperty("Width").Value);
            Assert.Equal(new[] { "Trace", "Twice" }, cached.StandardModules.Single().Procedures.Select(p => p.Name).OrderBy(n => n));

            // A narrower request is served trimmed, and a later full one gets every object type again.
            Assert.Empty((await restarted.GetCachedAccessFileAsync(path, false, new Target.Target(true, false, false, false, false, false))).AccessFile.StandardModules);
            // The full request still gets the standard module, so trimming did not change the
            // stored entry.
            Assert.Single((await restarted.GetCachedAccessFileAsync(path, false, target)).AccessFile.StandardModules);
            File.Delete(path);
        }
    }
}
