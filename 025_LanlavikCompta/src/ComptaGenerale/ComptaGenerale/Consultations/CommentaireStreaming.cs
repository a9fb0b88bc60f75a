using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.ServiceModel.Streaming;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Réponse pour le Streaming des commentaires
    /// </summary>
    [MessageContract]
    public class CommentaireStreaming : ResponseBase
    {
        /// <summary>
        /// DomaineId du commentaire
        /// </summary>
        [MessageHeader]
        public int DomaineId { get; set; }

        /// <summary>
        /// DossierId du commentaire
        /// </summary>
        [MessageHeader]
        public Guid DossierId { get; set; }

        /// <summary>
        ///  Id du commentaire
        /// </summary>
        [MessageHeader]
        public Guid Id { get; set; }

        /// <summary>
        /// CompteId du commentaire
        /// </summary>
        [MessageHeader]
        public Guid CompteId { get; set; }

        /// <summary>
        /// PeriodeId du commentaire
        /// </summary>
        [MessageHeader]
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// CommentaireOrigineId du commentaire
        /// </summary>
        [MessageHeader]
        public Guid? CommentaireOrigineId { get; set; }

        /// <summary>
        /// CommentaireEnReponseAId du commentaire
        /// </summary>
        [MessageHeader]
        public Guid? CommentaireEnReponseAId { get; set; }

        /// <summary>
        /// Catégorie de commentaire
        /// </summary>
        [MessageHeader]
        public short NoOrdre { get; set; }

        /// <summary>
        /// Date de création du commentaire
        /// </summary>
        [MessageHeader]
        public DateTime DtCreation { get; set; }

        /// <summary>
        /// Login utilisateur créateur
        /// </summary>
        [MessageHeader]
        public string UtilisateurCreationCommentaire { get; set; }

        /// <summary>
        /// Date de dernière modification
        /// </summary>
        [MessageHeader]
        public DateTime? DtModif { get; set; }

        /// <summary>
        /// Login utilisateur dernière modification
        /// </summary>
        [MessageHeader]
        public string UtilisateurModifCommentaire { get; set; }

        /// <summary>
        /// Commentaire client
        /// </summary>
        [MessageHeader]
        public bool EstCommentaireClient { get; set; }

        /// <summary>
        /// Commentaire important
        /// </summary>
        [MessageHeader]
        public bool EstImportant { get; set; }

        /// <summary>
        /// Commentaire modifiable
        /// </summary>
        [MessageHeader]
        public bool EstModifiable { get; set; }

        /// <summary>
        /// Montant du commentaire
        /// </summary>
        [MessageHeader]
        public decimal? Montant { get; set; }

        /// <summary>
        /// Commentaire note de synthèse
        /// </summary>
        [MessageHeader]
        public bool EstNoteSynthese { get; set; }

        /// <summary>
        /// Commentaire Report à nouveau
        /// </summary>
        [MessageHeader]
        public bool EstReportN1 { get; set; }

        /// <summary>
        /// Commentaire exclu dans l'édition dossier annuel
        /// </summary>
        [MessageHeader]
        public bool EstExcluEditionDossierAnnuel { get; set; }

        /// <summary>
        /// Commentaire résolu
        /// </summary>
        [MessageHeader]
        public bool EstResolu { get; set; }

        /// <summary>
        /// Identifiant fonctionnel du commentaire, facultatif (par exemple il peut servir de pointeur vers une piece jointe)
        /// </summary>
        [MessageHeader]
        public Guid? IdFonctionnel { get; set; }

        /// <summary>
        /// Libellé du commentaire
        /// </summary>
        [MessageHeader]
        public string Libelle { get; set; }

        /// <summary>
        /// Type de point en suspens du commentaire
        /// </summary>
        [MessageHeader]
        public TypePointEnSuspens? TypePointEnSuspens { get; set; }

    }
}
