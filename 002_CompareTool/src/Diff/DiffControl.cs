/*
 * Compares two form or report controls by their properties, allowing either control to be missing.
 * The constructor takes name and type display data from whichever side exists, preferring the
 * first. It fills Properties with one DiffPropertySet per property: one-sided entries when a
 * control is missing, otherwise properties matched by name across both controls. The control's
 * DiffType is Equals only when nothing is one-sided and every matched pair reports Equals.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Model = CompareTool.Model;

namespace CompareTool.Diff
{
    public class DiffControl : DiffBase
    {
        /// <summary>
        /// オブジェクト①
        /// </summary>
        public Model.Control Object1 { get; private set; }
        /// <summary>
        /// オブジェクト②
        /// </summary>
        public Model.Control Object2 { get; private set; }
        /// <summary>
        /// コントロール種別名
        /// </summary>
        public string ControlTypeName { get; private set; }
        /// <summary>
        /// コントロール種別アイコン
        /// </summary>
        public Image ControlTypeImage { get; private set; }
        /// <summary>
        /// 差分検出した全プロパティリスト
        /// </summary>
        public List<DiffPropertySet> Properties { get; set; } = new List<DiffPropertySet>();

        public DiffControl(Model.Control obj1, Model.Control obj2, string parentName) : base(typeof(Model.Control), parentName)
        {
            this.Object1 = obj1;
            this.Object2 = obj2;

            if (obj1 == null && obj2 != null)
            {
                // オブジェクト2のみ存在する
                this.DiffType = DiffCommon.DiffTypeEnum.Obj2Only;
                Name = obj2.Name;
                ControlTypeName = obj2.ControlTypeName;
                ControlTypeImage = obj2.ControlTypeImage;
                // With only the second control present, each of its properties becomes an entry
                // with null on the first side.
                var obj2Props = obj2.Properties.Select(p => new DiffPropertySet(null, p, this.Name));
                Properties.AddRange(obj2Props);
            }
            else if (obj1 != null && obj2 == null)
            {
                // オブジェクト1のみ存在する
                this.DiffType = DiffCommon.DiffTypeEnum.Obj1Only;
                Name = obj1.Name;
                ControlTypeName = obj1.ControlTypeName;
                ControlTypeImage = obj1.ControlTypeImage;
                var obj1Props = obj1.Properties.Select(p => new DiffPropertySet(p, null, this.Name));
                Properties.AddRange(obj1Props);
            }
            else
            {
                Name = obj1.Name;
                ControlTypeName = obj1.ControlTypeName;
                ControlTypeImage = obj1.ControlTypeImage;
                // Properties are matched by exact name via GetProperty, and the list ends up
                // ordered first-only, second-only, then matched pairs in the first control's
                // property order.
                var obj1Only = obj1.Properties.Where(p => obj2.GetProperty(p.Name) == null).Select(p => new DiffPropertySet(p, null, this.Name));
                Properties.AddRange(obj1Only);
                var obj2Only = obj2.Properties.Where(p => obj1.GetProperty(p.Name) == null).Select(p => new DiffPropertySet(null, p, this.Name));
                Properties.AddRange(obj2Only);

                var matched = obj1.Properties.Where(p => obj2.GetProperty(p.Name) != null)
                .Select(p => new DiffPropertySet(p, obj2.GetProperty(p.Name), this.Name));
                Properties.AddRange(matched);

                // Example: identical property sets except for one extra property on the second
                // control give one second-only entry, so the result is NotEquals even if all
                // matched values agree.
                this.DiffType = (obj1Only.Count() == 0 && obj2Only.Count() == 0 && matched.All(b => b.DiffType == DiffCommon.DiffTypeEnum.Equals))
                    ? DiffCommon.DiffTypeEnum.Equals
                    : DiffCommon.DiffTypeEnum.NotEquals;
            }
        }
    }
}
