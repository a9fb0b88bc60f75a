/*
 * Result of a state migration: the identifiers of the migrated states plus the nested form
 * migration result.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    [DataContract]
    public class RetourMigrationEtat
    {
        [DataMember]
        public List<IdentifiantEtat> ListeEtatsMigres { get; set; }

        [DataMember]
        public RetourMigrationForme RetourMigrationForme { get; set; }
    }
}
