/*
 * Data contract with an Identifiant, an IdentifiantGlobal and a nullable IdentifiantGlobalSchema
 * enum; because the enum is nullable, leaving it unset differs from any member.
 */
using System.Runtime.Serialization;

using Lanlavik.Data.FacturX.Extended.Enums;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedIdentifiantVendeur
    {
        [DataMember]
        public string Identifiant { get; set; }

        [DataMember]
        public string IdentifiantGlobal { get; set; }

        [DataMember]
        public IdentifiantSchemaIdentifiant? IdentifiantGlobalSchema { get; set; }
    }
}
