/*
 * Serialization contract for cache entries that carry an AccessFile.
 */
using CompareTool.Model;
using System.Runtime.Serialization;

namespace CompareTool.Cache {
    public interface IFile {
        [DataMember]
        AccessFile AccessFile { get; set; }
    }
}
