using System.ServiceModel;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Classe destinée au solde antérieur.
    /// </summary>
    [MessageContract()]
    public class SoldeCompteGL
    {
        #region Propriétés
        /// <summary>
        /// Solde fiscale
        /// </summary>
        [MessageHeader()]
        public decimal SoldeFiscal { get; set; }

        /// <summary>
        /// Solde de gestion
        /// </summary>
        [MessageHeader()]
        public decimal SoldeGestion { get; set; }

        /// <summary>
        /// Solde analytique
        /// </summary>
        [MessageHeader()]
        public decimal SoldeAnalytique { get; set; }
        #endregion
    }
}
