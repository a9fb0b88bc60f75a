/*
 * Data contract holding a logo's stored content: its identity, perimeter and process, its display
 * name, a delivery flag and the raw image bytes. ParamLogo embeds it through its Contenu property,
 * so serializing a ParamLogo also serializes these bytes.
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
    public class ContenuLogo
    {
        [Key]
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public Guid PerimetreId { get; set; }
        [DataMember]
        public Guid ProcessusId { get; set; }
        [DataMember]
        public string Nom { get; set; }
        [DataMember]
        public bool EstLivre { get; set; }
        [DataMember]
        public Byte[] FichierLogo { get; set; }
    }
}
