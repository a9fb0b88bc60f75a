/*
 * List entry for a lending body, keyed by its label, with an enum value giving its origin.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Liste
{
    [DataContract]
    public class OrganismePreteurPourListe
    {
        [DataMember]
        [Lanlavik.Data.Key]
        public string Libelle { get; set; }

        [DataMember]
        public EnumOrganismePreteurOrigine Origine { get; set; }
    }
}
