using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Production.Devises
{
    /// <summary>
    /// Taux bancaire et fiscal d'une devise à une date
    /// </summary>
    [DataContract]
    public class TauxBancaireFiscal
    {
        /// <summary>
        /// Date du taux
        /// </summary>
        [DataMember]
        public DateTime Date { get; set; }

        /// <summary>
        /// Devise de départ
        /// </summary>
        [DataMember]
        public string DeviseDepart { get; set; }

        /// <summary>
        /// Devise d'arrivée
        /// </summary>
        [DataMember]
        public string DeviseArrivee { get; set; }

        /// <summary>
        /// Taux bancaire
        /// </summary>
        [DataMember]
        public decimal? TauxBancaire { get; set; }

        /// <summary>
        /// Taux fiscal
        /// </summary>
        [DataMember]
        public decimal? TauxFiscal { get; set; }
    }
}
