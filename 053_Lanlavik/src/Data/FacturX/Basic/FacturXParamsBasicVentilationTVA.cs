using System.Runtime.Serialization;
using Lanlavik.Data.FacturX.Basic.Enums;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Classe contenant les paramètres de la Facture X (Ventilations TVA)
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicVentilationTVA
    {
        #region PROPRIETES


        /// <summary>
        /// Montant total de la taxe sur toutes les lignes de facture associées à la catégorie de taxe
        /// </summary>
        [DataMember]
        public decimal? MontantTVA { get; set; }


        /// <summary>
        /// Valeurs standards: 1 = CUSTOMS_TERRITORY, 2 = Vehicles, 3 = Amounts on which the tax is computed do not contain the taxes, 
        /// 4 = Transaction on which the tax is due not subject to VAT, 5 = Waste handling services reverse charge, 
        /// 6 = This transaction is exempted due to option for domestic VAT liability, 7 = Supply chain integrated leather and textile industries reverse charge
        /// </summary>
        [DataMember]
        public string MotifExonerationTVA { get; set; }

        /// <summary>
        /// Base imposable pour une combinaison unique de code de catégorie de taxe, pourcentage de taxe application et motif d'exonération de taxe
        /// </summary>
        [DataMember]
        public decimal? BaseImpositionTypeTVA { get; set; }


        /// <summary>
        /// Code de catégorie de taxe
        /// </summary>
        [DataMember]
        public CategoriesTVA? CodeTypeTVACategorie { get; set; }


        /// <summary>
        /// Codes comme décrits dans le manuel d’utilisation, chapitre 3.6.6.4.2
        /// </summary>
        [DataMember]
        public string MotifExonerationTVACode { get; set; }


        /// <summary>
        /// Code indiquant le moment auquel un assujetti à la TVA ou un redevable de la TVA est légalement tenu de remettre 
        /// une déclaration de TVA à l'administration fiscale.
        /// </summary>
        [DataMember]
        public DatesExigibilite? DateExigibilite { get; set; }


        /// <summary>
        /// Taux de TVA appliqué à chaque ligne de facture pour une catégorie de taxe spécifique
        /// </summary>
        [DataMember]
        public decimal? TauxTVA { get; set; }
        #endregion
    }
}
