using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Reglements
{
    /// <summary>
    /// Bordereau de règlements
    /// </summary>
    [DataContract]
    public class BordereauReglement
    {
        /// <summary>
        /// Id du bordereau
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Date du bordereau
        /// </summary>
        [DataMember]
        public DateTime Date { get; set; }

        /// <summary>
        /// Numéro du bordereau
        /// </summary>
        [DataMember]
        public int? Numero { get; set; }

        /// <summary>
        /// Référence du bordereau
        /// </summary>
        [DataMember]
        public string Reference { get; set; }

        /// <summary>
        /// Indique si le bordereau est comptabilisé
        /// </summary>
        [DataMember]
        public bool EstComptabilise { get; set; }

        /// <summary>
        /// Code de la devise
        /// </summary>
        [DataMember]
        public string DeviseId { get; set; }

        /// <summary>
        /// Montant total des règlements
        /// </summary>
        [DataMember]
        public decimal Montant { get; set; }

        /// <summary>
        /// Id du mode de règlement
        /// </summary>
        [DataMember]
        public Guid ModeReglementId { get; set; }

        /// <summary>
        /// Id du tiers entreprise
        /// </summary>
        [DataMember]
        public Guid EntrepriseTiersId { get; set; }

        /// <summary>
        /// Compte de banque
        /// </summary>
        [DataMember]
        public string CompteBanque { get; set; }

        /// <summary>
        /// Id des règlements du bordereau
        /// </summary>
        [DataMember]
        public List<Guid> ListeReglementId { get; set; }
    }
}
