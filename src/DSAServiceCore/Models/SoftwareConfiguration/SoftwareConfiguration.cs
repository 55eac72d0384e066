/*
 * Holds one software offering as a data contract: its identity, version and release date, install
 * flags, target boards and models, its components and its downloadable files. Members serialize in
 * their Order numbers. Language and PickedFile are marked to be ignored, so they exist only on the
 * object in memory and are lost on a serialization round trip.
 */
using Intel.DSA.CommonCore.Rules.Enums;
using Intel.DSA.CrossCommonCore.Rules.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace DSAServiceCore.Models
{
    [DataContract]
    [Serializable]
    public class SoftwareConfiguration
    {
        /// <summary>
        /// Order values fix where each member sits in the serialized form, so renumbering them
        /// changes the layout that existing data is expected to follow.
        /// </summary>
        [DataMember(Order = 1)]
        public string InstallOptions { get; private set; }

        [DataMember(Order = 2)]
        public List<SoftwareConfigurationComponent> Components { get; set; }

        [DataMember(Order = 3)]
        public string Details { get; set; }

        [DataMember(Order = 4)]
        public string ExtendedDetails { get; set; }

        [DataMember(Order = 5)]
        public List<SoftwareConfigurationFile> Files { get; set; }

        [DataMember(Order = 6)]
        public string Name { get; set; }

        /// <summary>
        /// An internal setter lets other code in this assembly change the value. The members with
        /// private setters can be written only from inside the class or by the serializer.
        /// </summary>
        [DataMember(Order = 7)]
        public bool IntelSystemOnly { get; internal set; }

        [DataMember(Order = 8)]
        public bool ForceReboot { get; private set; }

        [DataMember(Order = 9)]
        public int Id { get; set; }

        [DataMember(Order = 10)]
        public DateTime DisplayReleaseDate { get; set; }

        [DataMember(Order = 11)]
        public string Version { get; set; }

        [DataMember(Order = 12)]
        public bool IsCritical { get; private set; }

        [DataMember(Order = 13)]
        public bool AllowSilentInstallation { get; private set; }

        [DataMember(Order = 14)]
        public bool AllowAutomaticInstallation { get; private set; }

        [DataMember(Order = 15)]
        public string Url { get; private set; }

        [DataMember(Order = 16)]
        public string GroupId { get; private set; }

        [DataMember(Order = 17)]
        public List<string> BoardNumbers { get; private set; }

        [DataMember(Order = 18)]
        public bool IsBeta { get; internal set; }

        [DataMember(Order = 19)]
        public List<string> ModelNumbers { get; private set; }

        /// <summary>
        /// Neither Language nor PickedFile is restored on deserialization, so both keep their
        /// default values on a deserialized instance.
        /// </summary>
        [IgnoreDataMember]
        public UserLanguage Language { get; set; }

        [IgnoreDataMember]
        public SoftwareConfigurationFile PickedFile { get; set; }

        /// <summary>
        /// Creates all four lists empty, so code working on a new instance can add items without
        /// null checks; the string members stay null until set.
        /// </summary>
        public SoftwareConfiguration()
        {
            Files = new List<SoftwareConfigurationFile>();
            BoardNumbers = new List<string>();
            Components = new List<SoftwareConfigurationComponent>();
            ModelNumbers = new List<string>();
        }
    }
}
