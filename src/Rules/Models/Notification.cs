/*
 * A notification's display data: the message id that triggered it, event and force-show flags, a
 * title and body, and primary and secondary button texts and links. All of these are plain
 * settable properties.
 */
using Intel.DSA.CommonCore.Rules.Enums;

namespace Intel.DSA.CommonCore.Rules.Models
{
    public class Notification
    {
        public MessageIds TriggeredByMessageId { get; set; }

        public bool TriggeredByEvent { get; set; }

        public bool ForceShow { get; set; }

        public string Title { get; set; }

        public string Body { get; set; }

        public string PrimaryButtonText { get; set; }

        public string PrimaryButtonLink { get; set; }

        public string SecondaryButtonText { get; set; }

        public string SecondaryButtonLink { get; set; }


        public Notification()
        {
        }
    }
}
