/*
 * Origin of an item. Data-contract serialization writes the EnumMember Value strings instead of
 * the member names.
 */
using System.Runtime.Serialization;
using Lanlavik.Data;


namespace Lanlavik.Compta.Common
{
    [DataContract]
    public enum EnumProvenance
    {
        [EnumMember(Value = "ProvLanlavik")]
        Lanlavik = 0,

        [EnumMember(Value = "ProvEtalon")]
        Etalon = 1,

        [EnumMember(Value = "ProvDossier")]
        Dossier = 2
    }
}
