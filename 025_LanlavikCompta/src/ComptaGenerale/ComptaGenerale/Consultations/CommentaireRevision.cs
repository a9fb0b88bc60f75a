using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Représente un commentaire de révision pour les méthodes d"'export de commentaire de révision
    /// </summary>
    [DataContract]
    public class CommentaireRevision
    {
        /// <summary>
        /// The spelling "Colaborateur" is part of the serialized member name. Correcting it would
        /// change the data contract seen by existing clients.
        /// </summary>
        [DataMember]
        public string CodeColaborateur { get; set; }
        /// <summary>
        /// Commentaire en réponse à 
        /// </summary>
        [DataMember]
        public Guid? CommentaireEnReponseAId { get; set; }
        /// <summary>
        /// Commentaire d'origine
        /// </summary>
        [DataMember]
        public Guid? CommentaireOrigineId { get; set; }
        /// <summary>
        /// Date de création 
        /// </summary>
        [DataMember]
        public DateTime DateCreation { get; set; }
        /// <summary>
        /// Date dernière modification
        /// </summary>
        [DataMember]
        public DateTime? DateDerniereModif { get; set; }
        /// <summary>
        /// Dernière modif par
        /// </summary>
        [DataMember]
        public string DerniereModifPar { get; set; }
        /// <summary>
        /// Numéro du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Le commentaire est un commentaire client
        /// </summary>
        [DataMember]
        public bool EstCommentaireClient { get; set; }

        /// <summary>
        /// Le commentaire est modifiable
        /// </summary>
        [DataMember]
        public bool EstModifiable { get; set; }

        /// <summary>
        /// Le commentaire est une note de synthèse
        /// </summary>
        [DataMember]
        public bool EstNoteDeSynthese { get; set; }

        /// <summary>
        /// Le commentaire est un point important
        /// </summary>
        [DataMember]
        public bool EstPointImportant { get; set; }

        /// <summary>
        /// Le commentaire est un report a nouveau
        /// </summary>
        [DataMember]
        public bool EstReportN1 { get; set; }

        /// <summary>
        /// Le commentaire devra étre exclu dans l'édition lors de la production de l'édition dossier annuel
        /// </summary>
        [DataMember]
        public bool EstExcluDossierAnnuel { get; set; }

        /// <summary>
        /// Le commentaire est résolu
        /// </summary>
        [DataMember]
        public bool EstResolu { get; set; }

        /// <summary>
        /// Id de la table commentaire, à mettre uniquement poiur la création
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Libellé du commentaire
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Montant de la remarque
        /// </summary>
        [DataMember]
        public decimal? Montant { get; set; }

        /// <summary>
        /// Catégorie de commentaire
        /// </summary>
        [DataMember]
        public int NoOrdre { get; set; }

        /// <summary>
        /// Type de commentaire
        /// </summary>
        [DataMember]
        public TypePointEnSuspens? TypePointEnSuspens { get; set; }

        /// <summary>
        /// Identifiant fonctionnel du commentaire, facultatif (par exemple il peut servir de pointeur vers une piece jointe)
        /// </summary>
        [DataMember]
        public Guid? IdFonctionnel { get; set; }

    }
}
