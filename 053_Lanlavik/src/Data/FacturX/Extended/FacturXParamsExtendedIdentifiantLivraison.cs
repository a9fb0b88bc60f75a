/*
 * Data contract holding an Identifiant, an IdentifiantGlobal and an optional
 * IdentifiantGlobalSchema enum; the nullable enum separates "unset" from every member.
 */
using System.Runtime.Serialization;

using Lanlavik.Data.FacturX.Extended.Enums;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedIdentifiantLivraison
    {
        [DataMember]
        public string Identifiant { get; set; }

        [DataMember]
        public string IdentifiantGlobal { get; set; }

        [DataMember]
        public IdentifiantSchemaIdentifiant? IdentifiantGlobalSchema { get; set; }
    }
}
