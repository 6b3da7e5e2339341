// Stand-in for DevExpress (DevExpress.XtraTreeList.Nodes), which is not available here: only the members the project
// calls, written from its callers. A node stands for one record (its Data) and is shown by a TreeNode.
using System.Collections;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private readonly TreeList treeList;

        internal TreeListNode(TreeList treeList, object data)
        {
            this.treeList = treeList;
            Data = data;
            TreeNode = new TreeNode { Tag = this };
        }

        internal object Data { get; }
        internal TreeNode TreeNode { get; }
        public TreeListNodes Nodes { get; } = new TreeListNodes();

        public int ImageIndex
        {
            get { return TreeNode.ImageIndex; }
            set { TreeNode.ImageIndex = TreeNode.SelectedImageIndex = value; }
        }

        public void SetValue(object columnID, object value)
        {
            treeList.SetCellValue(this, columnID, value);
        }
    }

    public class TreeListNodes : CollectionBase
    {
        internal TreeListNode this[int index]
        {
            get { return (TreeListNode)List[index]; }
        }

        internal void Add(TreeListNode node)
        {
            List.Add(node);
        }
    }
}
