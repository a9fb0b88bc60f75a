/*
 * Report for one delivered version. It holds its RapportLivraison, the VersionParametrage
 * definition, the treatment report, the report lines and the version's content elements.
 * UIRapportLivraisonEtDetail lists these in ListeRapportLivraison.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIRapportLivraisonVersion
    /// </summary>
    public class UIRapportLivraisonVersion
    {
        public RapportLivraison RapportLivraison { get; set; }

        public VersionParametrage DefinitionVersion { get; set; }

        public TreatmentReport TreatmentReport { get; set; }

        public List<LigneDeRapport> LigneRapportLivraison { get; set; }

        public List<VersionElement> ListeContenuVersion { get; set; }
    }
}
