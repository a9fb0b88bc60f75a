using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Opération d'un relevé bancaire échangée
    /// </summary>
    [DataContract]
    public class OperationReleveBancaireV1
    {
        /// <summary>
        /// Identifiant de l'opération
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Ordre de l'opération dans le relevé
        /// </summary>
        [DataMember]
        public int Ordre { get; set; }

        /// <summary>
        /// Date de l'opération
        /// </summary>
        [DataMember]
        public DateTime DateOperation { get; set; }

        /// <summary>
        /// Code de l'opération
        /// </summary>
        [DataMember]
        public string CodeOperation { get; set; }

        /// <summary>
        /// Code du type d'opération bancaire
        /// </summary>
        [DataMember]
        public string TypeOperationBancaireCode { get; set; }

        /// <summary>
        /// Libellé d'en-tête
        /// </summary>
        [DataMember]
        public string LibelleEntete { get; set; }

        /// <summary>
        /// Identifiant de la catégorie de libellé
        /// </summary>
        [DataMember]
        public Guid? LibelleCategorieId { get; set; }

        /// <summary>
        /// Numéro de pièce
        /// </summary>
        [DataMember]
        public string NumeroPiece { get; set; }

        /// <summary>
        /// Commentaire
        /// </summary>
        [DataMember]
        public string Commentaire { get; set; }

        /// <summary>
        /// Montant au débit
        /// </summary>
        [DataMember]
        public decimal? MontantDebit { get; set; }

        /// <summary>
        /// Montant au crédit
        /// </summary>
        [DataMember]
        public decimal? MontantCredit { get; set; }

        /// <summary>
        /// Date de facture
        /// </summary>
        [DataMember]
        public DateTime? DateFacture { get; set; }

        /// <summary>
        /// Date d'envoi
        /// </summary>
        [DataMember]
        public DateTime? DateEnvoyee { get; set; }

        /// <summary>
        /// Date de dernière qualification
        /// </summary>
        [DataMember]
        public DateTime? DateDerniereQualification { get; set; }

        /// <summary>
        /// Date de mise à disposition de l'équipe du client
        /// </summary>
        [DataMember]
        public DateTime? DateDispoClientEquipe { get; set; }

        /// <summary>
        /// Date de mise à disposition en collaboratif
        /// </summary>
        [DataMember]
        public DateTime? DateDispoCollaboratif { get; set; }

        /// <summary>
        /// Date de mise à disposition du comptable
        /// </summary>
        [DataMember]
        public DateTime? DateDispoComptable { get; set; }

        /// <summary>
        /// L'opération est reconnue automatiquement
        /// </summary>
        [DataMember]
        public bool EstReconnueAuto { get; set; }

        /// <summary>
        /// L'opération est saisie manuellement
        /// </summary>
        [DataMember]
        public bool EstSaisieManuelle { get; set; }

        /// <summary>
        /// Reconnaissance automatique de premier niveau
        /// </summary>
        [DataMember]
        public bool RecoAuto1 { get; set; }

        /// <summary>
        /// Reconnaissance automatique de niveau 2
        /// </summary>
        [DataMember]
        public bool RecoAuto2 { get; set; }

        /// <summary>
        /// Reconnaissance automatique de niveau 3
        /// </summary>
        [DataMember]
        public bool RecoAuto3 { get; set; }

        /// <summary>
        /// État de l'opération
        /// </summary>
        [DataMember]
        public EtatOperationReleveBancaireV1 Etat { get; set; }

        /// <summary>
        /// Numéro de l'opération
        /// </summary>
        [DataMember]
        public string NumeroOperation { get; set; }

        /// <summary>
        /// Identifiant du relevé bancaire
        /// </summary>
        [DataMember]
        public Guid ReleveBancaireId { get; set; }

        /// <summary>
        /// Identifiant de la devise
        /// </summary>
        [DataMember]
        public string DeviseId { get; set; }

        /// <summary>
        /// L'opération est-elle qualifiée (collaboratif) ?
        /// </summary>
        [DataMember]
        public bool EstQualifiee { get; set; }

        /// <summary>
        /// Libellés de l'opération
        /// </summary>
        [DataMember]
        public List<LibelleReleveBancaireV1> ListeLibelle { get; set; }

        /// <summary>
        /// Mouvements de l'opération
        /// </summary>
        [DataMember]
        public List<MouvementReleveV1> ListeMouvement { get; set; }
    }
}
