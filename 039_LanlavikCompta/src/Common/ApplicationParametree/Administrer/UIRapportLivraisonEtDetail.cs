/*
 * Aggregates a delivery report: the overall RapportLivraison and TreatmentReport, a list of
 * per-version UIRapportLivraisonVersion reports, and the report lines.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIRapportLivraisonEtDetail
    /// </summary>
    public class UIRapportLivraisonEtDetail
    {
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.RapportLivraison RapportLivraison { get; set; }

        /// <summary>
        /// TreatmentReport comes from the Lanlavik.Progiciel.Data.Treatment namespace, not from the
        /// ApplicationParametree types.
        /// </summary>
        public Lanlavik.Progiciel.Data.Treatment.TreatmentReport TreatmentReport { get; set; }

        public List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRapportLivraisonVersion> ListeRapportLivraison { get; set; }

        public List<Lanlavik.Compta.Common.ApplicationParametree.Commun.LigneDeRapport> LigneRapportLivraison { get; set; }
    }
}
