/*
 * Carries the window's inputs: the versions to package, whether a patch is requested, and whether
 * the verification step is skipped.
 */
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class ParamLivrerVersion
    {
        public List<VersionParametrage> ListeVersion { get; set; }

        public bool EstPatch { get; set; }

        public bool ExportListeVersionUniquement { get; set; }
    }
}
