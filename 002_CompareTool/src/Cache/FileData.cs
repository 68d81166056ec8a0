/*
 * Serialized form of one entry's data file: the cache version, the entry number and the
 * AccessFile. LoadAsync reads and checks a data file by number, SaveAsync writes an instance built
 * from a FileCache, and RemoveCacheFile deletes one.
 */
using CompareTool.Classes;
using CompareTool.Model;
using System.IO;
using System.Runtime.Serialization;
using System.Threading.Tasks;

namespace CompareTool.Cache
{
    [DataContract]
    public class FileData : IFile
    {
        /// <summary>
        /// Not serialized, so an instance read by LoadAsync has no CachePath; only instances from
        /// the constructor can be saved.
        /// </summary>
        [IgnoreDataMember]
        string CachePath
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public string CacheFullFileName
        {
            get
            {
                return GetCacheFileName(CachePath, CacheFileNo);
            }
        }

        public static string GetCacheFileName(string cachePath, int cacheFileNo)
        {
            // Pads the number to eight digits, so 42 gives f00000042.en1 inside cachePath.
            return Path.Combine(cachePath, string.Format("f{0:00000000}.en1", cacheFileNo));
        }

        /// <summary>
        /// キャッシュファイルのバージョン番号
        /// </summary>
        [DataMember]
        public int CacheFileVersionNo { get; set; }

        /// <summary>
        /// キャッシュファイル番号
        /// </summary>
        [DataMember]
        public int CacheFileNo { get; set; }

        /// <summary>
        /// Accessファイル情報
        /// </summary>
        [DataMember]
        public AccessFile AccessFile { get; set; }
        
        /// <summary>
        /// ファイル情報から初期化して作ります。
        /// </summary>
        /// <param name="fileCache"></param>
        public FileData(FileCache fileCache, int currentCacheFileVersionNo, string cachePath)
        {
            AccessFile = fileCache.AccessFile;
            CacheFileVersionNo = currentCacheFileVersionNo;
            CacheFileNo = fileCache.CacheFileNo;
            CachePath = cachePath;
        }


        /// <summary>
        /// 指定したフォルダからキャッシュファイルを読み込む
        /// </summary>
        /// <param name="cacheFileNo"></param>
        /// <param name="cachePath"></param>
        /// <returns></returns>
        public static async Task<FileData> LoadAsync(int cacheFileNo, string cachePath)
        {
            var data = await XmlManager.LoadXmlFileAsync<FileData>(cachePath, GetCacheFileName(cachePath, cacheFileNo)).ConfigureAwait(false);

            // A file written under another version constant counts as absent, so raising
            // IndexData.CurrentCacheFileVersionNo invalidates every data file.
            if (data == null || data.CacheFileVersionNo != IndexData.CurrentCacheFileVersionNo)
            {
                return null;
            }

            return data;
        }


        public async Task SaveAsync()
        {
            // CacheFullFileName is already rooted, so Path.Combine returns it unchanged and the
            // temporary zip sits beside the data file with .zip appended.
            string tempZipFileName = Path.Combine(CachePath, CacheFullFileName + ".zip");
            await XmlManager.SaveXmlFileAsync<FileData>(this, tempZipFileName, CacheFullFileName);
        }

        public static void RemoveCacheFile(int cacheFileNo, string cachePath)
        {
            try
            {
                // File.Delete does nothing for a missing file and an IOException is swallowed, but
                // other exceptions still reach the caller.
                System.IO.File.Delete(GetCacheFileName(cachePath, cacheFileNo));
            }
            catch (System.IO.IOException)
            {
                return;
            }
        }
    }
}
