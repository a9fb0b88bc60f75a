using System;
using System.Collections.Generic;
using Lanlavik.Data.FacturX.Basic.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Information concernant la livraison.
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicLivraison
    {
        /// <summary>
        /// Identifiant attribué au destinataire de la livraison par celui ci.
        /// </summary>
        [DataMember]
        public IList<FacturXParamsBasicIdentifiantLivraison> Identifiants { get; set; }
        /// <summary>
        /// Nom de la partie prenant livraison.
        /// Code valeur (F),(FX),(X) - Format (an..70) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public string NomIntervenant { get; set; }
        /// <summary>
        /// Information concernant l’adresse du destinataire de la livraison.
        /// </summary>
        [DataMember]
        public FacturXParamsBasicLivraisonAdresse Adresse { get; set; }
        /// <summary>
        /// Date effective de livraison
        /// Code valeur (F),(FX),(X) - Format (n8) - Type de Zone : Élémentaire à usage multiple
        /// </summary>
        [DataMember]
        public DateTime? DateEffectiveLivraison { get; set; }
        /// <summary>
        /// Identifiant de l’avis d’expédition auquel se rapporte la facture, connu par l’émetteur.
        /// Code valeur (F),(FX),(X) - Format (an..35) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public string IdentifiantAvisExpedition { get; set; }
    }
}
