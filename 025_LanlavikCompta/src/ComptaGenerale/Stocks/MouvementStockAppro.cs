/*
 * Serializable stock movement split across three destinations: consumed, in store and in progress.
 * Each destination has an optional percentage and its own list of analytic allocation lines. The
 * movement is identified by period, ExerciceId, movement and dossier ids.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Stocks
{
    [DataContract]
    public class MouvementStockAppro
    {
        [DataMember]
        public Guid PeriodeId { get; set; }

        [DataMember]
        public Guid ExerciceId { get; set; }

        [DataMember]
        public Guid MouvementId { get; set; }

        /// <summary>
        /// The percentages are nullable, so an unset share is distinct from 0. Nothing here checks
        /// that the three add up to any total.
        /// </summary>
        [DataMember]
        public decimal? PourcentageConsomme { get; set; }

        [DataMember]
        public decimal? PourcentageEnMagasin { get; set; }

        [DataMember]
        public decimal? PourcentageEnCours { get; set; }

        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public List<LigneAffectationAnalytique> ListeLigneAffectationAnalytiqueConsomme { get; set; }

        [DataMember]
        public List<LigneAffectationAnalytique> ListeLigneAffectationAnalytiqueEnMagasin { get; set; }

        [DataMember]
        public List<LigneAffectationAnalytique> ListeLigneAffectationAnalytiqueEnCours { get; set; }
    }
}
