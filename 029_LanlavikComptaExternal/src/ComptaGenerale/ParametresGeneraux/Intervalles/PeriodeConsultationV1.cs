using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Intervalles
{
    /// <summary>
    /// Période de dates d'une consultation
    /// </summary>
    [DataContract]
    public class PeriodeConsultationV1
    {
        /// <summary>
        /// Date de début
        /// </summary>
        [DataMember]
        public DateTime DateDebut { get; set; }

        /// <summary>
        /// Date de fin
        /// </summary>
        [DataMember]
        public DateTime DateFin { get; set; }
    }
}
