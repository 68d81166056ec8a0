/*
 * Builds a line-by-line comparison of two code objects, either of which may be absent. The
 * constructor normalizes both sides, pairs lines purely by position, and records a DiffCodeLine
 * for each index up to the longer length. It then derives the overall DiffType and Name from which
 * sides exist and whether every paired line matched.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CompareTool.Diff
{
    public abstract class DiffCode : DiffBase
    {
        /// <summary>
        /// オブジェクト①
        /// </summary>
        public Model.Code Object1 { get; private set; }
        /// <summary>
        /// オブジェクト②
        /// </summary>
        public Model.Code Object2 { get; private set; }
        /// <summary>
        /// 差分検出した全行
        /// </summary>
        public List<DiffCodeLine> Lines { get; set; } = new List<DiffCodeLine>();
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="obj1">オブジェクト①。</param>
        /// <param name="obj2">オブジェクト②。</param>
        /// <param name="parentName">親のオブジェクト名。</param>
        public DiffCode(Model.Code obj1, Model.Code obj2, string parentName) : base(typeof(Model.Code), parentName)
        {
            this.Object1 = obj1;
            this.Object2 = obj2;

            // A missing object is treated as having no lines, so every line of the other side ends
            // up one-sided.
            var lines1 = obj1 == null ? new List<string>() : obj1.GetNormalizedLines();
            var lines2 = obj2 == null ? new List<string>() : obj2.GetNormalizedLines();

            int count1 = lines1.Count, count2 = lines2.Count;
            // Lines are paired by index, not aligned: with 3 lines against 5, indices 0–2 are
            // compared and 3–4 become Obj2Only, and one line inserted early on makes every later
            // pair NotEquals.
            for (int i = 0; i < Math.Max(count1, count2); i++)
            {
                DiffCodeLine line;
                if (i < count1 && i < count2 && !DiffCodeLine.IsEqualsLine(lines1[i], lines2[i]))
                {
                    line = new DiffCodeLine(lines1[i], lines2[i], DiffCommon.DiffTypeEnum.NotEquals);
                }
                else if (i >= count1)
                {
                    line = new DiffCodeLine(null, lines2[i], DiffCommon.DiffTypeEnum.Obj2Only);
                }
                else if (i >= count2)
                {
                    line = new DiffCodeLine(lines1[i], null, DiffCommon.DiffTypeEnum.Obj1Only);
                }
                else
                {
                    line = new DiffCodeLine(lines1[i], lines2[i], DiffCommon.DiffTypeEnum.Equals);
                }
                this.Lines.Add(line);
            }

            if (obj1 == null && obj2 != null)
            {
                // オブジェクト2のみ存在する
                this.DiffType = DiffCommon.DiffTypeEnum.Obj2Only;
                Name = obj2.Name;
            }
            else if (obj1 != null && obj2 == null)
            {
                // オブジェクト1のみ存在する
                this.DiffType = DiffCommon.DiffTypeEnum.Obj1Only;
                Name = obj1.Name;
            }
            else
            {
                // Reached when both objects exist; an empty Lines list also counts as Equals,
                // because TrueForAll is true when there are no elements.
                this.DiffType = Lines.TrueForAll(l => l.DiffType == DiffCommon.DiffTypeEnum.Equals)
                    ? DiffCommon.DiffTypeEnum.Equals
                    : DiffCommon.DiffTypeEnum.NotEquals;
                Name = obj1.Name;
            }
        }

    }
}
