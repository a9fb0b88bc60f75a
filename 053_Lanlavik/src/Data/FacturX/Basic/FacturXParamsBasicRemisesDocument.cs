using System.Runtime.Serialization;
using Lanlavik.Data.FacturX.Basic.Enums;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Classe contenant les paramètres de la Facture X (Remises document)
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicRemisesDocument
    {
        #region PROPRIETES


        /// <summary>
        /// Le pourcentage de remise dans le document (Optionnel si montant)
        /// </summary>
        [DataMember]
        public decimal? Pourcentage { get; set; }


        /// <summary>
        /// Le montant de base pour la remise (Optionnel si montant)
        /// </summary>
        [DataMember]
        public decimal? Assiette { get; set; }


        /// <summary>
        /// Le montant de la remise (Optionnel si Pourcentage)
        /// </summary>
        [DataMember]
        public decimal? Montant { get; set; }


        /// <summary>
        /// Code de la raison de la remise (Optionnel)
        /// </summary>
        [DataMember]
        public MotifsRemise? CodeMotifRemise { get; set; }


        /// <summary>
        /// Texte de la raison de la remise (recommandé, multilingue, multiples)
        /// </summary>
        [DataMember]
        public string MotifRemise { get; set; }


        /// <summary>
        /// Code catégorie de taxe
        /// </summary>
        [DataMember]
        public CategoriesTVA? CodeTypeTVACategorie { get; set; }


        /// <summary>
        /// Taux de TVA pour la remise
        /// </summary>
        [DataMember]
        public decimal? TauxTVA { get; set; }
        #endregion
    }
}
