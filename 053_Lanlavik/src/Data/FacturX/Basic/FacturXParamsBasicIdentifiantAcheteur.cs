using System;
using Lanlavik.Data.FacturX.Basic.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Identifiant attribué à l‘acheteur par celui-ci.
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicIdentifiantAcheteur
    {
        /// <summary>
        /// Identifiant attribué à l‘acheteur par celui-ci.
        /// Code valeur (X) - Format (an..35) - Type de Zone : Élémentaire à usage multiple
        /// </summary>
        [DataMember]
        public string Identifiant { get; set; }
        /// <summary>
        /// Identifiant global de l’acheteur tel que définis par les listes d’identifiants du schema utilisé.
        /// Code valeur (X) - Format (an..35) - Type de Zone : Élémentaire à usage multiple
        /// </summary>
        [DataMember]
        public string IdentifiantGlobal { get; set; }
        /// <summary>
        /// Schéma d’identification.
        /// Code valeur (X) - Format (char 4) - Type de Zone : Code fonctionnel -
        ///  Liste de valeurs pour IdentifiantGlobalSchema.
        /// </summary>
        [DataMember]
        public IdentifiantSchemaIdentifiant? IdentifiantGlobalSchema { get; set; }
    }
}
