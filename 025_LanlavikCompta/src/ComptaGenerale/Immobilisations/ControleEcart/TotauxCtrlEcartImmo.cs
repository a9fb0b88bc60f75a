namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.ControleEcart
{
    /// <summary>
    /// Classe qui permet de stocker les totaux des comptes pour le contrôle d'écart des immobilisations
    /// </summary>
    public class TotauxCtrlEcartImmo
    {
        /// <summary>
        /// Total de la comptabilité générale
        /// </summary>
        public decimal TotalComptaGenerale { get; set; }

        /// <summary>
        /// Total du module immobilisations
        /// </summary>
        public decimal TotalImmo { get; set; }

        /// <summary>
        /// Total de l'écart entre les deux
        /// </summary>
        public decimal TotalEcart { get; set; }
    }
}
