/*
 * Reads and writes the index file, which lists every cache entry as a MetaInfo keyed by lowercased
 * source path. SaveAsync rebuilds both collections from the current FileCache entries, writes the
 * index, then writes the data files of changed entries. LoadAsync turns a readable index of the
 * current version back into unloaded FileCache entries.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using C1.Zip;
using CompareTool.Classes;
using CompareTool.Exceptions;

namespace CompareTool.Cache
{
    /// <summary>
    /// インデックスファイルのデータ構造。この中にファイルパスと日付の関係を格納する
    /// </summary>
    [DataContract(Name = "Index")]
    public class IndexData
    {
        /// <summary>
        /// Written into the index and into each data file; on load, a different value makes the
        /// whole cache read as empty.
        /// </summary>
        public const int CurrentCacheFileVersionNo = 6;

        /// <summary>
        /// キャッシュファイルのバージョン番号
        /// </summary>
        [DataMember]
        public int CacheFileVersion { get; set; }

        [DataMember]
        public ConcurrentDictionary<string, MetaInfo> MetaInfos { get; set; } 
        
        [IgnoreDataMember]
        public ConcurrentBag<FileData> Files { get; set; }

        [IgnoreDataMember]
        public string CachePath { get; private set; }

        const string IndexFileName = "i.en1";

        public IndexData(string cachePath)
        {
            CachePath = cachePath;
            MetaInfos = new ConcurrentDictionary<string, MetaInfo>();
            Files = new ConcurrentBag<FileData>();
            CacheFileVersion = CurrentCacheFileVersionNo;
        }

        /// <summary>
        /// ファイル書き込み処理。指定したキャッシュに対してメタファイルを作成する
        /// 
        /// また、変更のあるキャッシュのみをファイル出力する
        /// </summary>
        /// <param name="fileCaches"></param>
        public async Task SaveAsync(ICollection<FileCache> fileCaches)
        {
            MetaInfos = new ConcurrentDictionary<string, MetaInfo>();
            Files = new ConcurrentBag<FileData>();

            foreach (FileCache cache in fileCaches)
            {
                // A duplicate OriginalFileName stops the save with InnerException 211 before
                // anything is written.
                if (!MetaInfos.TryAdd(cache.OriginalFileName, new MetaInfo(cache, CurrentCacheFileVersionNo)))
                {
                    throw new InnerException(211, "追加に失敗しました。");
                }
                Files.Add(new FileData(cache, CurrentCacheFileVersionNo, CachePath));
            }

            // 1. サマリファイル作成

            string tempZipFileName = Path.Combine(CachePath, IndexFileName + ".zip");
            // The index is written first; an entry whose data file is missing later loads as null
            // through FileData.LoadAsync and so counts as a miss.
            await XmlManager.SaveXmlFileAsync<IndexData>(this, tempZipFileName, Path.Combine(CachePath, IndexFileName));

            // 2. 更新があったキャッシュファイルを上書き
            foreach (var meta in (from m in MetaInfos.Values where m.IsChanged select m))
            {
                // Single needs exactly one FileData for each number and throws otherwise, which is
                // why Cache.GetNewCacheFileNo skips numbers already in use.
                await Files.Single(f => f.CacheFileNo == meta.CacheFileNo).SaveAsync();
            }
        }

        /// <summary>
        /// メタファイルを格納したキャッシュファイルを空のキャッシュファイルに復旧する
        /// </summary>
        public async Task<Dictionary<string, FileCache>> LoadAsync()
        {
            var data = await XmlManager.LoadXmlFileAsync<IndexData>(CachePath, IndexFileName);

            // A missing, empty, undecryptable or outdated index yields an empty map instead of an
            // error.
            if (data == null || data.CacheFileVersion != CurrentCacheFileVersionNo)
            {
                return new Dictionary<string, FileCache>();
            }

            // These entries have no AccessFile and IsLoaded is false; a data file is read only
            // when its entry is requested.
            return data.MetaInfos.Select(meta => new FileCache(meta.Value))
                        .ToDictionary(fc => fc.OriginalFileName, fc => fc);
        }
    }
}
