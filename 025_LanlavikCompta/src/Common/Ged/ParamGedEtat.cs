/*
 * Root of a state's GED parametrization, keyed by Id and tagged with its origin. It holds section
 * codes, an action and a confirmation flag at this level.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.Ged
{
    /// <summary>
    /// Paramétrage GED complet d'un état.
    /// </summary>
    [DataContract]
    public class ParamGedEtat
    {
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        [DataMember]
        public EnumOrigineParametrage OrigineParametrage { get; set; }

        [DataMember]
        public string CodeSectionPdf { get; set; }

        [DataMember]
        public string CodeSectionPublication { get; set; }

        [DataMember]
        public EnumTypeAction? Action { get; set; }

        [DataMember]
        public bool? ConfirmationUtilisateur { get; set; }

        /// <summary>
        /// Each entry is a state type with its own data and its own states, giving a three-level
        /// tree: ParamGedEtat, ParamGedTypeEtatDetail, ParamGedEtatDetail.
        /// </summary>
        [DataMember]
        public List<ParamGedTypeEtatDetail> TypeEtatDetails { get; set; }
    }
}
