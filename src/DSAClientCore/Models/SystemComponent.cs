/*
 * Converts a MutableSystemComponent, which is filled field by field, into a SystemComponent whose
 * properties only the class itself can set. The constructor copies the scalar fields and wraps a
 * newly built list of ComponentAttribute copies in a ReadOnlyCollection. Later changes to the
 * mutable source's attribute list therefore do not alter the result. DeviceComponent derives from
 * this class and reuses the constructor.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Web;

namespace DSAClientCore.Models
{
    /// <summary>
    /// Represents a system component, such as CPU, BIOS, drivers.
    /// </summary>
    [DataContract]
    public class SystemComponent
    {
        /// <summary>
        /// Gets the name for display purposes.
        /// </summary>
        [DataMember]
        public string Name { get; private set; }

        [DataMember]
        public UpdateStatus UpdateStatus { get; private set; }

        [DataMember]
        public int UpdateId { get; private set; }

        [DataMember]
        public bool ShowMessage { get; private set; }

        [DataMember]
        public string Message { get; private set; }

        /// <summary>
        /// Gets the HTML encoded string for display in HTML content.
        /// </summary>
        [IgnoreDataMember]
        public string EncodedMessage => HttpUtility.HtmlEncode(this.Message);

        [DataMember]
        public ReadOnlyCollection<ComponentAttribute> Attributes { get; private set; }

        public SystemComponent(MutableSystemComponent systemComponent)
        {
            // A null source throws NullReferenceException up front, before any field is read.
            if (systemComponent == null)
            {
                throw new System.NullReferenceException();
            }
            this.Name = systemComponent.Name;
            this.UpdateStatus = systemComponent.UpdateStatus;
            this.UpdateId = systemComponent.UpdateId;
            this.ShowMessage = systemComponent.ShowMessage;
            this.Message = systemComponent.Message;

            // Capacity is set to the source count; for example, three attributes give capacity 3.
            // A null entry becomes an attribute with all-null fields, since the ComponentAttribute
            // constructor accepts null.
            List<ComponentAttribute> tempAttributes = new List<ComponentAttribute>(systemComponent.Attributes.Count);
            foreach (MutableComponentAttribute attribute in systemComponent.Attributes)
            {
                tempAttributes.Add(new ComponentAttribute(attribute));
            }
            this.Attributes = new ReadOnlyCollection<ComponentAttribute>(tempAttributes);
        }
    }

    public class MutableSystemComponent
    {
        /// <summary>
        /// ResourceKey is not copied by the SystemComponent constructor, so it stays on the mutable
        /// side.
        /// </summary>
        public string ResourceKey { get; set; }
        public string Name { get; set; }
        public UpdateStatus UpdateStatus { get; set; }
        public int UpdateId { get; set; }
        public bool ShowMessage { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// Getter-only and created in the constructor, so the list is never null when the converter
        /// reads Count.
        /// </summary>
        public List<MutableComponentAttribute> Attributes { get; }

        public MutableSystemComponent()
        {
            this.Attributes = new List<MutableComponentAttribute>();
        }
    }
}
