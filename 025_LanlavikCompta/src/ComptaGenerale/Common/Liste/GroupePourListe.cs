/*
 * List entry for a group, keyed by its label, with an enum value giving the group's origin.
 */
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common.Liste
{
    [DataContract]
    public class GroupePourListe
    {
        [DataMember]
        [Key]
        public string Libelle { get; set; }

        [DataMember]
        public EnumGroupeOrigine Origine { get; set; }
    }
}
