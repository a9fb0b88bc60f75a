/*
 * Serializable data contract with a plain Identifiant, an IdentifiantGlobal string and a nullable
 * IdentifiantGlobalSchema enum; any member may be left null.
 */
using System.Runtime.Serialization;

using Lanlavik.Data.FacturX.Extended.Enums;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedIdentifiantAcheteur
    {
        [DataMember]
        public string Identifiant { get; set; }

        [DataMember]
        public string IdentifiantGlobal { get; set; }

        [DataMember]
        public IdentifiantSchemaIdentifiant? IdentifiantGlobalSchema { get; set; }
    }
}
