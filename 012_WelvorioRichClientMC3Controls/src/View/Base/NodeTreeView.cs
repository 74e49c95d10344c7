namespace ImageResources
{
    /// <summary>Inner tree of AppTreeView.</summary>
    internal class NodeTreeView : System.Windows.Forms.TreeView
    {
    }
}
