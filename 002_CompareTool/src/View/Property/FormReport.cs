/*
 * Turns one diffed form or report into a tree node. Its sections become Section children, kept in
 * their source order, and each section sorts its own controls by name.
 */
using CompareTool.Diff;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace CompareTool.View.Property
{
    public class FormReport : NodeBase
    {
        public List<Section> Sections { get; set; }

        /// <summary>
        /// Constoructor
        /// </summary>
        /// <param name="name"></param>
        /// <param name="diffType"></param>
        /// <param name="sections"></param>
        /// <param name="objectId"></param>
        /// <param name="objectTypeName"></param>
        /// <param name="icon"></param>
        public FormReport(string name,
            DiffCommon.DiffTypeEnum diffType,
            List<DiffSection> sections,
            string objectId,
            string objectTypeName,
            Image icon)
        {
            Name = name;
            DiffType = diffType;
            Sections = new List<Section>();
            ObjectType = objectTypeName;
            IconImage = icon;
            // Null section entries are skipped. The list itself must not be null, because Where
            // throws on a null source.
            foreach (DiffSection section in sections.Where(s => s != null))
            {
                this.Sections.Add(new Section(section.Name, section.DiffType, section.Controls, section.ObjectId));
            }
            // ObjectType takes the caller's label, such as フォーム or レポート.
            ObjectId = objectId;
        }
    }
}
