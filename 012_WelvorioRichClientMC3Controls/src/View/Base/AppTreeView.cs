using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Welvorio.Utilities.BusinessUtilities.Events;
using GarveRo.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// A control which displays tree data and permits selection of specific tree branches.
    public class AppTreeView : AppEditibleControlBase
    {
        /// Event triggered when any of the relevant commands are invoked from the tree view.
        public event DataObjectEventHandler DataObjectCommandInvoked;

        /// <summary>
        /// The only child control. Every public member of this class reads or writes this tree.
        /// </summary>
        private ImageResources.NodeTreeView tv;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Set only while the CheckedObjectIds setter runs. While it is set, tv_AfterCheck does not
        /// pass a check down to child nodes.
        /// </summary>
        private bool changingChecks;

        /// Constructor.
        public AppTreeView()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// This method initializes the component.
        #endregion

        private void InitializeComponent()
        {
            this.tv = new ImageResources.NodeTreeView();
            this.SuspendLayout();
            //
            //tv
            //
            this.tv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv.Location = new System.Drawing.Point(0, 0);
            this.tv.Name = "tv";
            this.tv.Size = new System.Drawing.Size(192, 128);
            this.tv.TabIndex = 1;
            this.tv.AfterCheck += new TreeViewEventHandler(tv_AfterCheck);
            this.tv.DoubleClick += new EventHandler(tv_DoubleClick);
            this.tv.AfterSelect += new TreeViewEventHandler(tv_AfterSelect);
            this.tv.Click += new EventHandler(tv_Click);
            //
            //this
            //
            this.Controls.Add(this.tv);
            this.Name = "AppTreeView";
            this.Size = new System.Drawing.Size(192, 128);
            this.Load += new System.EventHandler(this.AppTreeView_Load);
            this.Enter += new EventHandler(AppTreeView_Enter);

            this.ResumeLayout(false);
        }

        /// Remove all of the branches from the tree.
        public void ResetTree()
        {
            this.tv.Nodes.Clear();
        }

        /// Begin the process of re-constructing the tree.  This turns off the tree's drawing until EndUpdateTree is called.
        public void BeginUpdateTree()
        {
            this.tv.BeginUpdate();
        }

        /// Complete the process of re-constructing the tree.  This turns on the tree's drawing and causes a re-draw to occur.
        /// Can only be called after calling BeginUpdateTree.
        public void EndUpdateTree()
        {
            this.tv.EndUpdate();
        }

        /// Add an existing tree to the tree view.  GUIDs and branch names will be retrieved from the tree's branches.
        /// Tree object to be added.
        public void AddTree(DOBaseCollection tree)
        {
            foreach (DOBase branch in tree)
            {
                AddTree(branch);
            }
        }

        /// Add an existing tree to the tree view.  GUIDs and branch names will be retrieved from the tree's branches.
        /// Tree object to be added.
        /// A Windows.Forms tree node to which more children can be added
        public TreeNode AddTree(DOBase tree)
        {
            return CreateNode(tv.Nodes, tree);
        }

        /// <summary>
        /// Depth-first. The node for this object is added first, then one child node for each entry
        /// in Branches, in list order. Objects that are not IDOTree become leaves.
        /// </summary>
        private TreeNode CreateNode(TreeNodeCollection nodes, DOBase tree)
        {
            TreeNode node = CreateTreeNode(nodes, tree);

            if (tree is IDOTree)
            {
                IDOTree treeBranches = tree as IDOTree;
                for (int i = 0; i < treeBranches.Branches.Count; i++)
                {
                    DOBase branch = treeBranches.Branches[i];
                    CreateNode(node.Nodes, branch);
                }
            }
            return node;
        }

        static private TreeNode CreateTreeNode(TreeNodeCollection nodes, DOBase tree)
        {
            // Every node must carry its DOBase in Tag. FindNode, SelectedObject,
            // SelectedObjectParent and CheckedObjectIds all cast Tag back to DOBase.
            TreeNode node = new TreeNode(tree.Caption);
            node.Tag = tree;

            // Inactive objects are still added and can be selected and checked. Only their text
            // colour changes.
            if (!tree.Active)
                node.ForeColor = SystemColors.GrayText;

            nodes.Add(node);
            return node;
        }

        #region Selected Item Properties

        private TreeNode SelectedNode
        {
            get
            {
                return this.tv.SelectedNode;
            }
            set
            {
                this.tv.SelectedNode = value;
            }
        }

        private TreeNode FirstNode
        {
            get
            {
                if (this.tv.Nodes.Count == 0)
                    return null;
                else
                    return this.tv.Nodes[0];
            }
        }

        private TreeNode LastNode
        {
            get
            {
                if (this.tv.Nodes.Count == 0)
                    return null;
                else
                    return this.tv.Nodes[this.tv.Nodes.Count - 1];
            }
        }

        private TreeNode FindNode(Guid id)
        {
            return FindNode(tv.Nodes, id);
        }

        /// <summary>
        /// Pre-order search: a node is tested before its children, and the children before its
        /// later siblings. If two nodes share an Id, the first one in that order wins. Returns null
        /// when nothing matches.
        /// </summary>
        private TreeNode FindNode(TreeNodeCollection nodes, Guid id)
        {
            foreach (TreeNode node in nodes)
            {
                if (((DOBase)node.Tag).Id.Equals(id))
                {
                    return node;
                }
                else
                {
                    TreeNode result = FindNode(node.Nodes, id);
                    if (result != null)
                        return result;
                }
            }
            return null;
        }

        /// The selected item (null if nothing is selected).
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public DOBase SelectedObject
        {
            get
            {
                if (SelectedNode != null)
                    return (DOBase)SelectedNode.Tag;
                else
                    return null;
            }
            set
            {
                // Assigning null selects the first root rather than clearing the selection. On an
                // empty tree FirstNode is null, so the selection ends up cleared.
                if (value == null)
                {
                    SelectedNode = FirstNode;
                }
                else
                {
                    // An Id not found in the tree assigns null, which clears the selection.
                    SelectedNode = FindNode(value.Id);
                }
            }
        }

        /// The parent of the selected item in the tree.  
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public DOBase SelectedObjectParent
        {
            get
            {
                if (SelectedNode == null || SelectedNode.Parent == null)
                    return null;
                else
                    return (DOBase)SelectedNode.Parent.Tag;
            }
        }

        /// The index of the selected item (-1 for no selection).
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public int SelectedIndex
        {
            get
            {
                // Index counts among the node's siblings. For a child node the value is relative
                // to its parent, while the setter below indexes root nodes only.
                if (SelectedNode != null)
                    return SelectedNode.Index;
                else
                    return -1;
            }
            set
            {
                // The value is clamped to the root nodes. With 3 roots, -2 selects root 0 and 5
                // selects root 2. An empty tree leaves the selection null.
                if (value < 0)
                {
                    this.tv.SelectedNode = FirstNode;
                }
                else if (this.tv.Nodes.Count > value)
                {
                    this.tv.SelectedNode = this.tv.Nodes[value];
                }
                else
                {
                    this.tv.SelectedNode = LastNode;
                }
            }
        }

        /// Returns a array of all the object ids for the checked nodes in the tree or causes those node to be checked if a new array is assigned.
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Guid[] CheckedObjectIds
        {
            get
            {
                DOBaseCollection checkedObjects = new DOBaseCollection();
                CheckedObjectIds_GetHelper(checkedObjects, this.tv.Nodes);

                // Ids come in the pre-order built by CheckedObjectIds_GetHelper, so a checked
                // parent comes before its checked children.
                return checkedObjects.Ids;
                
            }
            set
            {
                try
                {
                    // Notify the node before_after_check event handler that we are changing checks so it will ignore the events it receives.
                    changingChecks = true;

                    // First uncheck all nodes
                    CheckNodes(this.tv.Nodes, false);

                    // Now check the specified nodes
                    foreach (Guid id in value)
                    {
                        // Only the first node with a matching Id is checked. Ids that are not in
                        // the tree are ignored. Nodes are not cascaded, so only the listed nodes
                        // end up checked.
                        TreeNode foundNode = FindNode(this.tv.Nodes, id);
                        if (foundNode != null)
                            foundNode.Checked = true;
                    }
                }
                finally
                {
                    // This runs even if the loop throws, for example on a null array. Without it
                    // the flag would stay set and user checks would stop cascading.
                    changingChecks = false;
                }
            }
        }

        /// <summary>
        /// Visits each node before its children, so the collected order matches the tree's
        /// pre-order.
        /// </summary>
        private void CheckedObjectIds_GetHelper(DOBaseCollection checkedObjects, TreeNodeCollection tnc)
        {
            foreach (TreeNode node in tnc)
            {
                if (node.Checked)
                    checkedObjects.Add((DOBase)node.Tag);
                
                CheckedObjectIds_GetHelper(checkedObjects, node.Nodes);
            }

        }

        #endregion Selected Item Properties

        /// This method will delete ALL branches in the existing tree if branches currently exist, then it will replace those branches with the branches in the passed tree object.  
        /// The tree windows form does not deal with persisting objects, only displaying existing ones.
        /// Tree object to be displayed in the tree view.
        public void BuildTree(DOBaseCollection tree)
        {
            ResetTree();
            // The tree is cleared before drawing is suspended. BeginUpdateTree and EndUpdateTree
            // must stay paired, or drawing stays off.
            BeginUpdateTree();
            AddTree (tree);
            EndUpdateTree();
        }

        /// Checks all the nodes in the tree.
        public void CheckAll()
        {
            // Runs with changingChecks false, so each change also triggers the tv_AfterCheck
            // cascade to that node's children.
            CheckNodes(this.tv.Nodes, true);
        }

        /// Unchecks all nodes in the tree.
        public void UncheckAll()
        {
            CheckNodes(this.tv.Nodes, false);
        }

        /// Expands all nodes in the tree.
        public void ExpandAll()
        {
            this.tv.ExpandAll();
        }

        /// Collapses all nodes in the tree.
        public void CollapseAll()
        {
            this.tv.CollapseAll();
        }

        /// Causes the DataObjectCommandInvoked event to be triggered
        protected void OnDataObjectCommandInvoked (String command)
        {
            // With no subscribers nothing happens. The object in the event args is null when no
            // node is selected.
            if (this.DataObjectCommandInvoked != null)
            {
                DataObjectEventArgs e = new DataObjectEventArgs (SelectedObject, command);
                this.DataObjectCommandInvoked(this, e);
            }
        }

        /// Recursive routine to check all nodes of the tree.
        private void CheckNodes(TreeNodeCollection tnc, bool check)
        {
            foreach (TreeNode tn in tnc)
            {
                tn.Checked = check;
                CheckNodes(tn.Nodes, check);
            }
        }

        /// Forward this event to our listeners so they are notified that a new branch has been selected.
        private void tv_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Reports every selection change, from the user or from code, as a value change of
            // this control.
            OnValueChanged(this, EventArgs.Empty);
        }

        private bool entering;

        private void AppTreeView_Enter(object sender, EventArgs e)
        {
            // Entering the wrapper hands focus to the inner tree so that keyboard input reaches
            // it. Mono raises Enter again from within Select, before the focus has moved: that
            // inner Enter is passed over, or it recurses until the stack overflows.
            if (entering)
                return;
            entering = true;
            try { this.tv.Select(); }
            finally { entering = false; }
        }

        private void AppTreeView_Load(object sender, EventArgs e)
        {
        }

        private void tv_DoubleClick(object sender, EventArgs e)
        {
            OnDataObjectCommandInvoked (MC3.PropertiesDOBCommand);
        }

        private void tv_Click(object sender, EventArgs e)
        {
            OnDataObjectCommandInvoked (MC3.EditDOBCommand);
        }

        private void tv_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // If we are changing checks ourselves (for example when the selected object is changed in code), don't run this handler, just ignore.
            if (!ChangingChecks)
            {
                // A check made by the user applies to all descendants. Each child that changes
                // raises AfterCheck again and repeats the cascade for its own subtree.
                CheckNodes (e.Node.Nodes, e.Node.Checked);
            }
        }

        private bool ChangingChecks { get { return changingChecks; } set { changingChecks = value; } }

        /// Gets or sets a value indicating whether check boxes are displayed next to the tree nodes.
        [
        Category("Application"),
        Description("Gets or sets a value indicating whether check boxes are displayed next to the tree nodes."),
        Browsable(true),
        DefaultValue(false)
        ]
        public bool CheckBoxes
        {
            get { return tv.CheckBoxes; }
            set { tv.CheckBoxes = value; }
        }
    }
}
