using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Classe encapsulation de valeurs de resultat d'entreprise.
    /// </summary>
    [MessageContract()]
    public class BalanceResultatEntreprise
    {
        #region Properties

        /// <summary>
        /// Propriété ResultatGestionP
        /// </summary>
        [MessageHeader()]
        public decimal ResultatGestionP { get; set; }

        /// <summary>
        /// Propriété ResultatGestionPMoins1
        /// </summary>
        [MessageHeader()]
        public decimal ResultatGestionPMoins1 { get; set; }

        /// <summary>
        /// Propriété ResultatFiscalP
        /// </summary>
        [MessageHeader()]
        public decimal ResultatFiscalP { get; set; }

        /// <summary>
        /// Propriété ResultatFiscalPMoins1
        /// </summary>
        [MessageHeader()]
        public decimal ResultatFiscalPMoins1 { get; set; }

        #endregion
    }
}
