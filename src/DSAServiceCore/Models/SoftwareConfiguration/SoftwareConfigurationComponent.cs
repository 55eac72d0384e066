/*
 * Describes one component of a software configuration and serializes it as a data contract in
 * Order sequence. It covers how the component is detected (detection type and values), its
 * installed version, the masks used to compare and display that version, its category, an optional
 * revision date and operating system overrides.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DSAServiceCore.Models
{
    [DataContract]
    public class SoftwareConfigurationComponent
    {
        /// <summary>
        /// Nullable, so a component can have no revision date at all.
        /// </summary>
        [DataMember(Order = 1)]
        public DateTime? RevisionDate { get; set; }

        [DataMember(Order = 2)]
        public List<string> DetectionValues { get; private set; }

        [DataMember(Order = 3)]
        public List<string> OperatingSystemOverrides { get; private set; }

        [DataMember(Order = 4)]
        public Intel.DSA.CommonCore.Rules.Enums.ComponentCategory Category { get; set; }

        [DataMember(Order = 5)]
        public string Version { get; internal set; }

        [DataMember(Order = 6)]
        public string VersionComparisonMask { get; private set; }

        [DataMember(Order = 7)]
        public DetectionType DetectionType { get; set; }

        [DataMember(Order = 8)]
        public string VersionDisplayMask { get; internal set; }

        [DataMember(Order = 9)]
        public bool DchDriver { get; private set; }

        [DataMember(Order = 10)]
        public int ManifestId { get; private set; }

        /// <summary>
        /// Starts both lists empty so they are not null on a newly constructed component.
        /// </summary>
        public SoftwareConfigurationComponent()
        {
            DetectionValues = new List<string>();
            OperatingSystemOverrides = new List<string>();
        }
    }
}
