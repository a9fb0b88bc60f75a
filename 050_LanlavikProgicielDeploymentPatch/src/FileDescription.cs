/*
 * Data for one file in a patch: its name, its source path and its target path; the manifest reader
 * stores both paths without leading slashes.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace Lanlavik.Progiciel.Deployment.Patch
{
    [DebuggerDisplay("{GetType().Name} : Name={Name}}")]
    public sealed class FileDescription
    {
        public string Name { get; set; }

        public string SourcePath { get; set; }

        public string TargetPath { get; set; }
    }
}
