/*
 * Groups a layer description with a list of files and the package archive they belong to.
 * LayerDescription starts as an empty instance rather than null, and the file list is created once
 * and filled in place.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;

namespace Lanlavik.Progiciel.Deployment.Patch
{
    [DebuggerDisplay("{GetDebuggerDisplay(),nq}")]
    public sealed class PackageDescription
    {
        public LayerDescription LayerDescription { get; set; } = new LayerDescription();

        public List<FileDescription> Files
        {
            get
            {
                return this._files;
            }
        }

        public FileInfo PackageArchive { get; set; }

        /// <summary>
        /// Shows the application, version, layer and revision of LayerDescription in the debugger;
        /// string.Format prints null fields as empty text.
        /// </summary>
        private string GetDebuggerDisplay()
        {
            return string.Format("{0} : Application={1} [{2}] - Patch layer={3}; Revision={4}",
                nameof(PackageDescription),
                LayerDescription.Application,
                LayerDescription.Version,
                LayerDescription.Layer,
                LayerDescription.Revision);
        }

        private readonly List<FileDescription> _files = new List<FileDescription>();
    }
}
