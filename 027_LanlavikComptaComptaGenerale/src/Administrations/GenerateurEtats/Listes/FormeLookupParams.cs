/*
 * Groups the filter values for a Forme lookup. The bool flags default to false. PerimetreId and
 * TypeForme are nullable, so null leaves that filter unset rather than matching a default value.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Listes
{
    public class FormeLookupParams
    {
        public bool UniquementFormeStructure { get; set; }
        public bool UniquementFormeNonObsolete { get; set; }
        public bool UniquementFormeNonUtilisableAppli { get; set; }
        public Guid? PerimetreId { get; set; }
        public TypeForme? TypeForme { get; set; }
        public bool EstTypeFormeLectureSeule { get; set; }
    }
}
