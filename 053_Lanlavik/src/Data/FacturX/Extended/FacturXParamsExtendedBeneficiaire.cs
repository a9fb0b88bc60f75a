using System;
using System.Collections.Generic;
using Lanlavik.Data.FacturX.Extended.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    /// <summary>
    /// TD3: Bénéficiaire du paiement
    /// </summary>
    [DataContract]
    public class FacturXParamsExtendedBeneficiaire
    {
        /// <summary>
        /// TD3.3: Identifiant attribué au bénéficiaire du paiement par celui-ci.
        /// </summary>
        [DataMember]
        public IList<FacturXParamsExtendedIdentifiantBeneficiaire> Identifiants { get; set; }
        /// <summary>
        /// BT-59: TD3.1: Nom du bénéficiaire du paiement.
        /// Code valeur (F),(FX),(X) - Format (an..35) - Type de Zone : Élémentaire usage multiple
        /// </summary>
        [DataMember]
        public string Nom { get; set; }
        /// <summary>
        /// TD3.4: Identifiant légal SIREN du bénéficiaire du réglement.
        /// Code valeur (F),(FX),(X) - Format (an..35) - Type de Zone : Élémentaire usage multiple
        /// </summary>
        [DataMember]
        public string IdentifiantEnregistrementLegal { get; set; }
        /// <summary>
        /// TD3.5: Schéma d’identification utilisé pour identifiant légal du bénéficiaire du réglement.
        /// Code valeur (F),(FX),(X) - Format (an..35) - Type de Zone : Code fonctionnel
        /// - Liste de valeurs pour IdentifiantEnregistrementLegalSchema
        /// </summary>
        [DataMember]
        public IdentifiantSchemaIdentifiant? IdentifiantEnregistrementLegalSchema { get; set; }
    }
}
