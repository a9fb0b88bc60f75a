using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Production.Devises
{
    /// <summary>
    /// Taux de conversion entre deux devises
    /// </summary>
    [DataContract]
    public class TauxConversion
    {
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
        /// Taux de conversion
        /// </summary>
        [DataMember]
        public decimal Taux { get; set; }
    }
}
