/*
 * Root GED parametrization for plaquettes, keyed by Id and tagged with its origin, with one
 * ParamGedPlaquetteDetail per plaquette in Details.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.Ged
{
    /// <summary>
    /// Paramétrage GED complet d'une plaquette.
    /// </summary>
    [DataContract]
    public class ParamGedPlaquette
    {
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        [DataMember]
        public EnumOrigineParametrage OrigineParametrage { get; set; }

        /// <summary>
        /// Default data held at the root, in the same ParamGedDonneesPlaquette type each detail
        /// uses.
        /// </summary>
        [DataMember]
        public ParamGedDonneesPlaquette DonneesParDefaut { get; set; }

        [DataMember]
        public List<ParamGedPlaquetteDetail> Details { get; set; }
    }
}
