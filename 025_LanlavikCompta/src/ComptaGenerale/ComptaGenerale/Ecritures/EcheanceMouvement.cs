using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Echéance de règlement d'un mouvement.
    /// </summary>
    [DataContract]
    public class EcheanceMouvement : IEcheanceMouvement
    {
        /// <summary> Identifiant de l'échéance. </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Identifiant de l'exercice. </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary> Identifiant du mouvement. </summary>
        [DataMember]
        public Guid MouvementId { get; set; }

        /// <summary> Ordre de l'échéance. </summary>
        [DataMember]
        public int Ordre { get; set; }

        /// <summary> Date d'échéance. </summary>
        [DataMember]
        public DateTime? DateEcheance { get; set; }

        /// <summary> Montant de l'échéance. </summary>
        [DataMember]
        public decimal Montant { get; set; }

        /// <summary> Montant en devise. </summary>
        [DataMember]
        public decimal? MontantDevise { get; set; }

        /// <summary> Devise. </summary>
        [DataMember]
        public string DeviseId { get; set; }

        /// <summary> Taux de l'échéance. </summary>
        [DataMember]
        public decimal Taux { get; set; }

        /// <summary> Mode de règlement. </summary>
        [DataMember]
        public Guid? ModeReglementId { get; set; }

        /// <summary> Statut de règlement. </summary>
        [DataMember]
        public StatutReglementEcheance StatutReglement { get; set; }

        /// <summary> Numéro du règlement. </summary>
        [DataMember]
        public string NumeroReglement { get; set; }

        /// <summary> Montant réglé. </summary>
        [DataMember]
        public decimal? MontantReglement { get; set; }

        /// <summary> Compte de règlement. </summary>
        [DataMember]
        public Guid? CompteReglementId { get; set; }

        /// <summary> Lot de règlement des tiers. </summary>
        [DataMember]
        public Guid? ReglementTiersLotId { get; set; }

        /// <summary> L'échéance est bloquée. </summary>
        [DataMember]
        public bool EstBloquee { get; set; }
    }
}
