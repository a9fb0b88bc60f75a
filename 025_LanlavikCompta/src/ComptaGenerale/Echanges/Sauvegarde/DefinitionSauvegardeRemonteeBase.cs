/*
 * Shared base of the backup and upload definitions; it adds the serialized backup attributes to
 * the common definition.
 */
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.Echanges.Commun;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde
{
    [DataContract]
    public class DefinitionSauvegardeRemonteeBase : Definition
    {
        [DataMember]
        public AttributSauvegardeV1 AttributSauvegarde { get; set; }
    }
}
