/*
 * A read-only manifest for one record, holding command parameters, reboot behaviour, a boolean
 * flag, excluded file names, components and creation details. It is built from a MutableManifest.
 * MutableManifest's copy constructor turns it back into an editable form, so changes go through a
 * fresh mutable copy and then a new Manifest.
 */
using System;
using System.Collections.ObjectModel;

namespace Intel.DSA.CommonCore.Models
{
    public class Manifest
    {
        #region Constructor

        /// <summary>
        /// mutableManifest must not be null.
        /// </summary>
        public Manifest(MutableManifest mutableManifest)
        {
            RecordId = mutableManifest.RecordId;
            CommandParameters = mutableManifest.CommandParameters;
            Reboot = mutableManifest.Reboot;
            OnlyForIntelSystems = mutableManifest.OnlyForIntelSystems;
            // Both lists are wrapped, not copied. They must not be null, and later edits to the
            // mutable lists are seen here.
            ExcludedFiles = new ReadOnlyCollection<string>(mutableManifest.ExcludedFiles);
            Components = new ReadOnlyCollection<ManifestComponent>(mutableManifest.Components);
            CreatedDate = mutableManifest.CreatedDate;
            CreatedByUser = mutableManifest.CreatedByUser;
            CreatedByTool = mutableManifest.CreatedByTool;
            CreatedByToolVersion = mutableManifest.CreatedByToolVersion;
        }

        #endregion Constructor

        #region Properties

        public uint RecordId
        {
            get;
        }

        public string CommandParameters
        {
            get;
        }

        public ManifestTypes.RebootType Reboot
        {
            get;
        }

        public bool OnlyForIntelSystems
        {
            get;
        }

        public ReadOnlyCollection<string> ExcludedFiles
        {
            get;
        }

        public ReadOnlyCollection<ManifestComponent> Components
        {
            get;
        }

        public DateTime? CreatedDate
        {
            get;
        }

        public string CreatedByUser
        {
            get;
        }

        public string CreatedByTool
        {
            get;
        }

        public string CreatedByToolVersion
        {
            get;
        }

        #endregion Properties
    }
}
