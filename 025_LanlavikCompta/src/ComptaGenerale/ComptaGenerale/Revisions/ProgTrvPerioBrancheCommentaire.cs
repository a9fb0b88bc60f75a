using System;
using System.Runtime.Serialization;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// la classe contenant les commentaires du programme de travaille périodique par branche
    /// </summary>
    [DataContract]
    public class ProgTrvPerioBrancheCommentaire
    {
        /// <summary>
        /// Recupere ou definit le domaine
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Recupere ou definit le dossier
        /// </summary>
        [DataMember]
        public Guid? DossierId { get; set; }

        /// <summary>
        /// Recupere ou definit le periode
        /// </summary>
        [DataMember]
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Recupere ou definit la branche 
        /// </summary>
        [DataMember]
        public Guid BrancheId { get; set; }

        /// <summary>
        /// Recupere ou definit l'id commentaire
        /// </summary>
        [Key]
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Recupere ou definit le numero d'ordre du commentaire
        /// </summary>
        [DataMember]
        public short NoOrdre { get; set; }

        /// <summary>
        /// Recupere ou definit la date de creation du commentaire
        /// </summary>
        [DataMember]
        public DateTime DtCreation { get; set; }

        /// <summary>
        /// Recupere ou definit l'utilisateur createur du commentaire
        /// </summary>
        [DataMember]
        public string UtilisateurCreationCommentaire { get; set; }

        /// <summary>
        /// Recupere ou definit la date de modification de commentaire
        /// </summary>
        [DataMember]
        public DateTime? DtModif { get; set; }

        /// <summary>
        /// Recupere ou definit l'utilisateur modifiant le commentaire
        /// </summary>
        [DataMember]
        public string UtilisateurModifCommentaire { get; set; }

        /// <summary>
        /// Recupere ou definit si le commentaire est un commentaire client
        /// </summary>
        [DataMember]
        public bool EstCommentaireClient { get; set; }

        /// <summary>
        /// Recupere ou definit si le commentaire est important
        /// </summary>
        [DataMember]
        public bool EstImportant { get; set; }

        /// <summary>
        /// Recupere ou definit si le commentaire est modifiable
        /// </summary>
        [DataMember]
        public bool EstModifiable { get; set; }

        /// <summary>
        ///Recupere ou definit le montant associe au commentaire
        /// </summary>
        [DataMember]
        public decimal? Montant { get; set; }

        /// <summary>
        /// Recupere ou definit si le commentaire est une note de synthese
        /// </summary>
        [DataMember]
        public bool EstNoteSynthese { get; set; }

        /// <summary>
        /// Recupere ou definit si le commenlaire est "a reporter"
        /// </summary>
        [DataMember]
        public bool EstReportN1 { get; set; }

        /// <summary>
        /// Recupere ou definit si le commentaire est exclu de l'édition de dossier annuel
        /// </summary>
        [DataMember]
        public bool EstExcluEditionDossierAnnuel { get; set; }

        /// <summary>
        /// Recupere ou definit si le commentaire est resolu
        /// </summary>
        [DataMember]
        public bool EstResolu { get; set; }

        /// <summary>
        /// Recupere ou definit l'idfonctionnel
        /// </summary>
        [DataMember]
        public Guid IdFonctionnel { get; set; }

        /// <summary>
        /// Recupere ou definit si le commentaire est un commentaire de supervision
        /// </summary>
        [DataMember]
        public bool EstSupervision { get; set; }

        /// <summary>
        /// Recupere ou definit le commentaire
        /// </summary>
        [DataMember]
        public string Commentaire { get; set; }

        /// <summary>
        /// Recupere ou definit le commentaire d'origine
        /// </summary>
        [DataMember]
        public Guid? CommentaireOrigineId { get; set; }

        /// <summary>
        /// Recupere ou definit le commentaire d'origine duquel le commentaire courant est une réponse
        /// </summary>
        [DataMember]
        public Guid? CommentaireEnReponseAId { get; set; }

        /// <summary>
        /// Récupère ou définit le type du point en suspens
        /// </summary>
        [DataMember]
        public TypePointEnSuspens? TypePointEnSuspens { get; set; }
    }
}
