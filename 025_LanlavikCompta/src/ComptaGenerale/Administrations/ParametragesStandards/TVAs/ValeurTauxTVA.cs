using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Classe permettant de définir les valeurs des taux de TVA.
    /// </summary>
    [DataContract]
    public class ValeurTauxTVA
    {
        /// <summary>
        /// Date de début de validité officielle du taux de TVA.
        /// </summary>
        [Key]
        [DataMember]
        public DateTime? DateDebutOfficielle { get; set; }

        /// <summary>
        /// Date de fin de validité officielle du taux de TVA.
        /// </summary>
        [Key]
        [DataMember]
        public DateTime? DateFinOfficielle { get; set; }

        /// <summary>
        /// Valeur du taux de TVA.
        /// </summary>
        [Key]
        [DataMember]
        public decimal? Taux { get; set; }

        /// <summary>
        /// Code du type de taux de TVA.
        /// </summary>
        [Key]
        [DataMember]
        public string TypeTauxTVACode { get; set; }
    }
}
