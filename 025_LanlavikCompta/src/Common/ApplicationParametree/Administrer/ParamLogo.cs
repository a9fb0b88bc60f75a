/*
 * Data contract for a logo entry: its key, a usage flag, its perimeter, and the ContenuLogo that
 * holds the name and image bytes. That ContenuLogo has its own Id and PerimetreId, separate from
 * these.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    [DataContract]
    public class ParamLogo
    {
        [Key]
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public bool EstUtilise { get; set; }
        [DataMember]
        public Guid PerimetreId { get; set; }
        [DataMember]
        public ContenuLogo Contenu { get; set; }
    }
}
