/*
 * Cell content for the Actions column of the DisplayFieldName dialog: three 16-pixel buttons that
 * delete a level or swap it with the level above or below. The edited path is a chain in which
 * each node holds one child, so the handlers reorder it by moving nodes between single-node
 * collections. Layout hides any button that would break the chain. The value, style and format
 * hooks are left empty because the cell shows only buttons.
 */
using System;
using System.Collections.Generic;
using C1.Framework;
using System.Drawing;
using C1.Win.TreeView;
using C1.Win.TreeView.Design;
using C1.Win.TreeView.Localization;
using C1.Win.Localization;

internal class NodeButtonPresenter : CustomContentPresenter
{
    public NodeButtonPresenter()
    {
        RowPanel panel = new RowPanel();
        panel.Style = new C1.Framework.Style();
        panel.Style.VerticalAlignment = Alignment.Center;
        // Button images come from the dialog's resources, looked up by name.
        System.Resources.ResourceManager res = new System.Resources.ResourceManager(typeof(DisplayFieldNameForm));

        // Delete
        _deleteButton = new ButtonElement();
        _deleteButton.Width = 16;
        _deleteButton.Height = 16;
        _deleteButton.Click += new EventHandler(_deleteButton_Click);
        _deleteButton.Image = (Image)res.GetObject("delete.Image");
        panel.Children.Add(_deleteButton);

        // Up
        _upButton = new ButtonElement();
        _upButton.Width = 16;
        _upButton.Height = 16;
        _upButton.Click += new EventHandler(_upButton_Click);
        _upButton.Image = (Image)res.GetObject("up.Image");
        panel.Children.Add(_upButton);

        // Down
        _downButton = new ButtonElement();
        _downButton.Width = 16;
        _downButton.Height = 16;
        _downButton.Click += new EventHandler(_downButton_Click);
        _downButton.Image = (Image)res.GetObject("down.Image");
        panel.Children.Add(_downButton);

        this.Child = panel;

        this.ShowFocusRectangle = false;
    }

    private ButtonElement _deleteButton, _upButton, _downButton;

    private void _downButton_Click(object sender, EventArgs e)
    {
        // Swaps the node with its child, which Layout ensures has a child of its own. With P > A >
        // B > C and A current, these steps give P > B > A > C.
        C1TreeNodeCollection parentCollection = this.Node.ParentCollection;
        C1TreeNode initialNode = this.Node;
        C1TreeNode child = initialNode.Nodes[0];
        C1TreeNode childChild = child.Nodes[0];

        // move child one level up
        initialNode.Nodes.Remove(child);
        parentCollection.Add(child);

        // move childChild down
        child.Nodes.Remove(childChild);
        initialNode.Nodes.Add(childChild);

        // move initial node down
        parentCollection.Remove(initialNode);
        child.Nodes.Add(initialNode);
    }

    private void _upButton_Click(object sender, EventArgs e)
    {
        // Swaps the node with its parent; Layout hides this button at level 0. With G > P > A > B
        // and A current, A replaces P in G's list, P goes under A, and B moves under P, giving G >
        // A > P > B.
        C1TreeNodeCollection parentCollection = this.Node.ParentCollection.Parent.ParentCollection;
        C1TreeNode parent = this.Node.ParentCollection.Parent;
        C1TreeNode initialNode = this.Node;
        C1TreeNode child = initialNode.Nodes[0];

        // move init node up
        parent.Nodes.Remove(initialNode);
        parentCollection.Add(initialNode);
        parentCollection.Remove(parent);

        // move parent node down
        initialNode.Nodes.Add(parent);

        // A briefly holds both B and P, so B is taken out only after P has been added.
        initialNode.Nodes.Remove(child);
        parent.Nodes.Add(child);
        
    }

    private void _deleteButton_Click(object sender, EventArgs e)
    {
        if (System.Windows.Forms.MessageBox.Show(DesignStrings.RemoveFieldDialogText, DesignStrings.RemoveFieldDialogCaption, System.Windows.Forms.MessageBoxButtons.YesNo)
            == System.Windows.Forms.DialogResult.Yes)
        {
            // Removing the node takes its subtree with it. A new leaf that copies the parent's
            // value, or is empty at the root, keeps a placeholder at the end of the chain:
            // deleting B from A > B > B(leaf) gives A > A(leaf).
            C1TreeNodeCollection nodes = this.Node.ParentCollection;
            nodes.Remove(this.Node);
            if (nodes.Parent != null)
                nodes.Add(nodes.Parent.GetValue(0));
            else nodes.Add(string.Empty);
        }
    }

    public override string ToolTipText
    {
        get { return string.Empty; }
    }

    public override void SetFormat(string format)
    {
       
    }

    public override void SetStyle(TreeNodeCellStyles styles)
    {
    }

    public override void SetValue(object value)
    {
    }

    /// <summary>
    /// All buttons are hidden on the trailing leaf. Up needs a parent level, and down needs a child
    /// that is not the leaf.
    /// </summary>
    public override void Layout(Graphics g)
    {
        // make buttons visible for all nodes except the last one
        this.Child.Visible = this.Node != null && this.Node.HasChildren;

        // up button
        _upButton.Visible = this.Node != null && this.Node.Level != 0;

        // down button
        _downButton.Visible = this.Node != null && this.Node.HasChildren && this.Node.Nodes[0].HasChildren;

        base.Layout(g);
    }
}
