/*
 * Holds one patch entry of a layer manifest: its revision and minimum revision, the application
 * date kept as text, the description, the required model ids and two file lists. LayerDescription
 * fills it while parsing and walks it when writing and comparing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Lanlavik.Progiciel.Deployment.Patch
{
    public sealed class LayerPatchDescription
    {
        /// <summary>
        /// Required on read and always written, even when 0.
        /// </summary>
        private int _revision;

        /// <summary>
        /// Raw text, never parsed; the attribute is left out on write while this is null.
        /// </summary>
        private string _applicationDate;

        private int _minRevision;

        private string _description;

        /// <summary>
        /// Filled by the reader with at least one id, Guid.Empty when the manifest names none. The
        /// writer emits one id as an attribute and several as child elements.
        /// </summary>
        private IEnumerable<Guid> _requiredModeleId;

        private int _lastCompatibilityBreakingServicesRevision;

        /// <summary>
        /// The reference never changes, so entries are added in place; only this list takes part in
        /// LayerDescription.Equals.
        /// </summary>
        private readonly Collection<FileDescription> _targetedFiles = new Collection<FileDescription>();

        /// <summary>
        /// Written as SystemFile elements after all File elements, and not compared by
        /// LayerDescription.Equals.
        /// </summary>
        private readonly Collection<FileDescription> _systemFiles = new Collection<FileDescription>();

        public int Revision
        {
            get
            {
                return this._revision;
            }
            set
            {
                this._revision = value;
            }
        }

        public string ApplicationDate
        {
            get
            {
                return this._applicationDate;
            }
            set
            {
                this._applicationDate = value;
            }
        }

        public int MinRevision
        {
            get
            {
                return this._minRevision;
            }
            set
            {
                this._minRevision = value;
            }
        }

        public string Description
        {
            get
            {
                return this._description;
            }
            set
            {
                this._description = value;
            }
        }

        public IEnumerable<Guid> RequiredModeleId
        {
            get
            {
                return this._requiredModeleId;
            }
            set
            {
                this._requiredModeleId = value;
            }
        }

        public int LastCompatibilityBreakingServicesRevision
        {
            get
            {
                return this._lastCompatibilityBreakingServicesRevision;
            }
            set
            {
                this._lastCompatibilityBreakingServicesRevision = value;
            }
        }

        public Collection<FileDescription> TargetedFiles
        {
            get
            {
                return this._targetedFiles;
            }
        }

        public Collection<FileDescription> SystemFiles
        {
            get
            {
                return this._systemFiles;
            }
        }
    }
}
