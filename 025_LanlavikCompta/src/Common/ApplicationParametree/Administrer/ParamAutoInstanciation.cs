/*
 * Data contract for one parameter of an auto-instantiation: a condition formula, a path formula,
 * an optional application start date and a delivery flag.
 */
using System;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    [DataContract]
    public class ParamAutoInstanciation : IDateApplication
    {
        [Key]
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public Guid AutoInstanciationId { get; set; }
        [DataMember]
        public DonneeFormule ConditionDonneeFormule { get; set; }
        [DataMember]
        public DonneeFormule CheminDonneeFormule { get; set; }
        /// <summary>
        /// Nullable start date. ParamAutoInstanciation and ParamCaracteristiqueBranche, the two
        /// IDateApplication implementers in this document, both expose it with this name and type.
        /// </summary>
        [DataMember]
        public DateTime? DateDebutApplication { get; set; }
        [DataMember]
        public bool EstLivre { get; set; }
    }
}
