/*
 * Query criteria for forms: a perimeter Guid and a form type, both nullable so a caller can leave
 * them unset, plus three boolean Uniquement flags.
 */
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    [DataContract]
    public class FormeQuery
    {
        [DataMember]
        public Guid? PerimetreId { get; set; }

        [DataMember]
        public TypeForme? TypeForme { get; set; }

        [DataMember]
        public bool UniquementFormeNonObsolete { get; set; }
        [DataMember]
        public bool UniquementFormeNonUtilisableAppli { get; set; }
        [DataMember]
        public bool UniquementFormeStructure { get; set; }
    }
}
