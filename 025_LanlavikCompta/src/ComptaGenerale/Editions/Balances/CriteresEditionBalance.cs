using System.Runtime.Serialization;
using System.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Balances
{
    #region Declaration
    /// <summary>
    /// Classe de critères d'éditions Balances
    /// </summary>
    [DataContract]
    [MessageContract]
    public class CriteresEditionBalance : CriteresEditionBase
    {

        #region Critères partout

        /// <summary>
        /// Propriété Position
        /// </summary>
        [MessageHeader]
        [DataMember]
        public CriteresEditionPosition Position { get; set; }

        /// <summary>
        /// Propriété Visa
        /// </summary>
        [MessageHeader]
        [DataMember]
        public CriteresEditionVisa Visa { get; set; }

        /// <summary>
        /// Propriété Solde
        /// </summary>
        [MessageHeader]
        [DataMember]
        public CriteresEditionSolde Solde { get; set; }

        /// <summary>
        /// Propriété Mouvements
        /// </summary>
        [MessageHeader]
        [DataMember]
        public CriteresEditionMouvementes Mouvements { get; set; }

        /// <summary>
        /// Propriété MontantsSoldeDCMini
        /// </summary>
        [MessageHeader]
        [DataMember]
        public decimal? MontantsSoldeDCMini { get; set; }

        /// <summary>
        /// Propriété MontantsSoldeDCMaxi
        /// </summary>
        [MessageHeader]
        [DataMember]
        public decimal? MontantsSoldeDCMaxi { get; set; }

        /// <summary>
        /// Propriété MontantsCumulDCMini
        /// </summary>
        [MessageHeader]
        [DataMember]
        public decimal? MontantsCumulDCMini { get; set; }

        /// <summary>
        /// Propriété MontantsCumulDCMaxi
        /// </summary>
        [MessageHeader]
        [DataMember]
        public decimal? MontantsCumulDCMaxi { get; set; }

        /// <summary>
        /// Propriété MontantsEcartMini
        /// </summary>
        [MessageHeader]
        [DataMember]
        public decimal? MontantsEcartMini { get; set; }

        /// <summary>
        /// Propriété MontantsEcartMaxi
        /// </summary>
        [MessageHeader]
        [DataMember]
        public decimal? MontantsEcartMaxi { get; set; }

        /// <summary>
        /// Propriété VariationsPP1PourcMini
        /// </summary>
        [MessageHeader]
        [DataMember]
        public decimal? VariationsPP1PourcMini { get; set; }


        /// <summary>
        /// Propriété VariationsPP1PourcMaxi
        /// </summary>
        [MessageHeader]
        [DataMember]
        public decimal? VariationsPP1PourcMaxi { get; set; }

        /// <summary>
        /// Propriété VariationsPP1ValeurMini
        /// </summary>
        [MessageHeader]
        [DataMember]
        public decimal? VariationsPP1ValeurMini { get; set; }

        /// <summary>
        /// Propriété VariationsPP1ValeurMaxi
        /// </summary>
        [MessageHeader]
        [DataMember]
        public decimal? VariationsPP1ValeurMaxi { get; set; }
        #endregion

        #region Critères page 1

        /// <summary>
        /// Propriété ComptesAuxiliairesDetailles
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool ComptesAuxiliairesDetailles { get; set; }

        /// <summary>
        /// Propriété ANouveauxExclus
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool ANouveauxExclus { get; set; }

        /// <summary>
        /// Propriété ProratisationDesVariations
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool ProratisationDesVariations { get; set; }

        /// <summary>
        /// Classe des critères d'éditions de comptes
        /// </summary>
        [DataMember]
        public CriteresEditionSelectionComptes CriteresEditionsSelectionCpt { get; set; }

        /// <summary>
        /// Classe des critères d'éditions d'intervalles de comptes
        /// </summary>
        [DataMember]
        public CriteresEditionSelectionIntervallesComptes CriteresEditionSelectionIntervallesCpt { get; set; }
        #endregion

    }
    #endregion
}
