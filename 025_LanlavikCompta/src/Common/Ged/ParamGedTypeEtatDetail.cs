/*
 * GED settings for one state type, keyed by Id, with its code and label.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.Ged
{
    /// <summary>
    /// Paramétrage GED d'un type état.
    /// </summary>
    [DataContract]
    public class ParamGedTypeEtatDetail
    {
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        [DataMember]
        public string CodeTypeEtat { get; set; }

        [DataMember]
        public string LibelleTypeEtat { get; set; }

        /// <summary>
        /// Settings for the type as a whole.
        /// </summary>
        [DataMember]
        public ParamGedDonneesEtat Donnees { get; set; }

        /// <summary>
        /// Settings for each state that belongs to this type.
        /// </summary>
        [DataMember]
        public List<ParamGedEtatDetail> EtatDetails { get; set; }
    }
}
