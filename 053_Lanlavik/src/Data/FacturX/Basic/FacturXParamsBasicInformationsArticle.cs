using System;
using Lanlavik.Data.FacturX.Basic.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Détail des informations de l’article.
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicInformationsArticle
    {
        /// <summary>
        /// Identifiant de l’article/produit tel que bar code/ean référence/etc.
        /// Code valeur (F),(FX),(X) - Format (an..35) - Type de Zone : Groupement de données du même type
        /// </summary>
        [DataMember]
        public string IdentifiantArticle { get; set; }
        /// <summary>
        /// Identifiant du schéma utilisé pour identifier le produit.
        /// Code valeur (F),(FX),(X) - Format (an..35) - Type de Zone : Code normalisé
        /// </summary>
        [DataMember]
        public string IdentifiantArticleSchema { get; set; }
        /// <summary>
        /// Nom/Désignation de l’article/produit.
        /// Code valeur (F),(FX),(X) - Format (an..70) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public string NomArticle { get; set; }
    }
}
