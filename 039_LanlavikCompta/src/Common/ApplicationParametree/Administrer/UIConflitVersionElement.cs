/*
 * Describes one element found in conflict between two parametrage versions, holding a version and
 * its VersionElement for the source side and for the target side. The conflict type may be null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIConflitVersionElement
    /// </summary>
    public class UIConflitVersionElement
    {
        public Nullable<EnumPackageElement> TypeElementEnConflit { get; set; }

        public VersionParametrage VersionSource { get; set; }

        public VersionElement ElementSource { get; set; }

        public VersionParametrage VersionCible { get; set; }

        public VersionElement ElementCible { get; set; }
    }
}
