/*
 * Gives the tree control its design-time support: a smart tag whose actions open the node and
 * column collection editors or check and uncheck every node, and a dialog that edits a copy of the
 * tree's check images. The designer builds its action list once. Each edit goes through a small
 * context object that serves both as the type-descriptor context and as the editor's dialog
 * service, so editors open their dialogs through the host's UI service. Bulk changes to the nodes
 * run inside a designer transaction, with change notices before and after. The image dialog never
 * touches the tree's own list; it exposes the edited copy as DisplayImageList.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using C1.Win.TreeView.Localization;

namespace C1.Win.TreeView.Design
{
    /// <summary>
    /// Writes nodes into InitializeComponent: the C1TreeNode(value) constructor that
    /// C1TreeNodeConverter gives, then the node's serializable properties and child nodes.
    /// </summary>
    internal class C1TreeNodeSerializer : CodeDomSerializer
    {
    }

    /// <summary>
    /// Designer of C1TreeView: its smart tag edits nodes and columns and checks or unchecks all nodes.
    /// </summary>
    internal class C1TreeViewDesigner : ControlDesigner
    {
        /// <summary>
        /// Created on the first read of ActionLists and reused afterwards, so each designer keeps
        /// one action list.
        /// </summary>
        private DesignerActionListCollection _actionLists;

        private C1TreeView Tree
        {
            // Throws InvalidCastException if the designer is given a component of any other type.
            get { return (C1TreeView)Component; }
        }

        public override DesignerActionListCollection ActionLists
        {
            get { return _actionLists ?? (_actionLists = new DesignerActionListCollection(new DesignerActionList[] { new TreeViewDesignerActionList(this) })); }
        }

        internal static string GetAboutVerbCaption(string typeName)
        {
            return "About " + typeName;
        }

        internal void EditNodes()
        {
            // Opens the collection editor on the current Nodes value; EditProperty supplies the
            // context and the dialog service.
            EditProperty("Nodes", new CollectionEditor(typeof(C1TreeNodeCollection)));
        }

        internal void EditColumns()
        {
            EditProperty("Columns", new ColumnCollectionEditor(typeof(C1TreeColumnCollection)));
        }

        internal void CheckAll()
        {
            // Tree.CheckAll runs as the change, and the description, "Check All", names the undo
            // step.
            ChangeNodes(DesignStrings.CheckAll, Tree.CheckAll);
        }

        internal void UncheckAll()
        {
            ChangeNodes(DesignStrings.UncheckAll, Tree.UncheckAll);
        }

        /// <summary>
        /// Changes the nodes inside a designer transaction, telling the designer of the change.
        /// </summary>
        private void ChangeNodes(string description, Action change)
        {
            // Either service may be missing outside a full designer host. Each use below is
            // null-conditional, so the change still runs, only without a transaction or notices.
            IDesignerHost host = (IDesignerHost)GetService(typeof(IDesignerHost));
            IComponentChangeService changeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));
            PropertyDescriptor nodes = TypeDescriptor.GetProperties(Component)["Nodes"];
            // A null transaction is allowed by using. If change throws, Commit is skipped, and
            // disposing the uncommitted transaction cancels it.
            using (DesignerTransaction transaction = host?.CreateTransaction(description))
            {
                // Announced before the change so the designer can record the old Nodes value.
                // OnComponentChanged afterwards marks the component modified.
                changeService?.OnComponentChanging(Component, nodes);
                change();
                changeService?.OnComponentChanged(Component, nodes, null, null);
                transaction?.Commit();
            }
        }

        private void EditProperty(string name, UITypeEditor editor)
        {
            // One context object is passed to EditValue twice: once as the ITypeDescriptorContext
            // and once as the IServiceProvider.
            EditorContext context = new EditorContext(this, TypeDescriptor.GetProperties(Component)[name]);
            editor.EditValue(context, context, context.PropertyDescriptor.GetValue(Component));
        }

        /// <summary>
        /// The context and dialog service of an editor opened from the smart tag.
        /// </summary>
        private class EditorContext : ITypeDescriptorContext, IWindowsFormsEditorService
        {
            private readonly C1TreeViewDesigner _designer;

            public EditorContext(C1TreeViewDesigner designer, PropertyDescriptor property)
            {
                _designer = designer;
                PropertyDescriptor = property;
            }

            public IContainer Container
            {
                // Null when the component is not sited.
                get { return _designer.Component.Site?.Container; }
            }

            public object Instance
            {
                get { return _designer.Component; }
            }

            public PropertyDescriptor PropertyDescriptor { get; }

            public object GetService(Type serviceType)
            {
                // Returns itself as the editor service, so an editor that asks for one gets the
                // ShowDialog below; every other service comes from the designer.
                return serviceType == typeof(IWindowsFormsEditorService) ? this : _designer.GetService(serviceType);
            }

            public bool OnComponentChanging()
            {
                ((IComponentChangeService)GetService(typeof(IComponentChangeService)))?.OnComponentChanging(Instance, PropertyDescriptor);
                // Always lets the edit go ahead.
                return true;
            }

            public void OnComponentChanged()
            {
                ((IComponentChangeService)GetService(typeof(IComponentChangeService)))?.OnComponentChanged(Instance, PropertyDescriptor, null, null);
            }

            /// <summary>
            /// Shown through the designer host's UI service, which parents it; without one, plainly.
            /// </summary>
            public DialogResult ShowDialog(Form dialog)
            {
                IUIService ui = (IUIService)GetService(typeof(IUIService));
                return ui != null ? ui.ShowDialog(dialog) : dialog.ShowDialog();
            }

            public void DropDownControl(Control control)
            {
            }

            public void CloseDropDown()
            {
            }
        }
    }

    /// <summary>
    /// Shows the check images of a tree, one per check state, and lets images be added from files
    /// and removed. DisplayImageList is a copy of the tree's list; every image in it has a key.
    /// </summary>
    internal class CheckImageListForm : Form
    {
        private readonly ListView _images;

        /// <summary>
        /// The size, colour depth and transparent colour are copied before any image is added, so
        /// the copy matches the source's settings.
        /// </summary>
        public CheckImageListForm(C1TreeView tree)
        {
            ImageList source = tree.CheckImageList;
            DisplayImageList = new ImageList { ImageSize = source.ImageSize, ColorDepth = source.ColorDepth, TransparentColor = source.TransparentColor };
            for (int i = 0; i < source.Images.Count; i++)
            {
                // An image without a key gets one from KeyOf, so index 1 becomes "Checked" and
                // index 4 becomes "Image4"; this keeps every image in the copy keyed.
                DisplayImageList.Images.Add(string.IsNullOrEmpty(source.Images.Keys[i]) ? KeyOf(i) : source.Images.Keys[i], source.Images[i]);
            }
            Text = "Check Images";
            ClientSize = new Size(360, 200);
            StartPosition = FormStartPosition.CenterParent;
            // The list view shows the copy as large icons. Only one item can be selected, so
            // Remove acts on a single image.
            _images = new ListView { Bounds = new Rectangle(8, 8, 262, 184), LargeImageList = DisplayImageList, MultiSelect = false };
            Button add = new Button { Text = "Add...", Bounds = new Rectangle(277, 8, 75, 23) };
            Button remove = new Button { Text = "Remove", Bounds = new Rectangle(277, 37, 75, 23) };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(277, 140, 75, 23) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(277, 169, 75, 23) };
            add.Click += (s, e) => AddFromFile();
            remove.Click += (s, e) =>
            {
                if (_images.SelectedIndices.Count > 0)
                {
                    // Removes the image from the copy only; the tree's own list is left untouched.
                    DisplayImageList.Images.RemoveAt(_images.SelectedIndices[0]);
                    // Items hold image indices, and a removal shifts them, so the items are
                    // rebuilt.
                    ShowImages();
                }
            };
            Controls.AddRange(new Control[] { _images, add, remove, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            ShowImages();
        }

        public ImageList DisplayImageList { get; }

        /// <summary>
        /// The first three images stand for Unchecked, Checked and Indeterminate.
        /// </summary>
        private static string KeyOf(int index)
        {
            // CheckState runs from 0 to 2, so index 0 gives "Unchecked" and 2 gives
            // "Indeterminate". Index 3 onwards gives "Image3", "Image4" and so on.
            return index <= (int)CheckState.Indeterminate ? ((CheckState)index).ToString() : "Image" + index;
        }

        private void ShowImages()
        {
            _images.Items.Clear();
            for (int i = 0; i < DisplayImageList.Images.Count; i++)
            {
                // Each item's text is the image key, and its image index is its position in the
                // list.
                _images.Items.Add(DisplayImageList.Images.Keys[i], i);
            }
        }

        private void AddFromFile()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Images|*.png;*.bmp;*.gif;*.jpg;*.ico" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Image.FromStream needs its stream to stay open. Copying the image into a new
                    // Bitmap gives one that does not, so both the stream and the loaded image can
                    // be disposed at the end of the block.
                    using (Stream stream = File.OpenRead(dialog.FileName))
                    using (Image image = Image.FromStream(stream))
                    {
                        // The key comes from the count before the add. With three images the new
                        // key is "Image3"; with none it is "Unchecked".
                        DisplayImageList.Images.Add(KeyOf(DisplayImageList.Images.Count), new Bitmap(image));
                    }
                    ShowImages();
                }
            }
        }
    }
}
