/*
 * MutableComponentAttribute is filled field by field and then passed to the ComponentAttribute
 * constructor. That constructor copies its four strings into properties that only
 * ComponentAttribute can set, giving a fixed snapshot marked for data-contract serialization.
 */
using System.Runtime.Serialization;

namespace DSAClientCore.Models
{
    /// <summary>
    /// Represents a property of a system component
    /// </summary>
    [DataContract]
    public class ComponentAttribute
    {
        [DataMember]
        public string Category { get; private set; }

        [DataMember]
        public string Name { get; private set; }

        [DataMember]
        public string Value { get; private set; }

        [DataMember]
        public string ResourceKey { get; private set; }

        public ComponentAttribute(MutableComponentAttribute componentAttribute)
        {
            // A null source does not throw; it yields an attribute whose four properties all stay
            // null.
            if (componentAttribute == null)
            {
                return;
            }
            this.Category = componentAttribute.Category;
            this.Name = componentAttribute.Name;
            this.Value = componentAttribute.Value;
            this.ResourceKey = componentAttribute.ResourceKey;
        }
    }

    public class MutableComponentAttribute
    {
        public string Category { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public string ResourceKey { get; set; }
    }
}
