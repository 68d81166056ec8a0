/*
 * Provides the shared shape of serializable Access models: a name, a reflected property list and
 * lookup by property name. Subclasses must assign Reflect before calling GetProperties, because
 * property reading is delegated to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using CompareTool.Access;

#pragma warning disable CA1001
namespace CompareTool.Model
{
    /// <summary>
    /// Model関連クラスのベースとなる抽象クラスです。
    /// </summary>
    [DataContract]
    public abstract class ModelBase
    {
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Not marked as a data member, so it is left out of serialized output.
        /// </summary>
        protected Reflect Reflect { get; set; }

        [DataMember]
        public List<PropertySet> Properties { get; set; } = new List<PropertySet>();
        /// <summary>
        /// オブジェクトの全プロパティを取得する。
        /// </summary>
        /// <param name="obj">オブジェクト。</param>
        /// <param name="objType">オブジェクトの型（オブジェクトが COM オブジェクトの場合は IDispatch 型、ラップしている型を取得できない場合は現在の型を取得する）。</param>
        /// <returns>プロパティ配列。</returns>
        public List<PropertySet> GetProperties(object obj, Type? objType = null)
        {
            return Reflect.GetProperties(obj, objType);
        }

        /// <summary>
        /// 指定した名前のプロパティをPropertySet型で返す。
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public virtual PropertySet? GetProperty(string name)
        {
            // The name match is ordinal and case-sensitive; this returns null when nothing matches
            // and throws if the name occurs more than once.
            return Properties.Count == 0
                ? null
                : Properties.DefaultIfEmpty(null)
                    .SingleOrDefault(p => p.Name.Equals(name));
        }
    }
}
