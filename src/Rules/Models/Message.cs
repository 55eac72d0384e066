/*
 * A data-contract message record with its id, category, type, text, button, target ids and hiding
 * state. The HTML-encoded forms of the title and description are computed on every read and never
 * serialized.
 */
using Intel.DSA.CommonCore.Rules.Enums;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace Intel.DSA.CommonCore.Rules.Models
{
    [DataContract]
    public class Message
    {
        [DataMember]
        public MessageIds Id { get; set; }

        [DataMember]
        public MessageCategories Category { get; set; }

        [DataMember]
        public MessageTypes Type { get; set; }

        [DataMember]
        public string Title { get; set; }

        /// <summary>
        /// HtmlEncode escapes characters such as &lt; and &amp; so the title can be placed into
        /// HTML markup as text.
        /// </summary>
        [IgnoreDataMember]
        public string EncodedTitle => HttpUtility.HtmlEncode(Title);

        [DataMember]
        public MessageMappingTypes AppliesToType { get; set; }

        [DataMember]
        public List<string> AppliesToIds { get; set; }

        [DataMember]
        public string Description { get; set; }

        [IgnoreDataMember]
        public string EncodedDescription => HttpUtility.HtmlEncode(Description);

        [DataMember]
        public string ButtonText { get; set; }

        [DataMember]
        public string ButtonLink { get; set; }

        [DataMember]
        public bool IsHidden { get; set; }

        /// <summary>
        /// HiddenDuration and HiddenUntil are kept as raw strings, and nothing here parses or
        /// checks them.
        /// </summary>
        [DataMember]
        public string HiddenDuration { get; set; }

        [DataMember]
        public string HiddenUntil { get; set; }

        [DataMember]
        public bool CanBeHidden { get; set; }

        /// <summary>
        /// New messages start hideable with no target ids. A serializer may still assign both
        /// values.
        /// </summary>
        public Message()
        {
            AppliesToIds = new List<string>();
            CanBeHidden = true;
        }
    }
}
