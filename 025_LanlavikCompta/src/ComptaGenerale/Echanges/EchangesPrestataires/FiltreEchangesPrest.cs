using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Filtre des échanges
    /// </summary>
    public class FiltreEchangesPrest
    {
        /// <summary>
        /// Exercice id 1
        /// </summary>
        public Guid Exercice1Id { get; set; }
        /// <summary>
        /// Exercice id 2
        /// </summary>
        public Guid? Exercice2Id { get; set; }
        /// <summary>
        /// Liste des journaux id 
        /// </summary>
        public List<Guid> ListeJournalId { get; set; }
        /// <summary>
        /// Date début filtre exo 1
        /// </summary>
        public DateTime? DateDebutFiltreExercice1 { get; set; }
        /// <summary>
        /// Date fin filtre exo 1
        /// </summary>
        public DateTime? DateFinFiltreExercice1 { get; set; }
        /// <summary>
        /// Date début filtre exo 2
        /// </summary>
        public DateTime? DateDebutFiltreExercice2 { get; set; }
        /// <summary>
        /// Date fin filtre exo 2
        /// </summary>
        public DateTime? DateFinFiltreExercice2 { get; set; }
        /// <summary>
        /// Date début filtre modif écriture
        /// </summary>
        public DateTime? DateDebutModifEcri { get; set; }
        /// <summary>
        /// Date fin filtre modif écriture
        /// </summary>
        public DateTime? DateFinModifEcri { get; set; }
        /// <summary>
        /// Liste des situations id
        /// </summary>
        public List<Guid> ListeSituationId { get; set; }
        /// <summary>
        /// Indique si l'envoi en analytique est demandé
        /// </summary>
        public bool EstEnvoiAnalytiqueDemande { get; set; }
        /// <summary>
        /// Indique si l'envoi des écritures de situation est demandé
        /// </summary>
        public bool EstEcritureSituationDemande { get; set; }
    }
}
