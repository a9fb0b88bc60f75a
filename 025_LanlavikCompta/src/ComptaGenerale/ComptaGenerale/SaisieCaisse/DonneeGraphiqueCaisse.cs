using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Point d'un graphique de caisse : valeur à une date et valeur de comparaison à la date correspondante.
    /// </summary>
    [DataContract]
    public class DonneeGraphiqueCaisse
    {
        /// <summary> Date du point. </summary>
        [DataMember]
        public DateTime? Date { get; set; }

        /// <summary> Valeur à la date. </summary>
        [DataMember]
        public decimal? Valeur { get; set; }

        /// <summary> Date correspondante de la comparaison. </summary>
        [DataMember]
        public DateTime? DateComparaison { get; set; }

        /// <summary> Valeur à la date de comparaison. </summary>
        [DataMember]
        public decimal? ValeurComparaison { get; set; }
    }
}
