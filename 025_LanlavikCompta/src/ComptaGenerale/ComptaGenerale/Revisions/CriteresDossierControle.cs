using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// la classe contenant les critères d'un dossier de controle
    /// </summary>
    [DataContract]
    public class CriteresDossierControle
    {
        /// <summary>
        /// Recupere ou definit l'identifiant du cycle
        /// </summary>
        [DataMember]
        public Guid CycleId { get; set; }

        /// <summary>
        /// Recupere ou definit si on doit proposer tous les cycles
        /// </summary>
        [DataMember]
        public bool TousCycles { get; set; }

        /// <summary>
        /// Recupere ou definit si le dossier de controle doit contenir les controles sans anomalie
        /// </summary>
        [DataMember]
        public bool ControlesSansAnomalie { get; set; }

        /// <summary>
        /// Recupere ou definit si le dossier de controle doit afficher la liste des comptes
        /// </summary>
        [DataMember]
        public bool ListeComptes { get; set; }

        /// <summary>
        /// Recupere ou definit si le dossier de contrôle doit replier les écritures d’ouverture
        /// </summary>
        [DataMember]
        public bool ReplierOuverture { get; set; }

        /// <summary>
        /// Recupere ou definit la date de debut de la consulation
        /// </summary>
        [DataMember]
        public DateTime? DtDebutConsultation { get; set; }

        /// <summary>
        /// Recupere ou definit la periode situation du cycle 
        /// </summary>
        [DataMember]
        public Guid? PeriodeSituationId { get; set; }

        /// <summary>
        /// Recupere ou definit la date de fin de consultation
        /// </summary>
        [DataMember]
        public DateTime? DtFinConsultation { get; set; }

        /// <summary>
        /// Recupere ou definit l'etat de visa de la branche
        /// </summary>
        [DataMember]
        public EtatBrancheVisa EtatBrancheVisa { get; set; }

        /// <summary>
        /// Recupere ou definit la periode de la consultation
        /// </summary>
        [DataMember]
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Recupere ou definit la liste des critères de commentaire
        /// </summary>
        [DataMember]
        public List<CriteresCommentaireRevision> CriteresCommentaire { get; set; }
    }
}
