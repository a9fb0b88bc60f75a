/*
 * GED settings for a single plaquette, keyed by Id and identified by code, label and origin.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.Ged
{
    /// <summary>
    /// Paramétrage GED d'une plaquette.
    /// </summary>
    [DataContract]
    public class ParamGedPlaquetteDetail
    {
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        [DataMember]
        public string CodePlaquette { get; set; }

        [DataMember]
        public string LibellePlaquette { get; set; }

        [DataMember]
        public EnumOrigineParametrage OriginePlaquette { get; set; }

        /// <summary>
        /// Same ParamGedDonneesPlaquette type as the root's DonneesParDefaut, so one plaquette can
        /// hold values of its own.
        /// </summary>
        [DataMember]
        public ParamGedDonneesPlaquette Donnees { get; set; }
    }
}
