using System;
using System.Collections.Generic;
using Lanlavik.Data.FacturX.Basic.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Information concernant les instructions de paiement.
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicInstructionsPaiement
    {
        /// <summary>
        /// Groupement d’informations concernant les différents moyens de paiement
        /// </summary>
        [DataMember]
        public IList<FacturXParamsBasicCodeTypeMoyenPaiement> CodeTypeMoyenPaiements { get; set; }
        /// <summary>
        /// Référence du compte du client à débiter pour le paiement de la facture
        /// Code valeur (F),(FX),(X) - Format (an..34) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public string IdentifiantCompteDebite { get; set; }
        /// <summary>
        /// Référence du compte bancaire du client à utiliser
        /// Code valeur (F),(FX),(X) - Format (an..34) - Type de Zone : Élémentaire à usage multiple
        /// </summary>
        [DataMember]
        public string IdentifiantCompteBancaire { get; set; }
        /// <summary>
        /// Type d’identification
        /// </summary>
        [DataMember]
        public IdentifiantCompteBancaireType? IdentifiantCompteBancaireType { get; set; }
    }
}
