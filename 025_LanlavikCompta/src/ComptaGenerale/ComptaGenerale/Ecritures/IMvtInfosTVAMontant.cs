namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Montants de TVA d'un mouvement.
    /// </summary>
    public interface IMvtInfosTVAMontant
    {
        /// <summary> Montant de TVA au débit. </summary>
        decimal? MontantTVADebit { get; set; }

        /// <summary> Montant de TVA au crédit. </summary>
        decimal? MontantTVACredit { get; set; }
    }
}
