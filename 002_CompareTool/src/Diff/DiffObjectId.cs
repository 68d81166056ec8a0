/*
 * Hands out sequential numeric ids from one lazily created shared instance; the first id returned
 * is 0, then 1, 2 and so on.
 */
using System;

namespace CompareTool.Diff
{
    public class DiffObjectId
    {
        private static readonly Lazy<DiffObjectId> _instance = new Lazy<DiffObjectId>();
        public static DiffObjectId Instance => _instance.Value;
        private long _id;
        public DiffObjectId()
        {
            _id = 0;
        }

        public long GetNewId()
        {
            // 取得後にインクリメント
            return _id++;
        }
    }
}
