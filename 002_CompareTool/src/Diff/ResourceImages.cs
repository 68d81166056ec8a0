/*
 * Serves the comparison tool's icons as shared static images read from resources embedded in this
 * assembly. Each icon sits in a Lazy field and is decoded from its resource stream the first time
 * its property is read; after that, the same Image object is returned. Two lookup tables map a
 * diff result and a VBA procedure kind to icons. Building them reads eight of the Lazy values
 * while the class initializes, so those eight load up front.
 */
using Microsoft.Vbe.Interop;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace CompareTool.Diff
{
    public class ResourceImages
    {
        /// <summary>
        /// Manifest names join the fixed prefix and the file name, with folders written as dots, so
        /// "tree_icons.Form.png" names Form.png in a tree_icons folder. GetManifestResourceStream
        /// returns null for a name that is not embedded, which makes the load fail. The stream is
        /// left open because Image.FromStream needs it for as long as the image is used.
        /// </summary>
        private static Image LoadImage(string imageFileName)
            => Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(@"CompareTool.Resources." + imageFileName));

        /// <summary>
        /// Lazy&lt;Image&gt; built with the default constructor is thread-safe and runs the loader
        /// at most once. If loading throws, the exception is cached, and every later read of the
        /// property throws it again.
        /// </summary>
        private static readonly Lazy<Image> obj2onlyIcon = new Lazy<Image>(() => LoadImage("2only.png"));
        /// <summary>
        /// Every read returns the same Image instance, so a caller that disposes it breaks this
        /// icon for all later users.
        /// </summary>
        public static Image Obj2OnlyIcon => obj2onlyIcon.Value;

        private static readonly Lazy<Image> obj1onlyIcon = new Lazy<Image>(() => LoadImage("1only.png"));
        public static Image Obj1OnlyIcon => obj1onlyIcon.Value;

        private static readonly Lazy<Image> equalIcon = new Lazy<Image>(() => LoadImage("equal.png"));
        public static Image EqualIcon => equalIcon.Value;

        private static readonly Lazy<Image> notEqualIcon = new Lazy<Image>(() => LoadImage("notequal.png"));
        public static Image NotEqualIcon => notEqualIcon.Value;

        /// <summary>
        /// From here to UnknownTreeIcon, icons come from the tree_icons folder, and each property
        /// is the file name with "TreeIcon" appended. None of these files is read until its
        /// property is first used.
        /// </summary>
        private static readonly Lazy<Image> _AttachmentTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.Attachment.png"));
        public static Image AttachmentTreeIcon => _AttachmentTreeIcon.Value;

        private static readonly Lazy<Image> _BoundObjectFrameTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.BoundObjectFrame.png"));
        public static Image BoundObjectFrameTreeIcon => _BoundObjectFrameTreeIcon.Value;

        private static readonly Lazy<Image> _BrowserTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.Browser.png"));
        public static Image BrowserTreeIcon => _BrowserTreeIcon.Value;

        private static readonly Lazy<Image> _ButtonTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.Button.png"));
        public static Image ButtonTreeIcon => _ButtonTreeIcon.Value;

        private static readonly Lazy<Image> _CheckBoxTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.CheckBox.png"));
        public static Image CheckBoxTreeIcon => _CheckBoxTreeIcon.Value;

        private static readonly Lazy<Image> _ComboboxTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.Combobox.png"));
        public static Image ComboboxTreeIcon => _ComboboxTreeIcon.Value;

        private static readonly Lazy<Image> _CustomControlTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.CustomControl.png"));
        public static Image CustomControlTreeIcon => _CustomControlTreeIcon.Value;

        private static readonly Lazy<Image> _EdgeBrowserTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.EdgeBrowser.png"));
        public static Image EdgeBrowserTreeIcon => _EdgeBrowserTreeIcon.Value;

        private static readonly Lazy<Image> _EmptyCellTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.EmptyCell.png"));
        public static Image EmptyCellTreeIcon => _EmptyCellTreeIcon.Value;

        private static readonly Lazy<Image> _FormTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.Form.png"));
        public static Image FormTreeIcon => _FormTreeIcon.Value;

        private static readonly Lazy<Image> _GraphTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.Graph.png"));
        public static Image GraphTreeIcon => _GraphTreeIcon.Value;

        private static readonly Lazy<Image> _ImageTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.Image.png"));
        public static Image ImageTreeIcon => _ImageTreeIcon.Value;

        private static readonly Lazy<Image> _LabelTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.Label.png"));
        public static Image LabelTreeIcon => _LabelTreeIcon.Value;

        private static readonly Lazy<Image> _LineTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.Line.png"));
        public static Image LineTreeIcon => _LineTreeIcon.Value;

        private static readonly Lazy<Image> _LinkTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.Link.png"));
        public static Image LinkTreeIcon => _LinkTreeIcon.Value;

        private static readonly Lazy<Image> _ListBoxTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.ListBox.png"));
        public static Image ListBoxTreeIcon => _ListBoxTreeIcon.Value;

        private static readonly Lazy<Image> _NavigationButtonTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.NavigationButton.png"));
        public static Image NavigationButtonTreeIcon => _NavigationButtonTreeIcon.Value;

        private static readonly Lazy<Image> _NavigationControlTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.NavigationControl.png"));
        public static Image NavigationControlTreeIcon => _NavigationControlTreeIcon.Value;

        private static readonly Lazy<Image> _ObjectFrameTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.ObjectFrame.png"));
        public static Image ObjectFrameTreeIcon => _ObjectFrameTreeIcon.Value;

        private static readonly Lazy<Image> _OptionButtonTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.OptionButton.png"));
        public static Image OptionButtonTreeIcon => _OptionButtonTreeIcon.Value;

        private static readonly Lazy<Image> _OptionGroupTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.OptionGroup.png"));
        public static Image OptionGroupTreeIcon => _OptionGroupTreeIcon.Value;

        private static readonly Lazy<Image> _PageBreakTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.PageBreak.png"));
        public static Image PageBreakTreeIcon => _PageBreakTreeIcon.Value;

        private static readonly Lazy<Image> _RectangleTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.Rectangle.png"));
        public static Image RectangleTreeIcon => _RectangleTreeIcon.Value;

        private static readonly Lazy<Image> _ReportTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.Report.png"));
        public static Image ReportTreeIcon => _ReportTreeIcon.Value;

        private static readonly Lazy<Image> _SectionTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.Section.png"));
        public static Image SectionTreeIcon => _SectionTreeIcon.Value;

        private static readonly Lazy<Image> _SubFormTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.SubForm.png"));
        public static Image SubFormTreeIcon => _SubFormTreeIcon.Value;

        private static readonly Lazy<Image> _TabTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.Tab.png"));
        public static Image TabTreeIcon => _TabTreeIcon.Value;

        private static readonly Lazy<Image> _TextboxTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.Textbox.png"));
        public static Image TextboxTreeIcon => _TextboxTreeIcon.Value;

        private static readonly Lazy<Image> _ToggleButtonTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.ToggleButton.png"));
        public static Image ToggleButtonTreeIcon => _ToggleButtonTreeIcon.Value;

        /// <summary>
        /// Unknown.png is loaded the same way as the others; nothing in this class chooses between
        /// these icons, which is left to callers.
        /// </summary>
        private static readonly Lazy<Image> _UnknownTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.Unknown.png"));
        public static Image UnknownTreeIcon => _UnknownTreeIcon.Value;


        /// <summary>
        /// TabPage and the two module icons follow the same load-on-first-use pattern as the icons
        /// above.
        /// </summary>
        private static readonly Lazy<Image> _TabPageTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.TabPage.png"));
        public static Image TabPageTreeIcon => _TabPageTreeIcon.Value;

        private static readonly Lazy<Image> _StandardModuleTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.StandardModule.png"));
        public static Image StandardModuleTreeIcon => _StandardModuleTreeIcon.Value;

        private static readonly Lazy<Image> _ClassModuleTreeIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.ClassModule.png"));
        public static Image ClassModuleTreeIcon => _ClassModuleTreeIcon.Value;

        /// <summary>
        /// Unlike the tree icons, the four procedure icons below are also read by ProcImageMap
        /// during class initialization. They therefore load as soon as the class is first touched,
        /// not when their properties are first read.
        /// </summary>
        private static readonly Lazy<Image> _GetPropIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.GetProp.png"));
        public static Image GetPropIcon => _GetPropIcon.Value;

        private static readonly Lazy<Image> _SetPropIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.SetProp.png"));
        public static Image SetPropIcon => _SetPropIcon.Value;

        private static readonly Lazy<Image> _LetPropIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.LetProp.png"));
        public static Image LetPropIcon => _LetPropIcon.Value;

        private static readonly Lazy<Image> _ProcIcon = new Lazy<Image>(() => LoadImage(@"tree_icons.Proc.png"));
        public static Image ProcIcon => _ProcIcon.Value;


        /// <summary>
        /// Static initializers run in declaration order, so this table works only because the four
        /// Lazy fields it reads are already assigned; moved above them, it would hit null fields.
        /// Reading the properties here loads the four images during type initialization. A failed
        /// load then surfaces as TypeInitializationException, leaving every member of the class
        /// unusable. Indexing with a value outside these four keys throws KeyNotFoundException.
        /// </summary>
        public static readonly Dictionary<DiffCommon.DiffTypeEnum, Image> DiffImageMap = new Dictionary<DiffCommon.DiffTypeEnum, Image>()
        {
            {DiffCommon.DiffTypeEnum.Obj2Only, ResourceImages.Obj2OnlyIcon },
            {DiffCommon.DiffTypeEnum.Obj1Only , ResourceImages.Obj1OnlyIcon },
            {DiffCommon.DiffTypeEnum.Equals , ResourceImages.EqualIcon },
            {DiffCommon.DiffTypeEnum.NotEquals , ResourceImages.NotEqualIcon },
        };
        
        /// <summary>
        /// Covers the four vbext_ProcKind values of the VBE interop: Get, Set and Let property
        /// procedures and plain procedures. It depends on field order the same way DiffImageMap
        /// does, and it also loads its four icons at type initialization.
        /// </summary>
        public static readonly Dictionary<vbext_ProcKind, Image> ProcImageMap = new Dictionary<vbext_ProcKind, Image>()
        {
            {vbext_ProcKind.vbext_pk_Get , ResourceImages.GetPropIcon },
            {vbext_ProcKind.vbext_pk_Set , ResourceImages.SetPropIcon },
            {vbext_ProcKind.vbext_pk_Let , ResourceImages.LetPropIcon },
            {vbext_ProcKind.vbext_pk_Proc , ResourceImages.ProcIcon },
        };
    }
}
