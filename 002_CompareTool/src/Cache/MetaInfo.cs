/*
 * Per-entry record stored in the index. The constructor takes a snapshot of a FileCache's source
 * path, data file number, size, times, object types and cache version during IndexData.SaveAsync.
 */
using System;
using System.Runtime.Serialization;
using CompareTool.Exceptions;
using CompareTool.Target;

namespace CompareTool.Cache
{
    [DataContract]
    public class MetaInfo : IMeta
    {
        /// <summary>
        /// キャッシュファイルのバージョン番号
        /// </summary>
        [DataMember]
        public int CacheFileVersionNo { get; set; }

        [DataMember]
        public string OriginalFileName { get; set; }

        [DataMember]
        public int CacheFileNo { get; set; }

        [DataMember]
        public int Size { get; set; }

        [DataMember]
        public DateTime CreatedDateTime { get; set; }

        /// <summary>
        /// 変更時刻
        /// </summary>
        [DataMember]
        public DateTime UpdatedDateTime { get; set; }

        [DataMember]
        public Target.Target Target { get; set; }

        [DataMember]
        public bool IsMaxModules_At_InValidLicense { get; set; }

        /// <summary>
        /// Not serialized, so it is false after loading; IndexData.SaveAsync uses it to pick which
        /// data files to write.
        /// </summary>
        [IgnoreDataMember]
        public bool IsChanged { get; set; }

        public MetaInfo(FileCache fileCache, int currentCacheFileVersionNo)
        {
            OriginalFileName = fileCache.OriginalFileName;
            CacheFileNo = fileCache.CacheFileNo;
            Target = fileCache.Target;
            Size = fileCache.Size;
            CreatedDateTime = fileCache.CreatedDateTime;
            UpdatedDateTime = fileCache.UpdatedDateTime;
            CacheFileVersionNo = currentCacheFileVersionNo;
            IsChanged = fileCache.IsChanged;
            IsMaxModules_At_InValidLicense = fileCache.IsMaxModules_At_InValidLicense;
        }
    }
}
