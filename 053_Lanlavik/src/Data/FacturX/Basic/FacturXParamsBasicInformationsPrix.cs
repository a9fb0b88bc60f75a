using System;
using System.Collections.Generic;
using Lanlavik.Data.FacturX.Basic.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Groupement d’informations relatives à l’information des prix appliqués.
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicInformationsPrix
    {
        /// <summary>
        /// Prix HT du produit/article avant application du ou des rabais, ristournes, remises ou taxes.
        /// Code valeur (F),(FX),(X) - Format (n..17,4) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public decimal? PrixBrut { get; set; }
        /// <summary>
        /// Quantité de produits auxquels est appliqué le Prix H.T. brut (MG1-1) tel qu’indiqué.
        /// Cette quantité de référence permet d’exprimerle prix pour un nombre précis de produits.
        /// Code valeur (A) - Format (an..19,4) - Type de Zone : Élémentaire à usage multiple
        /// </summary>
        [DataMember]
        public decimal? QuantiteBasePrix { get; set; }
        /// <summary>
        /// Code normalisé unité de quantité de base du prix
        /// Code valeur (F),(FX),(X) - Format (an..3) - Type de Zone : Élémentaire à usage multiple
        /// </summary>
        [DataMember]
        public UniteQuantite? UniteQuantiteBase { get; set; }
        /// <summary>
        /// Prix unitaire pour le produit/l’article HT comprenant les autres charges restées inconnues au
        /// moment de la transmission.
        /// Code valeur (F),(FX),(X) - Format (an..19,4) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public decimal? PrixNet { get; set; }
        /// <summary>
        /// Information concernant les rabais et remises appliquées au du prix unitaire de l’article.
        /// Utilisé par les parties commerciales pour se faire la publicité d'un fait.
        /// </summary>
        [DataMember]
        public IList<FacturXParamsBasicRabaisPrix> RabaisPrix { get; set; }
    }
}
