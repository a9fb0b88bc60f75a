/*
 * Interop migration results: a container list of results, each pairing an IdentifiantFormeInterop
 * with its MessageRapport list, all in the empty namespace with a fixed member order.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Interop
{
    [DataContract(Namespace = "")]
    public class RetourMigrationVarDicoCollectionContainer
    {
        [DataMember(Order = 0)]
        public List<RetourMigrationVarDico> Items { get; set; }
    }

    [DataContract(Namespace = "")]
    public class RetourMigrationVarDico
    {
        [DataMember(Order = 0)]
        public IdentifiantFormeInterop IdentifiantFormeInterop { get; set; }

        [DataMember(Order = 1)]
        public List<MessageRapport> MessageRapports { get; set; }

    }

}
