/*
 * Data contract that pairs a VAT code with its label, rate and optional code type.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class CodeTauxTVA
    {
        #region Properties

        [DataMember]
        public string CodeTVA { get; set; }

        [KeyAttribute]
        [DataMember]
        public Guid IdTVA { get; set; }

        [DataMember]
        public string LibelleTVA { get; set; }

        /// <summary>
        /// TauxTVA carries KeyAttribute alongside IdTVA, so both the id and the nullable rate hold
        /// the key marker.
        /// </summary>
        [KeyAttribute]
        [DataMember]
        public decimal? TauxTVA { get; set; }

        [DataMember]
        public Enumerations.TypeCodeTVA? TypeCodeTVA { get; set; }

        #endregion Properties
    }
}
