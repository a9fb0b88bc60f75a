using System;
using Lanlavik.Data.FacturX.Basic.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Montant de la facture charges et taxes comprises dans la devise de comptabilisation.
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicMontantFactureAvecTVADeviseComptabilisation
    {
        /// <summary>
        /// Montant total de la facture, charges et taxes TVA comprises dans la devise de comptabilisation.
        /// Code valeur (F),(FX),(X) - Format (n16,3) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public decimal? MontantFactureAvecTVADeviseComptabilisation { get; set; }
        /// <summary>
        /// Identifiant normalisé d’une devise
        /// Code valeur (F),(FX),(X) - Format (an3) -
        ///  Type de Zone : Code normalisé -
        ///  Liste de valeurs pour DeviseComptabilidationTVA
        /// </summary>
        [DataMember]
        public IdentifiantDevise? DeviseComptabilidationTVA { get; set; }
    }
}
