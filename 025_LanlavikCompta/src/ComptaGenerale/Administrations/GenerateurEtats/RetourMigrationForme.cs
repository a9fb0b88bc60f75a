/*
 * Result of a form migration, listing the identifiers of the migrated forms.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    [DataContract]
    public class RetourMigrationForme
    {
        [DataMember]
        public List<IdentifiantForme> ListeFormesMigrees { get; set; }
    }
}
