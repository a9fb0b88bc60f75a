/*
 * One object found by a search, with its code, label and perimeter Guid, and its object type kept
 * as a string rather than as an enum.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    [DataContract]
    public class ParamObjetRecherche
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public Guid PerimetreObjet { get; set; }

        [DataMember]
        public string TypeObjet { get; set; }
    }
}
