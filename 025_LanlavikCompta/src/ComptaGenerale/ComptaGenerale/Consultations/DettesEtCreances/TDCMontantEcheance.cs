namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Totals by due state, each with a per-account breakdown in the matching list.
    /// </summary>
    [DataContract]
    public class TDCMontantEcheance
    {
        /// <summary>
        /// Unlike the other members, these amounts are not nullable, so an empty state serializes
        /// as zero.
        /// </summary>
        [DataMember]
        public decimal EnRetard { get; set; }

        [DataMember]
        public decimal EnAttente { get; set; }

        [DataMember]
        public decimal AVenir { get; set; }

        /// <summary>
        /// TDCMontantEcheanceTiers has no DataContract attribute, so it is serialized as a plain
        /// type with all its public members.
        /// </summary>
        [DataMember]
        public List<TDCMontantEcheanceTiers> ListeMontantParTiersEnAttente { get; set; }

        [DataMember]
        public List<TDCMontantEcheanceTiers> ListeMontantParTiersAVenir { get; set; }

        [DataMember]
        public List<TDCMontantEcheanceTiers> ListeMontantParTiersEnRetard { get; set; }

    }

    /// <summary>
    /// One due date of a movement; Id is the one the settlement status is tied to.
    /// </summary>
    [DataContract]
    public class TDCEcheance
    {
        /// <summary>
        /// Obtient ou défini l'id de l'echeance (pour l'id du statut)
        /// </summary>
        [DataMember]
        public System.Guid Id { get; set; }

        /// <summary>
        /// Obtient ou défini la date de l'opération ( date du mouvement associé a l'echeance
        /// </summary>
        [DataMember]
        public System.DateTime DateOperation { get; set; }

        /// <summary>
        /// Obtient ou défini le montant de l'echeance
        /// </summary>
        [DataMember]
        public decimal Montant { get; set; }

        /// <summary>
        /// Obtient ou défini la date d'échéance
        /// </summary>
        [DataMember]
        public System.DateTime DateEcheance { get; set; }

        /// <summary>
        /// Obtient ou défini le statut de l'echeance
        /// </summary>
        [DataMember]
        public ComptaGenerale.Ecritures.Enumerations.StatutReglementEcheance StatutReglement { get; set; }
        
    }

    /// <summary>
    /// Amount for one account in one due state.
    /// </summary>
    public class TDCMontantEcheanceTiers
    {
        public decimal Montant { get; set; }

        public string NumeroCompte { get; set; }

        public string LibelleCompte { get; set; }
    }
}
