/*
 * Collection editor that limits a column collection to C1TreeColumn items and gives new columns a
 * localized default name.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using C1.Win.TreeView.Localization;

namespace C1.Win.TreeView.Design
{
    /// <summary>
    /// Represents C1TreeColumn collection editor.
    /// </summary>
    internal class ColumnCollectionEditor : CollectionEditor
    {
        public ColumnCollectionEditor(Type type)
            : base(type) { }

        protected override Type CreateCollectionItemType()
        {
            return typeof(C1TreeColumn);
        }

        /// <summary>
        /// The add list offers this single type only.
        /// </summary>
        protected override Type[] CreateNewItemTypes()
        {
            return new Type[] { typeof(C1TreeColumn) };
        }

        protected override object CreateInstance(Type itemType)
        {
            object instance = base.CreateInstance(itemType);
            C1TreeColumn column = instance as C1TreeColumn;
            // Name and header are set only when the collection belongs to a C1TreeView; otherwise
            // the column keeps whatever base.CreateInstance produced.
            if (column != null && Context != null && Context.Instance is C1TreeView)
            {
                column.Name = DesignStrings.NewColName;
                column.HeaderText = DesignStrings.NewColName;
            }
            return instance;
        }
    }
}
