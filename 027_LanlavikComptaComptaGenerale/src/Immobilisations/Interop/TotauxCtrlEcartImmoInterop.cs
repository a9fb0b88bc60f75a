namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.Interop
{
    /// <summary>
    /// Totaux du contrôle des écarts entre la comptabilité générale et les immobilisations, reçus du module natif
    /// </summary>
    public class TotauxCtrlEcartImmoInterop
    {
        /// <summary>
        /// Total des comptes d'immobilisations en comptabilité générale
        /// </summary>
        public decimal TotalComptaGenerale { get; set; }

        /// <summary>
        /// Total des immobilisations
        /// </summary>
        public decimal TotalImmo { get; set; }

        /// <summary>
        /// Ecart entre la comptabilité générale et les immobilisations
        /// </summary>
        public decimal TotalEcart { get; set; }
    }
}
