namespace IrisNetworkViewer
{
    /// <summary>
    /// TreeNode.Level of the connection tree: the root, a group under it, a DVR under a group.
    /// </summary>
    public enum TreeNodeLevel
    {
        Root,
        Group,
        DVR
    }
}
