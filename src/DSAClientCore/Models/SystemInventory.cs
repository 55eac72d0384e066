using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DSAClientCore.Models
{
    /// <summary>
    /// Represents a node in a system inventory tree. A node has 0 or more children.
    /// </summary>
    public class SystemInventoryNode
    {
        /// <summary>
        /// The resource key for this node
        /// </summary>
        public string ResourceKey { get; set; }

        /// <summary>
        /// The name value for this node
        /// </summary>
        public string Name { get; set; }

        public string Category { get; set; }

        /// <summary>
        /// The value for this node
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Indicates whether the node is just a name/heading with no field value
        /// </summary>
        public bool NameOnly { get; set; }

        public bool IsValueVariable { get; set; }

        public bool ExcludeFromReport { get; set; }

        public bool NodeExternallyAdded { get; set; }

        /// <summary>
        /// Child nodes
        /// </summary>
        public List<SystemInventoryNode> Children { get; }

        public SystemInventoryNode()
        {
            this.Children = new List<SystemInventoryNode>();
        }

        /// <summary>
        /// This creates a deep copy of the system inventory tree node instance.
        /// </summary>
        public SystemInventoryNode Clone()
        {
            // Deep copy: strings become new instances and children are cloned recursively, so
            // edits to the clone never reach the source tree. Each string is null-checked first
            // because string.Copy throws on null.
            SystemInventoryNode systemInventoryNode = new SystemInventoryNode();

            if (this.Name != null)
            {
                systemInventoryNode.Name = string.Copy(this.Name);
            }

            if (this.Category != null)
            {
                systemInventoryNode.Category = string.Copy(this.Category);
            }

            if (this.ResourceKey != null)
            {
                systemInventoryNode.ResourceKey = string.Copy(this.ResourceKey);
            }

            // Value is not copied for name-only nodes, so the clone of a NameOnly node always has
            // a null Value, even if the source held one.
            if (!this.NameOnly && this.Value != null)
            {
                systemInventoryNode.Value = string.Copy(this.Value);
            }

            systemInventoryNode.NameOnly = this.NameOnly;
            systemInventoryNode.IsValueVariable = this.IsValueVariable;
            systemInventoryNode.ExcludeFromReport = this.ExcludeFromReport;
            systemInventoryNode.NodeExternallyAdded = this.NodeExternallyAdded;

            // Recursion depth equals tree depth. A node that reaches itself through Children would
            // recurse without end.
            foreach (SystemInventoryNode node in this.Children)
            {
                systemInventoryNode.Children.Add(node.Clone());
            }

            return systemInventoryNode;
        }

        /// <summary>
        /// Creates a new system inventory node and adds to the node's children
        /// </summary>
        public SystemInventoryNode AddNewChildNode()
        {
            // The new node is already attached when it is returned, so callers fill it in place.
            SystemInventoryNode node = new SystemInventoryNode();
            this.Children.Add(node);
            return node;
        }
    }

    /// <summary>
    /// Container for the SystemInventory tree.
    /// </summary>
    [DataContract]
    public class SystemInventory
    {
        /// <summary>
        /// Private setter: the root is created once in the constructor, and callers build the tree
        /// beneath it.
        /// </summary>
        [DataMember]
        public SystemInventoryNode RootNode { get; private set; }

        public SystemInventory()
        {
            this.RootNode = new SystemInventoryNode();
        }
    }
}
