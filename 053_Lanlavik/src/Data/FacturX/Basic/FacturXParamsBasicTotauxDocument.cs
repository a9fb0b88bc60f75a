using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Classe contenant les paramètres de la Facture X (Totaux du document)
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicTotauxDocument
    {
        #region PROPRIETES


        /// <summary>
        /// Somme des montants net facturés sur les lignes de la facture
        /// </summary>
        [DataMember]
        public decimal? SommeMontantNetLignesFacture { get; set; }


        /// <summary>
        /// Total des charges et frais (hors TVA) applicables au niveau du document de l'envoi de la facture.
        /// </summary>
        [DataMember]
        public decimal? SommeChargesFraisDocument { get; set; }


        /// <summary>
        /// Total des remises (hors TVA) applicables au niveau du document de l'envoi de la facture.
        /// </summary>
        [DataMember]
        public decimal? SommeRemisesDocument { get; set; }


        /// <summary>
        /// Montant de la facture hors TVA
        /// </summary>
        [DataMember]
        public IList<FacturXParamsBasicMontantFactureHorsTVA> MontantsFactureHorsTVA { get; set; }


        /// <summary>
        /// Montant total calculé de la TVA dans la facture
        /// </summary>
        [DataMember]
        public IList<FacturXParamsBasicMontantTVA> MontantsTVA { get; set; }


        /// <summary>
        /// Montant total de la TVA dans la devise comptable
        /// </summary>
        [DataMember]
        public IList<FacturXParamsBasicMontantFactureAvecTVADeviseComptabilisation> MontantsFactureAvecTVADeviseComptabilisation { get; set; }


        /// <summary>
        /// Montant total toutes taxes comprises pour la facture.
        /// </summary>
        [DataMember]
        public IList<FacturXParamsBasicMontantFactureAvecTVA> MontantFactureAvecTVA { get; set; }


        /// <summary>
        /// Montant total payé par acompte et/ou avances, en plus des éventuelles remises
        /// </summary>
        [DataMember]
        public decimal? MontantPaye { get; set; }


        /// <summary>
        /// Montant à payer, devant inclure toute charge ou frais.
        /// </summary>
        [DataMember]
        public decimal? ResteAPayer { get; set; }
        #endregion
    }
}
