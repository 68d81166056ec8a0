/*
 * Serialization contract for cache metadata: the source file name, the cache file number, the
 * size, the creation and update times, the comparison target, and a flag tied to the module limit
 * under an invalid license.
 */
using CompareTool.Target;
using System;
using System.Runtime.Serialization;

namespace CompareTool.Cache {
    public interface IMeta {
        [DataMember]
        string OriginalFileName { get; set; }

        [DataMember]
        int CacheFileNo { get; set; }

        [DataMember]
        int Size { get; set; }

        [DataMember]
        DateTime CreatedDateTime { get; set; }

        [DataMember]
        DateTime UpdatedDateTime { get; set; }

        [DataMember]
        Target.Target Target { get; set; }

        [DataMember]
        bool IsMaxModules_At_InValidLicense { get; set; }
    }
}
