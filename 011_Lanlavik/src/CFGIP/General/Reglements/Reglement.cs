using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.General.AffectationEcheances;

namespace Lanlavik.CFGIP.General.Reglements
{
    /// <summary>
    /// Règlement d'un tiers
    /// </summary>
    [DataContract]
    public class Reglement
    {
        /// <summary>
        /// Id du règlement
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Date du règlement
        /// </summary>
        [DataMember]
        public DateTime Date { get; set; }

        /// <summary>
        /// Numéro du règlement
        /// </summary>
        [DataMember]
        public int? NrReglement { get; set; }

        /// <summary>
        /// Libellé du tiers payeur
        /// </summary>
        [DataMember]
        public string LibelleTiersPayeur { get; set; }

        /// <summary>
        /// Id du tiers payeur
        /// </summary>
        [DataMember]
        public Guid PayeurId { get; set; }

        /// <summary>
        /// Id du mode de règlement
        /// </summary>
        [DataMember]
        public Guid ModeReglementId { get; set; }

        /// <summary>
        /// Montant du règlement
        /// </summary>
        [DataMember]
        public decimal Montant { get; set; }

        /// <summary>
        /// Montant trop réglé
        /// </summary>
        [DataMember]
        public decimal? MontantTropRegle { get; set; }

        /// <summary>
        /// Référence du règlement
        /// </summary>
        [DataMember]
        public string Reference { get; set; }

        /// <summary>
        /// Compte de banque
        /// </summary>
        [DataMember]
        public string CompteBanque { get; set; }

        /// <summary>
        /// Id du tiers entreprise
        /// </summary>
        [DataMember]
        public Guid EntrepriseTiersId { get; set; }

        /// <summary>
        /// Code de la devise
        /// </summary>
        [DataMember]
        public string DeviseId { get; set; }

        /// <summary>
        /// Id du bordereau de règlement
        /// </summary>
        [DataMember]
        public Guid? BordereauId { get; set; }

        /// <summary>
        /// Indique si le règlement est comptabilisé
        /// </summary>
        [DataMember]
        public bool EstComptabilise { get; set; }

        /// <summary>
        /// Date de l'impayé
        /// </summary>
        [DataMember]
        public DateTime? DateImpaye { get; set; }

        /// <summary>
        /// Affectations du règlement aux échéances
        /// </summary>
        [DataMember]
        public List<AffectationReglement> AffectationsReglement { get; set; }
    }
}
