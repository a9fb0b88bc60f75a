/*
 * Generic rule data contract combining a formula and a message with a nullable EstGravite, so the
 * flag has three states: true, false or unset.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    [DataContract]
    public class ParamRegle
    {
        [DataMember]
        [Key]
        public Guid Id { get; set; }
        [DataMember]
        public DonneeFormule DonneeFormule { get; set; }
        [DataMember]
        public bool? EstGravite { get; set; }
        [DataMember]
        public string Message { get; set; }
    }
}
