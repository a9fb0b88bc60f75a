namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Montants d'un mouvement saisis depuis un relevé bancaire.
    /// </summary>
    public interface IMvtInfosReleveBancaire
    {
        /// <summary> Montant hors taxe. </summary>
        decimal? MontantHT { get; set; }

        /// <summary> Montant de TVA. </summary>
        decimal? MontantTVA { get; set; }
    }
}
