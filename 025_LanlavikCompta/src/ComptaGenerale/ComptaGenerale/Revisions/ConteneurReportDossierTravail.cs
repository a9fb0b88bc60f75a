using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// Conteneur contenant les paramètres pour le report des programmes de travail périodiques
    /// </summary>
    [DataContract]
    public class ConteneurReportDossierTravail
    {
        /// <summary>
        /// recupere ou definis lidentifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// recupere ou definis l identifiant de la periode de destination
        /// </summary>
        [DataMember]
        public Guid PeriodeDestinationId { get; set; }

        /// <summary>
        /// recupere ou definis l'identifiant de la periode de reference
        /// </summary>
        [DataMember]
        public Guid PeriodeReferenceId { get; set; }

        /// <summary>
        /// Recupere et definit si les questions et les feuilles specifiques sont reportés
        /// </summary>
        [DataMember]
        public bool EstQuestionEtFeuilTrvSpecifique { get; set; }

        /// <summary>
        /// Recupere et definit si les commentaires de branches reportables sont reportés
        /// </summary>
        [DataMember]
        public bool EstCommentaireBrancheReportable { get; set; }

        /// <summary>
        /// Recupere et definit si tous les commentaires de branches sont reportés
        /// </summary>
        [DataMember]
        public bool EstTousCommentaireBranche { get; set; }

        /// <summary>
        /// Recupere et definit si les commentaires de comptes reportables sont reportés
        /// </summary>
        [DataMember]
        public bool EstCommentaireCompteReportable { get; set; }

        /// <summary>
        /// Recupere et definit si tous les commentaires de comptes sont reportés
        /// </summary>
        [DataMember]
        public bool EstTousCommentaireCompte { get; set; }

        /// <summary>
        /// Recupere et definit si on doit interdire l'ajout de nouvelle feuille
        /// </summary>
        [DataMember]
        public bool EstInterditAjoutFeuille { get; set; }

        /// <summary>
        /// Recupere et definit si on doit interdire l'ajout de nouvelle question
        /// </summary>
        [DataMember]
        public bool EstInterditAjoutQuestion { get; set; }
    }
}
