/*
 * Holds one cached source file's attributes, the object types it was read with and, once loaded,
 * its AccessFile. It is built either from a live AccessFile, reading size and times from the file
 * on disk and marked changed, or from a MetaInfo read out of the index, marked unchanged and
 * unloaded. CheckAttributes and CheckContents decide whether the entry still matches the file on
 * disk and covers the requested object types. LoadAccessFileAsync reads the data file numbered
 * CacheFileNo, and TrimTarget then drops the object types not asked for.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using CompareTool.Classes;
using CompareTool.Model;
using CompareTool.Target;

namespace CompareTool.Cache
{
    public class FileCache : IMeta, IFile
    {
        /// <summary>
        ///  純粋なAccessファイル名。
        /// </summary>
        public string OriginalFileName { get; set; }

        /// <summary>
        /// キャッシュファイル番号
        /// </summary>
        public int CacheFileNo { get; set; }

        /// <summary>
        /// キャッシュファイルのサイズ
        /// </summary>
        public int Size { get; set; }

        /// <summary>
        /// 作成日時
        /// </summary>
        public DateTime CreatedDateTime { get; set; }

        /// <summary>
        /// 更新日時
        /// </summary>
        public DateTime UpdatedDateTime { get; set; }

        /// <summary>
        /// ロード時のTarget
        /// </summary>
        public Target.Target Target { get; set; }

        public bool IsMaxModules_At_InValidLicense
        {
            get;
            set;
        }

        /// <summary>
        /// アクセスファイル。Cache管理から外れた時点でnullになる
        /// </summary>
        public AccessFile AccessFile { get; set; }

        /// <summary>
        /// Set when the entry is built from a live AccessFile; MetaInfo copies it, and
        /// IndexData.SaveAsync writes data files only for entries where it is true.
        /// </summary>
        public bool IsChanged { get; set; }

        /// <summary>
        /// True only after LoadAccessFileAsync succeeds; while it is false,
        /// Cache.GetCachedAccessFileAsync reads the data file before returning the entry.
        /// </summary>
        public bool IsLoaded { get; set; }

        /// <summary>
        /// ファイル情報から初期化して作ります。
        /// </summary>
        /// <param name="accessFile"></param>
        /// <param name="cacheFileNo"></param>
        public FileCache(AccessFile accessFile, int cacheFileNo)
        {
            AccessFile = accessFile;
            // Lowercased to match the dictionary key. FileInfo reads attributes through the path
            // as given, for a case-sensitive file system.
            OriginalFileName = accessFile.OriginalFileName.ToLower();
            Target = accessFile.Target;
            CacheFileNo = cacheFileNo;
            IsMaxModules_At_InValidLicense = accessFile.IsMaxModules_At_InValidLicense;

            // Attributes come from the file as it is now, and CheckAttributes later compares them
            // with a fresh FileInfo; Length throws FileNotFoundException when the file does not
            // exist.
            FileInfo fi = new FileInfo(accessFile.OriginalFileName);
            CreatedDateTime = fi.CreationTime;
            UpdatedDateTime = fi.LastWriteTime;
            Size = (int)fi.Length;

            // IsLoaded keeps its default of false, so a later lookup reads the data file instead
            // of returning this AccessFile directly.
            IsChanged = true;
        }

        /// <summary>
        /// メタ情報から初期化して作ります
        /// </summary>
        /// <param name="meta"></param>
        public FileCache(MetaInfo meta)
        {
            // AccessFile stays null until LoadAccessFileAsync reads the data file numbered
            // CacheFileNo.
            AccessFile = null;
            OriginalFileName = meta.OriginalFileName;
            Target = meta.Target;
            CacheFileNo = meta.CacheFileNo;
            IsMaxModules_At_InValidLicense = meta.IsMaxModules_At_InValidLicense;
            
            CreatedDateTime = meta.CreatedDateTime;
            UpdatedDateTime = meta.UpdatedDateTime;
            Size = meta.Size;

            IsChanged = false;
            IsLoaded = false;
        }

        public async Task<bool> LoadAccessFileAsync(string cachePath)
        {
            // FileData.LoadAsync gives null for a missing, empty, undecryptable or outdated data
            // file, and that case clears AccessFile so no earlier object stays attached.
            var data = await FileData.LoadAsync(CacheFileNo, cachePath).ConfigureAwait(false);
            if (data != null)
            {
                AccessFile = data.AccessFile;
                IsLoaded = true;
            }
            else
            {
                AccessFile = null;
                IsLoaded = false;
            }
            return IsLoaded;
        }

        /// <summary>
        /// TargetによりTryに入ったキャッシュを採用するかどうかを決めます。
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public bool CheckContents(Target.Target target)
        {
                
            // Rejects the entry when any requested object type was not read into the cache. For
            // example, a request with FormVBA against a cache loaded with FormVBA false returns
            // false. A request for fewer types than were cached returns true, and TrimTarget
            // removes the rest.
            if ((target.FormDesign && !Target.FormDesign) ||
                (target.FormVBA && !Target.FormVBA) ||
                (target.ReportDesign && !Target.ReportDesign) ||
                (target.ReportVBA && !Target.ReportVBA) ||
                (target.StandardModule && !Target.StandardModule) ||
                (target.ClassModule && !Target.ClassModule))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ファイルが同一かどうか。
        /// </summary>
        /// <param name="originalFileName"></param>
        /// <param name="comparisonType"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public bool CheckAttributes(string originalFileName, Cache.ComparisonTypeEnum comparisonType, Target.Target target)
        {
            // Length and the times are read from the file now, and Length throws
            // FileNotFoundException when the file has gone.
            FileInfo fi = new FileInfo(originalFileName);

            switch (comparisonType)
            {
                case Cache.ComparisonTypeEnum.SizeAndDate:
                    // Size and both times must match exactly, so a file touched without a size
                    // change fails here but passes under Size.
                    if (Size == (int)fi.Length &&
                                 CreatedDateTime == fi.CreationTime &&
                                 UpdatedDateTime == fi.LastWriteTime &&
                                 CheckContents(target))
                    {
                        return true;
                    }
                    break;

                case Cache.ComparisonTypeEnum.Size:
                    // Only the length is compared, so an edit that keeps the byte count still hits
                    // the cache.
                    if (Size == (int)fi.Length &&
                         CheckContents(target))
                    {
                        return true;
                    }
                    break;

                default:
                    // Reached only for enum values other than the two handled above.
                    throw new NotImplementedException();
            }

            return false;
        }

        /// <summary>
        /// Targetによりキャッシュからカレントに必要なデータに絞る
        /// </summary>
        /// <param name="target"></param>
        public void TrimTarget(Target.Target target)
        {
            //今回の対象以外を削除
            if (!target.FormDesign)
            {
                // Changes the loaded AccessFile in place and needs it to be non-null;
                // Cache.GetCachedAccessFileAsync loads it before calling.
                AccessFile.ClearFormDesigns();
            }
            if (!target.FormVBA)
            {
                AccessFile.ClearFormModules();
            }
            if (!target.ReportDesign)
            {
                AccessFile.ClearReportDesigns();
            }
            if (!target.ReportVBA)
            {
                AccessFile.ClearReportModules();
            }
            if (!target.StandardModule)
            {
                AccessFile.ClearStandardModules();
            }
            if (!target.ClassModule)
            {
                AccessFile.ClearClassModules();
            }
        }

        public void ResetChange()
        {
            IsChanged = false;
        }

        public void RemoveCache(string cachePath)
        {
            // Deletes only the data file; the entry itself stays in whatever map holds it.
            FileData.RemoveCacheFile(CacheFileNo, cachePath);
        }
    }
}
