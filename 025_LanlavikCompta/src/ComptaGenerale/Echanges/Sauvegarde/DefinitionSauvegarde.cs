/*
 * Backup definition that adds an allowed-domains broadcast flag and a non-nullable owning domain
 * id to the inherited backup attributes.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde
{
    [DataContract]
    public class DefinitionSauvegarde : DefinitionSauvegardeRemonteeBase
    {
        [DataMember]
        public bool DiffusionDomainesAutorises { get; set; }

        [DataMember]
        public int DomaineProprietaireId { get; set; }
    }
}
