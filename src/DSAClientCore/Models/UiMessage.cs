/*
 * Data for one UI message: ID, category and type enums, title, description and button text and
 * link. It also holds the kind and IDs of the items the message applies to, and hide state with
 * duration and until strings.
 */
using Intel.DSA.CommonCore.Rules.Enums;
using System.Collections.Generic;

namespace DSAClientCore.Models
{
    public class UiMessage
    {
        public MessageIds Id { get; set; }
        public MessageCategories Category { get; set; }
        public MessageTypes Type { get; set; }
        public string Title { get; set; }
        public MessageMappingTypes AppliesToType { get; set; }
        public List<string> AppliesToIds { get; set; }
        public string Description { get; set; }
        public string ButtonText { get; set; }
        public string ButtonLink { get; set; }
        public bool IsHidden { get; set; }
        public string HiddenDuration { get; set; }
        public string HiddenUntil { get; set; }
        public bool CanBeHidden { get; set; }
    }
}
