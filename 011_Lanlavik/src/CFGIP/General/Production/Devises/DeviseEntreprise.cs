using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Production.Devises
{
    /// <summary>
    /// Paramétrage d'une devise pour une entreprise
    /// </summary>
    [DataContract]
    public class DeviseEntreprise
    {
        /// <summary>
        /// Code de la devise
        /// </summary>
        [DataMember]
        public string Id { get; set; }

        /// <summary>
        /// Précision des prix unitaires
        /// </summary>
        [DataMember]
        public int PrecisionPu { get; set; }

        /// <summary>
        /// Symbole de la devise
        /// </summary>
        [DataMember]
        public string Symbole { get; set; }

        /// <summary>
        /// Arrondi des prix unitaires
        /// </summary>
        [DataMember]
        public decimal ArrondiPU { get; set; }

        /// <summary>
        /// Id du tiers entreprise
        /// </summary>
        [DataMember]
        public Guid EntrepriseTiersId { get; set; }
    }
}
