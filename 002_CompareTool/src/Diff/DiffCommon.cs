/*
 * Defines the diff kinds shared by code, line and control comparisons, telling equal, one-sided
 * and differing pairs apart.
 */
namespace CompareTool.Diff
{
    public class DiffCommon
    {
        /// <summary>
        /// 差分種別
        /// </summary>
        public enum DiffTypeEnum
        {
            Null = -1,
            Equals = 0,
            Obj2Only = 1,
            Obj1Only = 2,
            NotEquals = 3,
        }
    }
}
