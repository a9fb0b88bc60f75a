using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Interop.Dates
{
    /// <summary>
    /// Intervalle de dates échangé en interop : date de début (Date1) et date de fin (Date2).
    /// </summary>
    [DataContract(Namespace = "")]
    public class IntervalleDatesInterop
    {
        /// <summary>
        /// Date de début de l'intervalle
        /// </summary>
        [DataMember]
        public DateTime Date1 { get; set; }

        /// <summary>
        /// Date de fin de l'intervalle
        /// </summary>
        [DataMember]
        public DateTime Date2 { get; set; }
    }
}
