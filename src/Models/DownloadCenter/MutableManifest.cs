/*
 * The editable form of a manifest. The parameterless constructor starts with empty lists. The
 * other constructor copies an existing Manifest so it can be changed and then wrapped into a new
 * one.
 */
using System;
using System.Collections.Generic;
using Intel.DSA.CommonCore.Models;

namespace Intel.DSA.CommonCore.Models
{
    public class MutableManifest
    {
        #region Constructors

        public MutableManifest()
        {
        }

        /// <summary>
        /// The manifest must not be null.
        /// </summary>
        public MutableManifest(Manifest manifest)
        {
            RecordId = manifest.RecordId;
            CommandParameters = manifest.CommandParameters;
            Reboot = manifest.Reboot;
            OnlyForIntelSystems = manifest.OnlyForIntelSystems;
            // New lists are made here, so adding to or removing from them leaves the source
            // Manifest's collections untouched. The ManifestComponent items themselves are shared,
            // not copied.
            ExcludedFiles = new List<string>(manifest.ExcludedFiles);
            Components = new List<ManifestComponent>(manifest.Components);
            CreatedDate = manifest.CreatedDate;
            CreatedByUser = manifest.CreatedByUser;
            CreatedByTool = manifest.CreatedByTool;
            CreatedByToolVersion = manifest.CreatedByToolVersion;
        }

        #endregion Constructors

        #region Fields

        public uint RecordId;
        public string CommandParameters;
        public ManifestTypes.RebootType Reboot;
        public bool OnlyForIntelSystems;

        #endregion Fields

        #region Properties

        public DateTime? CreatedDate
        {
            get; set;
        }

        public string CreatedByUser
        {
            get; set;
        }

        public string CreatedByTool
        {
            get; set;
        }

        public string CreatedByToolVersion
        {
            get; set;
        }

        /// <summary>
        /// Settable, so it can be replaced. A null here makes building a Manifest throw.
        /// </summary>
        public List<string> ExcludedFiles
        {
            get; set;
        } = new List<string>();

        public List<ManifestComponent>
            Components
        { get; set; } = new List<ManifestComponent>();

        #endregion Properties
    }
}
