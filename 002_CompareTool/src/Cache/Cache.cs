/*
 * Keeps an in-memory map from lowercased source file paths to FileCache entries and stores it in a
 * folder under the user's application data. LoadAsync rebuilds the map from the index through
 * IndexData, which yields entries with no AccessFile. GetCachedAccessFileAsync later checks an
 * entry against the source file and reads its data file on demand. Add registers a freshly built
 * AccessFile under a random unused file number, and SaveAsync writes the index plus the data files
 * of changed entries before clearing their change flags.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CompareTool.Exceptions;
using CompareTool.Model;
using Microsoft.Win32;

namespace CompareTool.Cache
{
    public class Cache
    {
        public enum ComparisonTypeEnum
        {
            /// <summary>
            /// 日付・サイズ
            /// </summary>
            SizeAndDate,
            /// <summary>
            /// サイズのみ
            /// </summary>
            Size
        }

        ComparisonTypeEnum _comparisonType = ComparisonTypeEnum.SizeAndDate;

        public ComparisonTypeEnum ComparisonType
        {
            get { return _comparisonType; }
            set { _comparisonType = value; }
        }

        /// <summary>
        /// 各キャッシュファイルが格納されているパス. appdataの下に作ります。
        /// </summary>
        string CachePath
        {
            get;
            set;
        }

        /// <summary>
        /// Folder name that GetCachePath joins onto the application data folder; the index and
        /// every data file sit directly inside it.
        /// </summary>
        private const string CacheFolderRootName = "CAAccessCache3";

        private ConcurrentDictionary<string, FileCache> FileCaches { get; set; } = new ConcurrentDictionary<string, FileCache>();

        /// <summary>
        /// Returns the cache folder and creates it first when absent, so callers can write into it
        /// without checking.
        /// </summary>
        private static string GetCachePath()
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), CacheFolderRootName);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            return dir;
        }

        public Cache(ComparisonTypeEnum comparisonType)
        {
            CachePath = GetCachePath();
            ComparisonType = comparisonType;
        }

        /// <summary>
        /// 起動時動作
        /// </summary>
        public async Task LoadAsync()
        {   
            var indexFile = new IndexData(CachePath);
            Dictionary<string, FileCache> cachedFiles = await indexFile.LoadAsync();
            // Replaces the map wholesale; when the index is missing, unreadable or of another
            // version, IndexData returns an empty dictionary and the cache starts empty.
            FileCaches = new ConcurrentDictionary<string, FileCache>(cachedFiles);
        }

        /// <summary>
        /// キャッシュ更新処理
        /// </summary>
        public async Task SaveAsync()
        {
            var file = new IndexData(CachePath);

            await file.SaveAsync(FileCaches.Values);

            // The flags are reset only after the files are written; if the save throws, they stay
            // set and the next save writes those data files again.
            foreach (var item in FileCaches)
            {
                item.Value.IsChanged = false;
            }
        }

        /// <summary>
        /// キャッシュをクリアします。
        /// </summary>
        public void ClearCache()
        {
            ClearCacheFiles();
            FileCaches = new ConcurrentDictionary<string, FileCache>();
        }

        /// <summary>
        /// キャッシュを完全に消します。
        /// </summary>
        public static void ClearCacheFiles()
        {
            try
            {
                // GetCachePath recreates the folder when it is missing, so this call has a folder
                // to delete; an IOException is swallowed so the temp folder below is still
                // cleared.
                Directory.Delete(GetCachePath(), true);
            }
            catch (IOException)
            {
            }

            AccessFile.DeleteFileTempFolder();
        }

        public async Task<FileCache> GetCachedAccessFileAsync(string originalFileName, bool isForceUseCache, Target.Target target)
        {
            // Lowercasing makes lookups ignore case, matching the key used by Add and FileCache:
            // C:\Db\A.accdb and c:\db\a.accdb hit the same entry.
            string normalizedFileName = originalFileName.ToLower();

            if (!FileCaches.TryGetValue(normalizedFileName, out FileCache fileCache))
            {
                return null;
            }

            //
            // 存在はするが、日付・サイズ・target設定について条件をチェックし、条件を満たさない場合はnullを返します。
            //
            if (!isForceUseCache && !fileCache.CheckAttributes(originalFileName, ComparisonType, target))
            {
                return null;
            }

            // Entries built from the index, and entries left unloaded by an earlier request, read
            // their data file here; a missing, undecryptable or outdated file ends the lookup with
            // null.
            if (!fileCache.IsLoaded)
            {
                bool loaded = await fileCache.LoadAccessFileAsync(CachePath).ConfigureAwait(false);
                if (!loaded)
                {
                    return null;
                }
            }

            //今回の対象以外を削除
            fileCache.TrimTarget(target);
            // The trim changes the cached AccessFile in place, so the returned object holds only
            // the requested object types. The entry is marked unloaded, so a later request reads
            // all of its object types from the data file again.
            fileCache.IsLoaded = false;
            return fileCache;
        }

        public void Add(AccessFile accessFile)
        {
            // 格納するのは小文字の正規化されたファイル名
            string normalizedFileName = accessFile.OriginalFileName.ToLower();
            // A number is drawn before the key is checked, so a replacement also gets its own data
            // file number.
            var fileCache = new FileCache(accessFile, GetNewCacheFileNo());

            // 同じキーが存在した場合はCacheFileを削除し、新しいキャッシュファイルを作成し登録する
            FileCaches.AddOrUpdate(normalizedFileName, fileCache, (key, cache) =>
            {
                // The old entry's data file is deleted before the new entry takes its key; the new
                // entry has IsChanged set, so the next SaveAsync writes its data file.
                FileCaches[normalizedFileName].RemoveCache(CachePath);
                FileCaches[normalizedFileName] = fileCache;
                return fileCache;
            });
        }

        public int GetNewCacheFileNo()
        {
            int newNo;
            Random rng = new Random();
            do
            {
                // Draws from 1 to 99999, because the upper bound is exclusive, and draws again
                // while any entry uses the number, since IndexData.SaveAsync finds each data file
                // by a number that must be unique.
                newNo = rng.Next(1, 100000);
            }
            while ((from file in FileCaches.Values where file.CacheFileNo == newNo select file).Count() > 0);

            return newNo;
        }
    }
}
