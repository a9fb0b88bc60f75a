/*
 * Data contract with the same three members: local Identifiant, IdentifiantGlobal, and nullable
 * IdentifiantGlobalSchema that stays null when no schema is given.
 */
using System.Runtime.Serialization;

using Lanlavik.Data.FacturX.Extended.Enums;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedIdentifiantBeneficiaire
    {
        [DataMember]
        public string Identifiant { get; set; }

        [DataMember]
        public string IdentifiantGlobal { get; set; }

        [DataMember]
        public IdentifiantSchemaIdentifiant? IdentifiantGlobalSchema { get; set; }
    }
}
