/*
 * Models one Access control as a name plus a reflected property list, and maps its ControlType
 * property to a Japanese display name and a tree icon. The Access-based constructor copies the
 * name and reads all properties through the Reflect helper, which must be assigned before
 * GetProperties runs. Type name and image are not stored. Both getters look up the ControlType
 * property each time, convert it to a 16-bit integer and consult a static table, falling back to
 * null or an unknown icon.
 */
using CompareTool.Access;
using CompareTool.Diff;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using Xml = System.Xml.Linq;

namespace CompareTool.Model
{
    using Access = Microsoft.Office.Interop.Access;

    [DataContract]
    public class Control : ModelBase
    {
        #region 名称辞書

        /// <summary>
        /// Access型の定数と名称の辞書
        /// </summary>
        private static readonly Dictionary<int, (string name, Image image)> ControlTypeNames
            = new Dictionary<int, (string name, Image image)>
            {
                { (short)Access.AcControlType.acAttachment, ("添付ファイル", ResourceImages.AttachmentTreeIcon) },
                { (short)Access.AcControlType.acBoundObjectFrame, ("連結オブジェクトフレーム", ResourceImages.BoundObjectFrameTreeIcon) },
                { (short)Access.AcControlType.acCheckBox, ("チェックボックス", ResourceImages.CheckBoxTreeIcon) },
                { (short)Access.AcControlType.acComboBox, ("コンボボックス", ResourceImages.ComboboxTreeIcon) },
                { (short)Access.AcControlType.acCommandButton, ("コマンドボタン", ResourceImages.ButtonTreeIcon) },
                { (short)Access.AcControlType.acCustomControl, ("ActiveX", ResourceImages.CustomControlTreeIcon) },
                { (short)Access.AcControlType.acEmptyCell, ("空白セル", ResourceImages.EmptyCellTreeIcon) },
                { (short)Access.AcControlType.acImage, ("イメージ", ResourceImages.ImageTreeIcon) },
                { (short)Access.AcControlType.acLabel, ("ラベル", ResourceImages.LabelTreeIcon) },
                { (short)Access.AcControlType.acLine, ("直線", ResourceImages.LineTreeIcon) },
                { (short)Access.AcControlType.acListBox, ("リストボックス", ResourceImages.ListBoxTreeIcon) },
                { (short)Access.AcControlType.acNavigationButton, ("ナビゲーションボタン", ResourceImages.NavigationButtonTreeIcon) },
                { (short)Access.AcControlType.acNavigationControl, ("ナビゲーションコントロール", ResourceImages.NavigationControlTreeIcon) },
                { (short)Access.AcControlType.acObjectFrame, ("非連結オブジェクトフレーム", ResourceImages.ObjectFrameTreeIcon) },
                { (short)Access.AcControlType.acOptionButton, ("オプションボタン", ResourceImages.OptionButtonTreeIcon) },
                { (short)Access.AcControlType.acOptionGroup, ("オプションボタングループ", ResourceImages.OptionGroupTreeIcon) },
                { (short)Access.AcControlType.acPage, ("タブページ", ResourceImages.TabPageTreeIcon) },
                { (short)Access.AcControlType.acPageBreak, ("改ページ", ResourceImages.PageBreakTreeIcon) },
                { (short)Access.AcControlType.acRectangle, ("四角形", ResourceImages.RectangleTreeIcon) },
                { (short)Access.AcControlType.acSubform, ("サブフォーム/サブレポート", ResourceImages.SubFormTreeIcon) },
                { (short)Access.AcControlType.acTabCtl, ("タブ", ResourceImages.TabTreeIcon) },
                { (short)Access.AcControlType.acTextBox, ("テキストボックス", ResourceImages.TextboxTreeIcon) },
                { (short)Access.AcControlType.acToggleButton, ("トグルボタン", ResourceImages.ToggleButtonTreeIcon) },
                { (short)Access.AcControlType.acWebBrowser, ("Webブラウザ", ResourceImages.BrowserTreeIcon) },
                { 134, ("Edgeブラウザ", ResourceImages.EdgeBrowserTreeIcon) },
                { 133, ("モダングラフ", ResourceImages.GraphTreeIcon) },
                { 113, ("OLEグラフ", ResourceImages.GraphTreeIcon) },
            };

        #endregion

        /// <summary>
        /// Keys in the static table are control-type numbers cast to short, which matches the Int16
        /// conversion used here; three entries use plain numeric keys instead of enumeration
        /// constants, and two of them share the graph icon.
        /// </summary>
        public string ControlTypeName
            
        {
            get
            {
                var controlTypeProperty = GetProperty("ControlType");
                // A missing ControlType property or a code absent from the table yields null, so
                // callers must expect no name.
                return controlTypeProperty != null && ControlTypeNames.ContainsKey(Convert.ToInt16(controlTypeProperty.Value))
                    ? ControlTypeNames[Convert.ToInt16(controlTypeProperty.Value)].name
                    : null;
            }
        }

        public Image ControlTypeImage
        {
            get
            {
                var controlTypeProperty = GetProperty("ControlType");
                // Unlike the name, the image is never null: unknown or missing types get
                // UnknownTreeIcon.
                return controlTypeProperty != null && ControlTypeNames.ContainsKey(Convert.ToInt16(controlTypeProperty.Value))
                    ? ControlTypeNames[Convert.ToInt16(controlTypeProperty.Value)].image
                    : ResourceImages.UnknownTreeIcon;
            }
        }

        /// <summary>
        /// Name and properties are read here while the COM control is still live; Section releases
        /// that COM object right after this constructor returns.
        /// </summary>
        public Control(Access.Control control, Reflect reflect)
        {
            Reflect = reflect;
            Name = control.Name;
            Properties = GetProperties(control);
        }

        /// <summary>
        /// Leaves Name unset and Properties as the base class's empty list.
        /// </summary>
        public Control()
        {
        }

        public override PropertySet? GetProperty(string name)
        {
            // Lookup is by exact, case-sensitive name; SingleOrDefault throws
            // InvalidOperationException if two properties share the name, and the Count check
            // returns null for an empty list.
            return Properties.Count == 0
                ? null
                : Properties.DefaultIfEmpty(null)
                    .SingleOrDefault(p => p.Name.Equals(name));
        }
    }
}
