/*
 * Top-level data contract for a screen, keyed by Id within a perimeter and an optional process. It
 * gathers the screen's type, title and code, three sub-objects (information, developer form and
 * work settings), a relevance-condition rule and an automatic visa rule.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    [DataContract]
    public class ParamEcran
    {
        [DataMember]
        [Key]
        public Guid Id { get; set; }
        [DataMember]
        public Guid PerimetreId { get; set; }
        [DataMember]
        public Guid? ProcessusId { get; set; }
        [DataMember]
        public EnumTypeEcran TypeEcran { get; set; }
        [DataMember]
        public string Titre { get; set; }
        [DataMember]
        public ParamEcranInfo EcranInfo { get; set; }
        [DataMember]
        public ParamEcranDev EcranDev { get; set; }
        [DataMember]
        public ParamEcranTravail ParamEcranTravail { get; set; }
        [DataMember]
        public ParamRegle RegleConditionPertinence { get; set; }
        [DataMember]
        public ParamRegleVisa RegleVisaAuto { get; set; }
        /// <summary>
        /// A stored flag; nothing in this class derives it from the sub-objects.
        /// </summary>
        [DataMember]
        public bool EcranContientEvenement { get; set; }
        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public bool EstLivre { get; set; }
    }
}
