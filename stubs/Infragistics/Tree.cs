// Stand-in for the Infragistics NetAdvantage controls: the tree (Infragistics.Win.UltraWinTree), a
// TreeView docked inside the control; each UltraTreeNode owns the TreeNode that shows it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinTree
{
    public enum UltraTreeDisplayStyle { Default, Standard, WindowsVista }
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

    public class Override
    {
        readonly Action changed;
        NodeStyle nodeStyle;
        internal Override(Action changed) { this.changed = changed; }
        public NodeStyle NodeStyle { get { return nodeStyle; } set { nodeStyle = value; if (changed != null) changed(); } }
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
        public CheckState CheckedState
        {
            get { return checkedState == CheckState.Indeterminate ? checkedState : Node.Checked ? CheckState.Checked : CheckState.Unchecked; }
            set { checkedState = value; Node.Checked = value == CheckState.Checked; }
        }
        public void ExpandAll() { Node.ExpandAll(); }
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
        internal SelectedNodesCollection(UltraTreeNode node) { if (node != null) nodes.Add(node); }
        public int Count { get { return nodes.Count; } }
        public UltraTreeNode this[int index] { get { return nodes[index]; } }
        public IEnumerator<UltraTreeNode> GetEnumerator() { return nodes.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return nodes.GetEnumerator(); }
    }

    public class UltraTree : Control
    {
        internal readonly TreeView View = new TreeView { Dock = DockStyle.Fill, HideSelection = false };

        public UltraTree()
        {
            Controls.Add(View);
            Nodes = new TreeNodesCollection(null, this);
            Override = new Override(() => View.CheckBoxes = Override.NodeStyle == NodeStyle.CheckBox || Override.NodeStyle == NodeStyle.CheckBoxTriState);
            View.AfterSelect += (s, e) => OnAfterSelect(new SelectEventArgs(SelectedNodes));
            View.AfterCheck += (s, e) => OnAfterCheck(new NodeEventArgs((UltraTreeNode)e.Node.Tag));
            View.KeyDown += (s, e) => OnKeyDown(e);
            View.Click += (s, e) => OnClick(e);
            View.DoubleClick += (s, e) => OnDoubleClick(e);
            View.MouseDown += (s, e) => OnMouseDown(e);
            View.MouseUp += (s, e) => OnMouseUp(e);
        }

        public event AfterNodeSelectEventHandler AfterSelect;
        public event AfterNodeChangedEventHandler AfterCheck;
        protected virtual void OnAfterSelect(SelectEventArgs e) { AfterSelect?.Invoke(this, e); }
        protected virtual void OnAfterCheck(NodeEventArgs e) { AfterCheck?.Invoke(this, e); }

        public TreeNodesCollection Nodes { get; }
        public Override Override { get; }
        public UltraTreeNode ActiveNode
        {
            get { return View.SelectedNode == null ? null : (UltraTreeNode)View.SelectedNode.Tag; }
            set { View.SelectedNode = value == null ? null : value.Node; }
        }
        public SelectedNodesCollection SelectedNodes { get { return new SelectedNodesCollection(ActiveNode); } }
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
