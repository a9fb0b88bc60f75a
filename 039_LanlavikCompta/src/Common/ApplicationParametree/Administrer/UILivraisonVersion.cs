/*
 * Input for delivering a parametrage version. It holds the concerned and embedded processes, a
 * number, a minimum and a maximum version string, the version definition, two content lists and
 * the elements to delete after a conflict.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UILivraisonVersion
    /// </summary>
    public class UILivraisonVersion
    {
        public List<ProcessusConcerne> ListeProcessusConcerne { get; set; }

        public List<Guid> ListeProcessusEmbarqueId { get; set; }

        /// <summary>
        /// These three values are plain strings, and nothing in this type checks their format or
        /// checks that the minimum does not exceed the maximum.
        /// </summary>
        public string Numero { get; set; }

        public string VersionBellatroMin { get; set; }

        public string VersionBellatroMax { get; set; }

        public List<VersionElement> ListeContenuVersion { get; set; }

        public List<VersionElement> ListeContenuVersionVersionnable { get; set; }

        public VersionParametrage DefinitionVersion { get; set; }

        public List<VersionElement> ListeElementASupprimerSuiteConflit { get; set; }
    }
}
