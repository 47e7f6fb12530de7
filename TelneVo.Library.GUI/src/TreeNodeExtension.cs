/*
 * Yields the node and then all its descendants, depth-first in pre-order, lazily and recursively.
 * A null node gives an empty sequence.
 */
namespace TelneVo.Library.GUI
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public static class TreeNodeExtension
    {
        public static IEnumerable<TreeNode> SelfAndDescendants(this TreeNode treeNode)
        {
            if (treeNode == null) return Enumerable.Empty<TreeNode>();
            return new[] { treeNode }.Concat(treeNode.Nodes.OfType<TreeNode>().SelectMany(_descendant => _descendant.SelfAndDescendants()));
        }
    }
}
