using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.Consultations.GL;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.CollecteEcriture
{
    /// <summary>
    /// Echéance d'un mouvement échangé (version 2 : l'exercice est celui du mouvement)
    /// </summary>
    [DataContract]
    public class EcheanceMouvementV2
    {
        /// <summary>
        /// Identifiant de l'échéance
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant du mouvement
        /// </summary>
        [DataMember]
        public Guid MouvementId { get; set; }

        /// <summary>
        /// Ordre de l'échéance
        /// </summary>
        [DataMember]
        public int Ordre { get; set; }

        /// <summary>
        /// Date d'échéance
        /// </summary>
        [DataMember]
        public DateTime? DateEcheance { get; set; }

        /// <summary>
        /// Montant
        /// </summary>
        [DataMember]
        public decimal Montant { get; set; }

        /// <summary>
        /// Montant en devise
        /// </summary>
        [DataMember]
        public decimal? MontantDevise { get; set; }

        /// <summary>
        /// Code de la devise
        /// </summary>
        [DataMember]
        public string DeviseId { get; set; }

        /// <summary>
        /// Taux
        /// </summary>
        [DataMember]
        public decimal Taux { get; set; }

        /// <summary>
        /// Montant réglé
        /// </summary>
        [DataMember]
        public decimal? MontantReglement { get; set; }

        /// <summary>
        /// Identifiant du mode de règlement
        /// </summary>
        [DataMember]
        public Guid? ModeReglementId { get; set; }

        /// <summary>
        /// Identifiant du compte de règlement
        /// </summary>
        [DataMember]
        public Guid? CompteReglementId { get; set; }

        /// <summary>
        /// Numéro de règlement
        /// </summary>
        [DataMember]
        public string NumeroReglement { get; set; }

        /// <summary>
        /// Identifiant du lot de règlement des tiers
        /// </summary>
        [DataMember]
        public Guid? ReglementTiersLotId { get; set; }

        /// <summary>
        /// Statut du règlement
        /// </summary>
        [DataMember]
        public StatutReglementV1 StatutReglement { get; set; }

        /// <summary>
        /// L'échéance est bloquée
        /// </summary>
        [DataMember]
        public bool EstBloquee { get; set; }
    }
}
