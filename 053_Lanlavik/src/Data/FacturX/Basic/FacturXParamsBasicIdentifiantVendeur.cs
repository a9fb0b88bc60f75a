using System;
using Lanlavik.Data.FacturX.Basic.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Identifiant attribué au vendeur par celui-ci.
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicIdentifiantVendeur
    {
        /// <summary>
        /// Identifiant attribué au vendeur par celui-ci.
        /// Code valeur (F),(FX),(X) - Format (an..35) - Type de Zone : Élémentaire à usage multiple
        /// </summary>
        [DataMember]
        public string Identifiant { get; set; }
        /// <summary>
        /// Identifiant global du vendeur tel que définis par les listes d’identifiants du schema utilisé.
        /// Code valeur (X) - Format (an..35) - Type de Zone : Élémentaire à usage multiple
        /// </summary>
        [DataMember]
        public string IdentifiantGlobal { get; set; }
        /// <summary>
        /// Schéma d’identification. Format (char 4) - Type de Zone : Code fonctionnel - Liste de valeurs pour IdentifiantGlobalSchema
        /// </summary>
        [DataMember]
        public IdentifiantSchemaIdentifiant? IdentifiantGlobalSchema { get; set; }
    }
}
