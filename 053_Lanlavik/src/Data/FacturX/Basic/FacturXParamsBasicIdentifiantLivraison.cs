using System;
using Lanlavik.Data.FacturX.Basic.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Identifiant attribué au destinataire de la livraison par celui ci.
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicIdentifiantLivraison
    {
        /// <summary>
        /// Identifiant attribué au destinataire de la livraison par celui ci.
        /// Code valeur (F),(FX),(X) - Format (an..35) - Type de Zone : Élémentaire à usage multiple
        /// </summary>
        [DataMember]
        public string Identifiant { get; set; }
        /// <summary>
        /// Identifiant de la partie destinataire de la livraison tel que défini par les listes de schéma
        /// d’identification.
        /// Code valeur (F),(FX),(X) - Format (an..35) - Type de Zone : Élémentaire à usage multiple
        /// </summary>
        [DataMember]
        public string IdentifiantGlobal { get; set; }
        /// <summary>
        /// Schéma d’identification utilisé.
        /// Code valeur (F),(FX),(X) - Format (char 4) - Type de Zone : Code fonctionnel - 
        /// Liste de valeurs pour IdentifiantGlobalSchema
        /// </summary>
        [DataMember]
        public IdentifiantSchemaIdentifiant? IdentifiantGlobalSchema { get; set; }
    }
}
