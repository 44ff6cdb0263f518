// Stand-in for the Infragistics NetAdvantage controls: the tree (Infragistics.Win.UltraWinTree), a
// TreeView docked inside the control; each UltraTreeNode owns the TreeNode that shows it. Check
// states (incl. Indeterminate, shown unchecked) change through BeforeCheck/AfterCheck.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>
    /// Imitates the tree on a docked WinForms TreeView. Each UltraTreeNode sets itself as the Tag
    /// of the TreeNode it wraps, so collections, lookups and events convert between the two through
    /// that Tag. The view's select, check, label-edit, key and mouse events are passed on as the
    /// tree's own events.
    /// </summary>
    public enum UltraTreeDisplayStyle { Default, Standard, WindowsVista, AllNodesWithLines }
    public enum NodeStyle { Default, Standard, CheckBox, CheckBoxTriState, OptionButton, Synchronized }

    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);
    public class SelectEventArgs : EventArgs
    {
        public SelectEventArgs(SelectedNodesCollection newSelections) { NewSelections = newSelections; }
        public SelectedNodesCollection NewSelections { get; }
    }
    public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(UltraTreeNode node) { TreeNode = node; }
        public UltraTreeNode TreeNode { get; }
    }
    public delegate void BeforeCheckEventHandler(object sender, BeforeCheckEventArgs e);
    public class BeforeCheckEventArgs : CancelEventArgs
    {
        public BeforeCheckEventArgs(UltraTreeNode node, CheckState newValue) { TreeNode = node; NewValue = newValue; }
        public UltraTreeNode TreeNode { get; }
        public CheckState NewValue { get; }
    }

    public class Override
    {
        internal Action Changed;
        NodeStyle nodeStyle;
        public Override() { }
        internal Override(Action changed) { Changed = changed; }
        public NodeStyle NodeStyle { get { return nodeStyle; } set { nodeStyle = value; if (Changed != null) Changed(); } }
        // Whether the user may edit node text (a node's setting over the tree's).
        public DefaultableBoolean LabelEdit { get; set; }
        /// <summary>
        /// Node appearance is only stored in this stub and changes nothing on screen, whereas the
        /// real tree draws nodes with it.
        /// </summary>
        public Appearance NodeAppearance { get; set; } = new Appearance();
    }

    public class UltraTreeNode
    {
        internal readonly TreeNode Node;
        CheckState checkedState;
        public UltraTreeNode() : this(null, null) { }
        public UltraTreeNode(string key) : this(key, key) { }
        public UltraTreeNode(string key, string text)
        {
            Node = new TreeNode(text ?? "") { Tag = this };
            Key = key;
            Nodes = new TreeNodesCollection(this, null);
            Override = new Override(null);
        }
        public string Key { get; set; }
        public string Text { get { return Node.Text; } set { Node.Text = value ?? ""; } }
        public object Tag { get; set; }
        public TreeNodesCollection Nodes { get; }
        public Override Override { get; }
        public UltraTreeNode Parent { get { return Node.Parent == null ? null : (UltraTreeNode)Node.Parent.Tag; } }
        public UltraTree Control { get { return Node.TreeView == null ? null : Node.TreeView.Parent as UltraTree; } }
        public int Index { get { return Node.Index; } }
        public int Level { get { return Node.Level; } }
        public string FullPath { get { return Node.FullPath; } }
        public bool HasNodes { get { return Node.Nodes.Count > 0; } }
        // The next node in display order whose parents are all expanded (null after the last).
        public UltraTreeNode NextVisibleNode
        {
            get
            {
                if (Node.Nodes.Count > 0 && Node.IsExpanded) return (UltraTreeNode)Node.Nodes[0].Tag;
                for (var n = Node; n != null; n = n.Parent)
                {
                    var siblings = n.Parent != null ? n.Parent.Nodes : n.TreeView != null ? n.TreeView.Nodes : null;
                    if (siblings == null) return null;
                    int i = n.Index;
                    if (i >= 0 && i + 1 < siblings.Count) return (UltraTreeNode)siblings[i + 1].Tag;
                }
                return null;
            }
        }
        public bool Expanded
        {
            get { return Node.IsExpanded; }
            set { if (value) Node.Expand(); else Node.Collapse(); }
        }
        public bool Selected
        {
            get { return Node.TreeView != null && Node.TreeView.SelectedNode == Node; }
            set { if (Node.TreeView != null) Node.TreeView.SelectedNode = value ? Node : null; }
        }
        // Setting it raises the tree's BeforeCheck (which may cancel) and AfterCheck.
        public CheckState CheckedState
        {
            get { return checkedState; }
            set
            {
                if (value == checkedState) return;
                var tree = Control;
                if (tree != null && !tree.RaiseBeforeCheck(this, value)) return;
                checkedState = value;
                if (tree != null) tree.ShowChecked(this); else Node.Checked = value == CheckState.Checked;
                if (tree != null) tree.RaiseAfterCheck(this);
            }
        }
        public void ExpandAll() { Node.ExpandAll(); }
        // Starts editing the node's text (AfterLabelEdit follows), where label editing is allowed.
        public void BeginEdit()
        {
            var tree = Control;
            if (tree == null || !tree.CanEditLabel(this)) return;
            tree.View.LabelEdit = true;
            Node.BeginEdit();
        }
        public void Remove() { Node.Remove(); }
        public void BringIntoView() { Node.EnsureVisible(); }
        public override string ToString() { return Text; }
    }

    public class TreeNodesCollection : IEnumerable<UltraTreeNode>
    {
        readonly UltraTreeNode parent;
        readonly UltraTree tree;
        internal TreeNodesCollection(UltraTreeNode parent, UltraTree tree) { this.parent = parent; this.tree = tree; }
        TreeNodeCollection Inner { get { return parent != null ? parent.Node.Nodes : tree.View.Nodes; } }
        public int Count { get { return Inner.Count; } }
        public UltraTreeNode this[int index] { get { return (UltraTreeNode)Inner[index].Tag; } }
        public UltraTreeNode this[string key]
        {
            get
            {
                foreach (var n in this) if (string.Equals(n.Key, key, StringComparison.OrdinalIgnoreCase)) return n;
                throw new ArgumentException("Key not found: " + key, "key");
            }
        }
        public bool Exists(string key) { foreach (var n in this) if (string.Equals(n.Key, key, StringComparison.OrdinalIgnoreCase)) return true; return false; }
        public UltraTreeNode Add() { return Add(new UltraTreeNode()); }
        public UltraTreeNode Add(string key) { return Add(new UltraTreeNode(key)); }
        public UltraTreeNode Add(string key, string text) { return Add(new UltraTreeNode(key, text)); }
        public UltraTreeNode Add(UltraTreeNode node) { Inner.Add(node.Node); return node; }
        public void AddRange(UltraTreeNode[] nodes) { foreach (var n in nodes) Add(n); }
        public void Insert(int index, UltraTreeNode node) { Inner.Insert(index, node.Node); }
        public void Remove(UltraTreeNode node) { Inner.Remove(node.Node); }
        public void Clear() { Inner.Clear(); }
        public int IndexOf(UltraTreeNode node) { return Inner.IndexOf(node.Node); }
        public IEnumerator<UltraTreeNode> GetEnumerator() { foreach (TreeNode n in Inner) yield return (UltraTreeNode)n.Tag; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class SelectedNodesCollection : IEnumerable<UltraTreeNode>
    {
        readonly List<UltraTreeNode> nodes = new List<UltraTreeNode>();
        readonly UltraTree tree;
        internal SelectedNodesCollection(UltraTree tree, UltraTreeNode node) { this.tree = tree; if (node != null) nodes.Add(node); }
        public void Clear() { nodes.Clear(); if (tree != null) tree.View.SelectedNode = null; }
        public int Count { get { return nodes.Count; } }
        public UltraTreeNode this[int index] { get { return nodes[index]; } }
        public IEnumerator<UltraTreeNode> GetEnumerator() { return nodes.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return nodes.GetEnumerator(); }
    }

    public class UltraTree : Control, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        internal readonly TreeView View = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        Override treeOverride;
        int showing;
        TreeNode lastSelected;

        public UltraTree()
        {
            Controls.Add(View);
            Nodes = new TreeNodesCollection(null, this);
            Override = new Override();
            // Raised when the selection moves to another node, once (a press selects before the view does).
            View.AfterSelect += (s, e) => { if (e.Node != lastSelected) { lastSelected = e.Node; OnAfterSelect(new SelectEventArgs(SelectedNodes)); } };
            View.LabelEdit = true;
            View.BeforeLabelEdit += (s, e) => { if (!CanEditLabel((UltraTreeNode)e.Node.Tag)) e.CancelEdit = true; };
            // The node holds the new text when AfterLabelEdit is raised.
            View.AfterLabelEdit += (s, e) =>
            {
                if (e.Label != null) e.Node.Text = e.Label;
                OnAfterLabelEdit(new NodeEventArgs((UltraTreeNode)e.Node.Tag));
            };
            // A click on a check box goes through the node's CheckedState: Unchecked -> Checked ->
            // (tri-state) Indeterminate -> Unchecked.
            View.BeforeCheck += (s, e) =>
            {
                if (showing > 0) return;
                e.Cancel = true;
                var node = (UltraTreeNode)e.Node.Tag;
                var cur = node.CheckedState;
                node.CheckedState = cur == CheckState.Unchecked ? CheckState.Checked
                    : cur == CheckState.Checked && treeOverride.NodeStyle == NodeStyle.CheckBoxTriState ? CheckState.Indeterminate : CheckState.Unchecked;
            };
            View.KeyDown += (s, e) => OnKeyDown(e);
            View.Click += (s, e) => OnClick(e);
            View.DoubleClick += (s, e) => OnDoubleClick(e);
            // A left press selects its node before the tree's code sees the press, as the real tree does.
            View.MouseDown += (s, e) =>
            {
                var n = e.Button == MouseButtons.Left ? View.GetNodeAt(e.X, e.Y) : null;
                if (n != null) View.SelectedNode = n;
                OnMouseDown(e);
            };
            View.MouseUp += (s, e) => OnMouseUp(e);
            View.MouseClick += (s, e) => OnMouseClick(e);
        }

        public event AfterNodeSelectEventHandler AfterSelect;
        public event AfterNodeChangedEventHandler AfterCheck;
        public event BeforeCheckEventHandler BeforeCheck;
        public event AfterNodeChangedEventHandler AfterLabelEdit;
        protected virtual void OnAfterLabelEdit(NodeEventArgs e) { AfterLabelEdit?.Invoke(this, e); }
        internal bool CanEditLabel(UltraTreeNode node)
        {
            var v = node.Override.LabelEdit != DefaultableBoolean.Default ? node.Override.LabelEdit : treeOverride.LabelEdit;
            return v == DefaultableBoolean.True;
        }
        protected virtual void OnBeforeCheck(BeforeCheckEventArgs e) { BeforeCheck?.Invoke(this, e); }

        internal bool RaiseBeforeCheck(UltraTreeNode node, CheckState value)
        {
            var e = new BeforeCheckEventArgs(node, value);
            OnBeforeCheck(e);
            return !e.Cancel;
        }
        internal void RaiseAfterCheck(UltraTreeNode node) { OnAfterCheck(new NodeEventArgs(node)); }
        internal void ShowChecked(UltraTreeNode node)
        {
            showing++;
            try { node.Node.Checked = node.CheckedState == CheckState.Checked; }
            finally { showing--; }
        }
        protected virtual void OnAfterSelect(SelectEventArgs e) { AfterSelect?.Invoke(this, e); }
        protected virtual void OnAfterCheck(NodeEventArgs e) { AfterCheck?.Invoke(this, e); }

        public TreeNodesCollection Nodes { get; }
        public Override Override
        {
            get { return treeOverride; }
            set
            {
                if (treeOverride != null) treeOverride.Changed = null;
                treeOverride = value ?? new Override();
                // Only CheckBox and CheckBoxTriState turn on check boxes, and they do so for the
                // whole view. OptionButton shows nothing here, and a node's own Override.NodeStyle
                // is ignored, while the real tree draws option buttons and applies per-node
                // styles.
                treeOverride.Changed = () => View.CheckBoxes = treeOverride.NodeStyle == NodeStyle.CheckBox || treeOverride.NodeStyle == NodeStyle.CheckBoxTriState;
                treeOverride.Changed();
            }
        }
        public bool HideSelection { get { return View.HideSelection; } set { View.HideSelection = value; } }
        /// <summary>
        /// Only stored in this stub; it has no effect on drawing.
        /// </summary>
        public System.Drawing.Color ImageTransparentColor { get; set; }
        public System.Drawing.Color NodeConnectorColor { get { return View.LineColor; } set { View.LineColor = value; } }
        // The first node shown at the top of the tree's area.
        public UltraTreeNode TopNode
        {
            get
            {
                var n = View.TopNode ?? (View.Nodes.Count > 0 ? View.Nodes[0] : null);
                return n == null ? null : (UltraTreeNode)n.Tag;
            }
        }
        public UltraTreeNode GetNodeFromPoint(Point point) { return GetNodeFromPoint(point.X, point.Y); }
        public UltraTreeNode GetNodeFromPoint(int x, int y)
        {
            var n = View.GetNodeAt(x - View.Left, y - View.Top);
            return n == null ? null : (UltraTreeNode)n.Tag;
        }
        public UltraTreeNode ActiveNode
        {
            get { return View.SelectedNode == null ? null : (UltraTreeNode)View.SelectedNode.Tag; }
            set { View.SelectedNode = value == null ? null : value.Node; }
        }
        /// <summary>
        /// In this stub the collection holds at most the one active node, and each read builds a
        /// new collection. The real tree can keep several nodes selected apart from its active
        /// node.
        /// </summary>
        public SelectedNodesCollection SelectedNodes { get { return new SelectedNodesCollection(this, ActiveNode); } }
        /// <summary>
        /// DisplayStyle, UseOsThemes, ScrollBarLook and Appearance are only stored in this stub and
        /// change nothing on screen, whereas the real tree draws with them.
        /// </summary>
        public UltraTreeDisplayStyle DisplayStyle { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public ScrollBarLook ScrollBarLook { get; set; } = new ScrollBarLook();
        public Appearance Appearance { get; set; } = new Appearance();

        public UltraTreeNode GetNodeByKey(string key) { return Find(Nodes, key); }
        static UltraTreeNode Find(TreeNodesCollection nodes, string key)
        {
            foreach (var n in nodes)
            {
                if (string.Equals(n.Key, key, StringComparison.OrdinalIgnoreCase)) return n;
                var found = Find(n.Nodes, key);
                if (found != null) return found;
            }
            return null;
        }
        public void ExpandAll() { View.ExpandAll(); }
        public void CollapseAll() { View.CollapseAll(); }
    }
}
