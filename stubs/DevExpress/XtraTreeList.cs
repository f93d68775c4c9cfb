// Stand-in for DevExpress (tree list): written from part 002's callers in this project, not from
// the vendor's code. Built on System.Windows.Forms.TreeView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>A field of the data source; the first visible one is the text each node shows.</summary>
    public class TreeListColumn : Component
    {
        private int visibleIndex = -1;

        internal TreeList TreeList;

        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }

        /// <summary>The column's place among the shown columns; below 0 it is hidden.</summary>
        public int VisibleIndex
        {
            get => visibleIndex;
            set { visibleIndex = value; TreeList?.OnColumnChanged(this); }
        }

        public bool Visible { get => visibleIndex >= 0; set => VisibleIndex = value ? Math.Max(visibleIndex, 0) : -1; }
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        private readonly List<TreeListColumn> columns = new List<TreeListColumn>();
        private readonly TreeList owner;

        internal TreeListColumnCollection(TreeList owner) { this.owner = owner; }

        public int Count => columns.Count;
        public TreeListColumn this[int index] => columns[index];

        /// <summary>The column bound to the field (or, failing that, named so); null if none.</summary>
        public TreeListColumn this[string fieldName] =>
            columns.FirstOrDefault(c => c.FieldName == fieldName) ?? columns.FirstOrDefault(c => c.Name == fieldName);

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (var column in columns) Add(column);
        }

        internal void Add(TreeListColumn column)
        {
            column.TreeList = owner;
            columns.Add(column);
        }

        internal void Clear() => columns.Clear();

        public IEnumerator<TreeListColumn> GetEnumerator() => columns.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => columns.GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node over one data row, shown by a TreeNode while it is visible.</summary>
    public class TreeListNode
    {
        private bool visible = true;

        internal readonly TreeNode TreeNode = new TreeNode();
        internal readonly TreeList TreeList;
        internal readonly TreeListNode ParentNode;
        internal readonly int Id;
        internal readonly DataRow Row;

        internal TreeListNode(TreeList treeList, TreeListNode parentNode, int id, DataRow row)
        {
            TreeList = treeList;
            ParentNode = parentNode;
            Id = id;
            Row = row;
            TreeNode.Tag = this;
            Nodes = new TreeListNodes(this);
        }

        public object Tag { get; set; }
        public TreeListNodes Nodes { get; }
        public bool HasChildren => Nodes.Count > 0;
        public TreeListNode FirstNode => HasChildren ? Nodes[0] : null;
        public TreeListNode NextNode => Sibling(+1);
        public TreeListNode PrevNode => Sibling(-1);

        public bool Expanded
        {
            get => TreeNode.IsExpanded;
            set { if (value) TreeNode.Expand(); else TreeNode.Collapse(); }
        }

        /// <summary>A hidden node keeps its place among its siblings but is not shown.</summary>
        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value) return;
                visible = value;
                var shown = ParentNode == null ? ((TreeView)TreeList).Nodes : ParentNode.TreeNode.Nodes;
                if (!value)
                    TreeNode.Remove();
                else
                    shown.Insert(Siblings.Cast<TreeListNode>().TakeWhile(n => n != this).Count(n => n.visible), TreeNode);
                TreeList.CheckFocus();
            }
        }

        /// <summary>The value of a field, given by its name, its column or its column's index.</summary>
        public object GetValue(object columnId)
        {
            string field = columnId is TreeListColumn column ? column.FieldName
                : columnId is int index ? TreeList.Columns[index].FieldName
                : columnId as string;
            return Row != null && field != null && Row.Table.Columns.Contains(field) ? Row[field] : null;
        }

        public void ExpandAll() => TreeNode.ExpandAll();

        private TreeListNodes Siblings => ParentNode == null ? TreeList.Nodes : ParentNode.Nodes;

        private TreeListNode Sibling(int step)
        {
            int index = Siblings.IndexOf(this) + step;
            return index >= 0 && index < Siblings.Count ? Siblings[index] : null;
        }
    }

    /// <summary>The child nodes of a node, or the root nodes of a tree, hidden ones included.</summary>
    public class TreeListNodes : IEnumerable
    {
        private readonly List<TreeListNode> nodes = new List<TreeListNode>();
        private readonly TreeListNode owner;

        internal TreeListNodes(TreeListNode owner) { this.owner = owner; }

        public int Count => nodes.Count;
        public TreeListNode this[int index] => nodes[index];

        internal int IndexOf(TreeListNode node) => nodes.IndexOf(node);

        internal void Add(TreeListNode node) => nodes.Add(node);

        internal void Clear() => nodes.Clear();

        /// <summary>Every node below, depth first.</summary>
        internal IEnumerable<TreeListNode> All()
        {
            foreach (var node in nodes)
            {
                yield return node;
                foreach (var child in node.Nodes.All()) yield return child;
            }
        }

        public IEnumerator GetEnumerator() => nodes.GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList
{
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
    public delegate void ColumnChangedEventHandler(object sender, ColumnChangedEventArgs e);
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node)
        {
            OldNode = oldNode;
            Node = node;
        }

        public TreeListNode OldNode { get; }
        public TreeListNode Node { get; }
    }

    public class ColumnChangedEventArgs : EventArgs
    {
        public ColumnChangedEventArgs(TreeListColumn column) { Column = column; }
        public TreeListColumn Column { get; }
    }

    /// <summary>Lets a handler paint a node's text cell itself; Handled skips the default painting.</summary>
    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        public CustomDrawNodeCellEventArgs(Graphics graphics, Rectangle bounds, TreeListNode node, TreeListColumn column,
                                           string cellText, AppearanceObject appearance, bool focused)
        {
            Graphics = graphics;
            Bounds = bounds;
            Node = node;
            Column = column;
            CellText = cellText;
            Appearance = appearance;
            Focused = focused;
        }

        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public string CellText { get; }
        public AppearanceObject Appearance { get; }
        /// <summary>Whether the node is the focused one.</summary>
        public bool Focused { get; }
        public bool Handled { get; set; }
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class TreeListOptionsBehavior
    {
        /// <summary>
        /// Editable is only stored here, and nodes are never edited in place; DevExpress lets a
        /// cell's value be edited when it is true.
        /// </summary>
        public bool Editable { get; set; } = true;
        public bool PopulateServiceColumns { get; set; }
    }

    public class TreeListOptionsSelection
    {
        /// <summary>
        /// These flags are only stored in this stub, where the selected node is always highlighted;
        /// in DevExpress, EnableAppearanceFocusedRow set to false stops the focused row from being
        /// highlighted.
        /// </summary>
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool InvertSelection { get; set; }
    }

    public class TreeListOptionsView
    {
        /// <summary>
        /// These view flags are only stored: this stub draws no column headers, indicator, grid
        /// lines or focus frame and does not size columns, unlike DevExpress, where these flags
        /// switch those parts on and off.
        /// </summary>
        public bool AutoWidth { get; set; } = true;
        public bool ShowColumns { get; set; } = true;
        public bool ShowFocusedFrame { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
    }

    /// <summary>
    /// A tree over a data source's rows: a row whose ParentID equals another row's ID is that row's
    /// child, the others are roots. Each node shows the value of the first visible column. Binding
    /// rows focuses the first node.
    /// </summary>
    public class TreeList : TreeView, ISupportInitialize
    {
        /// <summary>
        /// The key and parent fields are fixed here to ID and ParentID; in DevExpress these are
        /// only the defaults of KeyFieldName and ParentFieldName, which a caller can change.
        /// </summary>
        private const string KeyField = "ID", ParentField = "ParentID";
        private object dataSource;
        private TreeListNode focusedNode;
        private readonly TreeListNode root;
        private int nextId;

        public TreeList()
        {
            root = new TreeListNode(this, null, -1, null);
            Columns = new TreeListColumnCollection(this);
            DrawMode = TreeViewDrawMode.OwnerDrawText;
            HideSelection = false;
            Appearance.Row.Attach(this);
        }

        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public TreeListColumnCollection Columns { get; }
        /// <summary>
        /// This is only stored, since the stub has no column customization form; in DevExpress it
        /// sets the bounds of that form.
        /// </summary>
        public Rectangle CustomizationFormBounds { get; set; }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        /// <summary>
        /// This is only stored here and moves nothing; in DevExpress, setting it moves the cell
        /// focus to that column.
        /// </summary>
        public TreeListColumn FocusedColumn { get; set; }
        public new TreeListNodes Nodes => root.Nodes;

        public event ColumnChangedEventHandler ColumnChanged;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;

        /// <summary>Setting it builds the nodes from the source's rows.</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                ClearNodes();
                var view = DataSources.ViewOf(value);
                if (view == null) return;
                bool hierarchy = view.Table.Columns.Contains(KeyField) && view.Table.Columns.Contains(ParentField);
                var rows = view.Cast<DataRowView>().Select(r => r.Row).ToList();
                var byKey = new Dictionary<object, DataRow>();
                if (hierarchy)
                    foreach (var row in rows)
                        if (!(row[KeyField] is DBNull) && !byKey.ContainsKey(row[KeyField])) byKey[row[KeyField]] = row;
                var nodeOf = new Dictionary<DataRow, TreeListNode>();
                TreeListNode Build(DataRow row)
                {
                    if (nodeOf.TryGetValue(row, out var node)) return node;
                    TreeListNode parent = null;
                    if (hierarchy && byKey.TryGetValue(row[ParentField], out var parentRow) && parentRow != row)
                        parent = Build(parentRow);
                    return nodeOf[row] = Append(row, parent);
                }
                foreach (var row in rows) Build(row);
                if (SelectedNode == null && base.Nodes.Count > 0) SelectedNode = base.Nodes[0];   // the first node takes the focus
                CheckFocus();
            }
        }

        public TreeListNode FocusedNode
        {
            get => focusedNode;
            set { SelectedNode = value?.TreeNode; CheckFocus(); }
        }

        public void SetFocusedNode(TreeListNode node) => FocusedNode = node;

        public void ClearNodes()
        {
            base.Nodes.Clear();
            root.Nodes.Clear();
            CheckFocus();
        }

        /// <summary>Makes a column for each field of the data source, all shown, in field order.</summary>
        public void PopulateColumns()
        {
            Columns.Clear();
            var view = DataSources.ViewOf(dataSource);
            if (view != null)
                foreach (DataColumn field in view.Table.Columns)
                {
                    bool service = field.ColumnName == KeyField || field.ColumnName == ParentField;
                    var column = new TreeListColumn { Name = "col" + field.ColumnName, FieldName = field.ColumnName, Caption = field.Caption };
                    Columns.Add(column);
                    column.VisibleIndex = service && !OptionsBehavior.PopulateServiceColumns ? -1 : Columns.Count - 1;
                }
            RefreshTexts();
        }

        /// <summary>A tree view sizes its one text column to the node texts by itself.</summary>
        public void BestFitColumns() => RefreshTexts();

        /// <summary>Adds a node for a row (added to the bound table if it is not in a table yet); -1 makes a root.</summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId) =>
            AppendNode(nodeData, parentNodeId < 0 ? null : root.Nodes.All().FirstOrDefault(n => n.Id == parentNodeId));

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var row = nodeData as DataRow;
            var table = DataSources.ViewOf(dataSource)?.Table;
            if (row != null && row.RowState == DataRowState.Detached && row.Table == table)
                table.Rows.Add(row);
            return Append(row, parentNode);
        }

        /// <summary>The first node, depth first, whose field holds the value; null if none.</summary>
        public TreeListNode FindNodeByFieldValue(string fieldName, object value) =>
            root.Nodes.All().FirstOrDefault(n => Equals(n.GetValue(fieldName), value));

        /// <summary>The shown column at that place among the shown columns; null if none.</summary>
        public TreeListColumn GetColumnByVisibleIndex(int visibleIndex) =>
            Columns.Where(c => c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex).ElementAtOrDefault(visibleIndex);

        public void MoveNextVisible() => FocusTreeNode(SelectedNode?.NextVisibleNode);
        public void MovePrevVisible() => FocusTreeNode(SelectedNode?.PrevVisibleNode);

        private void FocusTreeNode(TreeNode node)
        {
            if (node != null) FocusedNode = (TreeListNode)node.Tag;
        }

        private TreeListNode Append(DataRow row, TreeListNode parent)
        {
            var owner = parent ?? root;
            var node = new TreeListNode(this, parent, nextId++, row);
            owner.Nodes.Add(node);
            (parent == null ? base.Nodes : parent.TreeNode.Nodes).Add(node.TreeNode);
            node.TreeNode.Text = TextOf(node);
            return node;
        }

        private string TextOf(TreeListNode node) => node.GetValue(GetColumnByVisibleIndex(0))?.ToString() ?? "";

        private void RefreshTexts()
        {
            foreach (var node in root.Nodes.All()) node.TreeNode.Text = TextOf(node);
        }

        internal void OnColumnChanged(TreeListColumn column)
        {
            RefreshTexts();
            ColumnChanged?.Invoke(this, new ColumnChangedEventArgs(column));
        }

        /// <summary>Raises FocusedNodeChanged when the selected node is no longer the focused one.</summary>
        internal void CheckFocus()
        {
            var node = SelectedNode?.Tag as TreeListNode;
            if (node == focusedNode) return;
            var oldNode = focusedNode;
            focusedNode = node;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(oldNode, node));
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            CheckFocus();
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            base.OnDrawNode(e);
            // The event is raised once per node, for the first visible column only; DevExpress
            // raises CustomDrawNodeCell for every visible cell of a node.
            var args = new CustomDrawNodeCellEventArgs(e.Graphics, e.Bounds, e.Node.Tag as TreeListNode, GetColumnByVisibleIndex(0),
                                                       e.Node.Text, Appearance.Row, e.Node == SelectedNode);
            CustomDrawNodeCell?.Invoke(this, args);
            e.DrawDefault = !args.Handled;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
