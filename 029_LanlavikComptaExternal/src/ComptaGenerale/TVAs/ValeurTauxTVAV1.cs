using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.TVAs
{
    /// <summary>
    /// Taux d'un code TVA sur une période.
    /// </summary>
    [DataContract]
    public class ValeurTauxTVAV1
    {
        /// <summary>
        /// Début de la période d'application du taux.
        /// </summary>
        [DataMember]
        public DateTime? DateDebut { get; set; }

        /// <summary>
        /// Fin de la période d'application du taux.
        /// </summary>
        [DataMember]
        public DateTime? DateFin { get; set; }

        /// <summary>
        /// Taux (en %).
        /// </summary>
        [DataMember]
        public decimal? Taux { get; set; }
    }
}
