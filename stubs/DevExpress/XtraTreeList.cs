// Stand-in for DevExpress (DevExpress.XtraTreeList), which is not available here: only the members the project calls,
// written from its callers. A TreeView shows the nodes; in virtual mode the VirtualTree* events give each node's
// children (the root's are asked with the DataSource as node) and cells. A double click or F2 on the focused node
// opens the first column's editor (its ColumnEdit) over the node.
using System;
using System.Drawing;
using System.Linq;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeList : Control, ISupportInitialize
    {
        private readonly TreeView tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private readonly InplaceEditor editor;
        private object dataSource;
        private object selectImageList;
        private TreeListNode focusedNode;
        private bool syncing;

        public TreeList()
        {
            editor = new InplaceEditor(tree);
            Controls.Add(tree);
            tree.AfterSelect += (sender, e) =>
            {
                if (!syncing)
                    FocusedNode = (TreeListNode)e.Node?.Tag;
            };
            tree.NodeMouseDoubleClick += (sender, e) => ShowEditor();
            tree.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.F2)
                    ShowEditor();
            };
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event GetSelectImageEventHandler GetSelectImage;
        public event VirtualTreeGetCellValueEventHandler VirtualTreeGetCellValue;
        public event VirtualTreeGetChildNodesEventHandler VirtualTreeGetChildNodes;
        public event VirtualTreeSetCellValueEventHandler VirtualTreeSetCellValue;

        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        /// <summary>
        /// Stored only: nodes come from the VirtualTree events, never from these fields as in
        /// DevExpress's bound mode.
        /// </summary>
        public string KeyFieldName { get; set; }
        public string ParentFieldName { get; set; }
        public TreeListNodes Nodes { get; } = new TreeListNodes();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public ToolTipController ToolTipController
        {
            // Write-only here, while DevExpress also lets the controller be read back.
            set { value?.Attach(tree); }
        }

        // a WinForms ImageList gives the nodes' images
        public object SelectImageList
        {
            get { return selectImageList; }
            set
            {
                // Any other image source, such as a DevExpress image collection, gives no images
                // here.
                selectImageList = value;
                tree.ImageList = value as ImageList;
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                RefreshDataSource();
            }
        }

        public int AllNodesCount
        {
            get { return CountNodes(Nodes); }
        }

        public TreeListNode FocusedNode
        {
            get { return focusedNode; }
            set
            {
                if (value == focusedNode)
                    return;
                editor.Close(true);
                focusedNode = value;
                syncing = true;
                try
                {
                    tree.SelectedNode = value?.TreeNode;
                }
                finally
                {
                    syncing = false;
                }
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(value));
            }
        }

        /// <summary>
        /// Gives only the node, without the hit type or column that DevExpress's hit info has.
        /// </summary>
        public TreeListHitInfo CalcHitInfo(Point point)
        {
            return new TreeListHitInfo((TreeListNode)tree.GetNodeAt(point)?.Tag);
        }

        public object GetDataRecordByNode(TreeListNode node)
        {
            return node?.Data;
        }

        public void EndCurrentEdit()
        {
            editor.Close(true);
        }

        public void ExpandAll()
        {
            tree.ExpandAll();
        }

        public void MoveFirst()
        {
            FocusedNode = Nodes.Count > 0 ? Nodes[0] : null;
        }

        // builds the nodes again; the focus stays on the same record, else goes to the first node
        public void RefreshDataSource()
        {
            editor.Close(false);
            object focusedData = focusedNode?.Data;
            syncing = true;
            try
            {
                tree.BeginUpdate();
                tree.Nodes.Clear();
                Nodes.Clear();
                if (dataSource != null)
                    AddChildren(dataSource, Nodes, tree.Nodes);
                tree.EndUpdate();
            }
            finally
            {
                syncing = false;
            }
            focusedNode = null;
            FocusedNode = FindNode(Nodes, focusedData) ?? (Nodes.Count > 0 ? Nodes[0] : null);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void SetCellValue(TreeListNode node, object columnID, object value)
        {
            TreeListColumn column = columnID as TreeListColumn ?? Columns.Cast<TreeListColumn>().FirstOrDefault(c => c.FieldName == columnID as string);
            VirtualTreeSetCellValue?.Invoke(this, new VirtualTreeSetCellValueInfo(node.Data, column, value));
            node.TreeNode.Text = CellText(node);
        }

        private object GetCellValue(TreeListNode node, TreeListColumn column)
        {
            var info = new VirtualTreeGetCellValueInfo(node.Data, column);
            VirtualTreeGetCellValue?.Invoke(this, info);
            return info.CellData;
        }

        /// <summary>
        /// Only the first column's value becomes the node's text, whereas DevExpress shows a cell
        /// for each column.
        /// </summary>
        private string CellText(TreeListNode node)
        {
            return Convert.ToString(Columns.Count > 0 ? GetCellValue(node, Columns[0]) : node.Data);
        }

        /// <summary>
        /// Fills the whole tree at once, asking each node for its children up front, whereas
        /// DevExpress's virtual mode asks when a node is first expanded.
        /// </summary>
        private void AddChildren(object parentData, TreeListNodes nodes, TreeNodeCollection treeNodes)
        {
            var info = new VirtualTreeGetChildNodesInfo(parentData);
            VirtualTreeGetChildNodes?.Invoke(this, info);
            if (info.Children == null)
                return;
            foreach (object child in info.Children)
            {
                var node = new TreeListNode(this, child);
                node.TreeNode.Text = CellText(node);
                nodes.Add(node);
                treeNodes.Add(node.TreeNode);
                // The image is asked for once, when the node is built, not each time it is drawn
                // as in DevExpress, so it does not follow later focus changes.
                var image = new GetSelectImageEventArgs(node);
                GetSelectImage?.Invoke(this, image);
                node.ImageIndex = image.NodeImageIndex;
                AddChildren(child, node.Nodes, node.TreeNode.Nodes);
            }
        }

        private void ShowEditor()
        {
            TreeListNode node = focusedNode;
            if (node == null || Columns.Count == 0)
                return;
            TreeListColumn column = Columns[0];
            Rectangle bounds = node.TreeNode.Bounds;
            bounds = new Rectangle(bounds.Left, bounds.Top, Math.Max(tree.ClientSize.Width - bounds.Left, 100), Math.Max(bounds.Height, 20));
            editor.Open(column.ColumnEdit, bounds, GetCellValue(node, column), value => SetCellValue(node, column, value));
        }

        private static int CountNodes(TreeListNodes nodes)
        {
            return nodes.Cast<TreeListNode>().Sum(n => 1 + CountNodes(n.Nodes));
        }

        private static TreeListNode FindNode(TreeListNodes nodes, object data)
        {
            if (data == null)
                return null;
            foreach (TreeListNode node in nodes)
                if (node.Data == data)
                    return node;
                else if (FindNode(node.Nodes, data) is TreeListNode found)
                    return found;
            return null;
        }
    }

    public class TreeListHitInfo
    {
        internal TreeListHitInfo(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; }
    }

    public enum TreeListEditorShowMode { Default, MouseDownFocused }

    public class TreeListOptionsBehavior
    {
        /// <summary>
        /// Ignored: the editor opens only on a double click or F2, whatever the mode.
        /// </summary>
        public TreeListEditorShowMode EditorShowMode { get; set; }
    }

    public class TreeListOptionsSelection
    {
        /// <summary>
        /// Ignored: the selection is drawn by the TreeView itself.
        /// </summary>
        public bool InvertSelection { get; set; }
    }

    public class NodeEventArgs : EventArgs
    {
        internal NodeEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; }
    }

    /// <summary>
    /// Has no OldNode, unlike DevExpress, which also gives the node that lost focus.
    /// </summary>
    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        internal FocusedNodeChangedEventArgs(TreeListNode node)
            : base(node)
        {
        }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class GetSelectImageEventArgs : NodeEventArgs
    {
        internal GetSelectImageEventArgs(TreeListNode node)
            : base(node)
        {
        }

        public int NodeImageIndex { get; set; } = -1;
    }

    public delegate void GetSelectImageEventHandler(object sender, GetSelectImageEventArgs e);

    public class VirtualTreeGetChildNodesInfo
    {
        internal VirtualTreeGetChildNodesInfo(object node)
        {
            Node = node;
        }

        public object Node { get; }
        public IList Children { get; set; }
    }

    public delegate void VirtualTreeGetChildNodesEventHandler(object sender, VirtualTreeGetChildNodesInfo e);

    public class VirtualTreeGetCellValueInfo
    {
        internal VirtualTreeGetCellValueInfo(object node, TreeListColumn column)
        {
            Node = node;
            Column = column;
        }

        public object Node { get; }
        public TreeListColumn Column { get; }
        public object CellData { get; set; }
    }

    public delegate void VirtualTreeGetCellValueEventHandler(object sender, VirtualTreeGetCellValueInfo e);

    public class VirtualTreeSetCellValueInfo
    {
        internal VirtualTreeSetCellValueInfo(object node, TreeListColumn column, object newCellData)
        {
            Node = node;
            Column = column;
            NewCellData = newCellData;
        }

        public object Node { get; }
        public TreeListColumn Column { get; }
        public object NewCellData { get; }
    }

    public delegate void VirtualTreeSetCellValueEventHandler(object sender, VirtualTreeSetCellValueInfo e);
}
