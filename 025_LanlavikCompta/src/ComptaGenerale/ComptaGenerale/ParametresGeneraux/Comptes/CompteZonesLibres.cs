using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    ///     Zones Libres
    /// </summary>
    [DataContract]
    public class CompteZonesLibres
    {
        /// <summary>
        ///     Zone Libre 1
        /// </summary>
        [DataMember]
        public string ZoneLibre1 { get; set; }

        /// <summary>
        ///     Zone Libre 2
        /// </summary>
        [DataMember]
        public Nullable<decimal> ZoneLibre2 { get; set; }

        /// <summary>
        ///     Zone Libre 3
        /// </summary>
        [DataMember]
        public Nullable<DateTime> ZoneLibre3 { get; set; }
    }
}
