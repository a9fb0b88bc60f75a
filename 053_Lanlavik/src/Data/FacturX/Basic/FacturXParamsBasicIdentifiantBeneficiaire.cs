using System;
using Lanlavik.Data.FacturX.Basic.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// TD3.3: Identifiant attribué au bénéficiaire du paiement par celui-ci.
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicIdentifiantBeneficiaire
    {
        /// <summary>
        /// BT-60: TD3.3: Identifiant attribué au bénéficiaire du paiement par celui-ci.
        /// Code valeur (X) - Format (an..50) - Type de Zone : Élémentaire usage multiple
        /// </summary>
        [DataMember]
        public string Identifiant { get; set; }
        /// <summary>
        /// BT-60-1: Identifiant global du bénéficiaire du paiement tel que défini par les listes d’identifiants du schéma utilisé.
        /// Code valeur (X) - Format (an..50) - Type de Zone : Élémentaire usage multiple
        /// </summary>
        [DataMember]
        public string IdentifiantGlobal { get; set; }
        /// <summary>
        /// Schéma d’identification. Identifiant global du bénéficiaire du paiement.
        /// Code valeur (X) - Format (char 4) - Type de Zone : Code fonctionnel
        /// - Liste de valeurs pour IdentifiantGlobalSchema
        /// </summary>
        [DataMember]
        public IdentifiantSchemaIdentifiant? IdentifiantGlobalSchema { get; set; }
    }
}
