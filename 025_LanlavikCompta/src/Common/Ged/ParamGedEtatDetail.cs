/*
 * GED settings for a single state, keyed by Id and identified by its code, label and origin.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.Ged
{
    /// <summary>
    /// Paramétrage GED d'un état.
    /// </summary>
    [DataContract]
    public class ParamGedEtatDetail
    {
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        [DataMember]
        public string CodeEtat { get; set; }

        [DataMember]
        public string LibelleEtat { get; set; }

        [DataMember]
        public EnumOrigineParametrage OrigineEtat { get; set; }

        /// <summary>
        /// Same settings type as its parent ParamGedTypeEtatDetail, so one state can hold values of
        /// its own.
        /// </summary>
        [DataMember]
        public ParamGedDonneesEtat Donnees { get; set; }
    }
}
