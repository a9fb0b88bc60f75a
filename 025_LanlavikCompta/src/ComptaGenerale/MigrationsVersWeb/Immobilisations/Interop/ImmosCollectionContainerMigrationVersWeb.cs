/*
 * Serializable container whose only member, Items (Order 0), holds a list of
 * IMCPTMigrationVersWebInterop records.
 */
using System.Runtime.Serialization;
using Lanlavik.Compta.MigrationsVersWeb.Immobilisations.Interop;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Interop
{
    [DataContract(Namespace = "")]
    public class ImmosCollectionContainerMigrationVersWeb
    {
        [DataMember (Order = 0)]
        public System.Collections.Generic.List<IMCPTMigrationVersWebInterop> Items { get; set; }
    }
}
