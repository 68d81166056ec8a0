/*
 * Holds one reflected property as a name, value and type, and defines when two properties are
 * equal for diffing. COM-object values are not kept, only flagged, so the snapshot stays
 * serializable. Equality requires the same name, the same COM flag and equal values, with arrays
 * compared element by element.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using CompareTool.Classes;

namespace CompareTool.Model
{
    /// <summary>
    /// プロパティを表すクラス。
    /// </summary>
    [DataContract]
    public class PropertySet : IEquatable<PropertySet>
    {
        private object _value;

        /// <summary>
        /// プロパティ名。
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// プロパティ値。
        /// </summary>
        [DataMember]
        public object Value
        {
            get
            {
                return this._value;
            }

            set
            {
                this._value = value;
                // Setting a non-null value also records its runtime type; a null leaves Type
                // unchanged.
                if (value != null)
                {
                    this.Type = value.GetType();
                }
            }
        }

        /// <summary>
        /// プロパティの型。
        /// </summary>
        [IgnoreDataMember]
        public string TypeName
        {
            get
            {
                return this.Type?.Name;
            }
            // The setter discards its value, so TypeName always reflects Type.
            set
            {
            }
        }

        /// <summary>
        /// プロパティの型。
        /// </summary>
        [DataMember]
        public Type Type { get; set; }

        /// <summary>
        /// COMオブジェクトであるかどうか。
        /// COMオブジェクトはDataContract.Serializeだとシリアライズできないので、空のプロパティとして保存する。
        /// </summary>
        [DataMember]
        public bool IsComObject { get; set; }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="name">プロパティ名。</param>
        /// <param name="value">プロパティ値。</param>
        /// <param name="type">プロパティの型。</param>
        /// <param name="isComObject">COMオブジェクトかどうか。</param>
        public PropertySet(string name, object value, Type type, bool isComObject = false)
        {
            this.Name = name;
            // Value is assigned before Type, so the explicit type argument overrides the runtime
            // type recorded by the setter; COM values are stored as null.
            this.Value = isComObject ? null : value;
            this.Type = type;
            this.IsComObject = isComObject;
        }

        /// <summary>
        /// 値が等価か判定する。
        /// リストは要素ごとに等価判定する。
        /// リスト以外はSystem.Object.Equalsで判定する。
        /// </summary>
        /// <param name="dest">比較先の値。</param>
        /// <returns>結果。</returns>
        public bool Equals(PropertySet dest)
        {
            // Because the COM flag is compared, a COM property and a plain property with a null
            // value are not equal, even though both hold null.
            return string.Equals(this.Name, dest.Name)
                && Equals(this.IsComObject, dest.IsComObject)
                && this.ValueEquals(this.Value, dest.Value);
        }

        /// <summary>
        /// 値が等価判定する。
        /// リストは要素ごとに等価判定する。
        /// リスト以外はSystem.Object.Equalsで判定する。
        /// </summary>
        /// <param name="x">値1。</param>
        /// <param name="y">値2。</param>
        /// <returns>結果。</returns>
        private bool ValueEquals(object x, object y)
        {
            // Arrays are compared in order using each element's Equals, so two distinct int[] {1,
            // 2} instances are equal while {2, 1} is not; an array against a non-array goes to
            // ObjectComparison.
            if (x is Array a && y is Array b)
            {
                return a.Cast<object>().SequenceEqual(b.Cast<object>());
            }
            else
            {
                return ObjectComparison.IsEqualsObject(x, y);
            }
        }
    }
}
