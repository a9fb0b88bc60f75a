namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Ligne de TVA des tiers d'un mouvement comptable remis par un module externe
    /// </summary>
    public interface ITVATiersV1
    {
        /// <summary>
        /// Code de la TVA
        /// </summary>
        string CodeTVA { get; }

        /// <summary>
        /// Taux de TVA
        /// </summary>
        decimal? Taux { get; }

        /// <summary>
        /// La ligne est ignorée
        /// </summary>
        bool EstIgnore { get; }

        /// <summary>
        /// Nombre de lignes de tiers
        /// </summary>
        int NbLigneTiers { get; }

        /// <summary>
        /// Code du mode de traitement de la TVA sur encaissements (-1 : aucun)
        /// </summary>
        int ModeTraitementEncais { get; }

        /// <summary>
        /// Montant hors taxes au débit
        /// </summary>
        decimal? MontantHTDebit { get; set; }

        /// <summary>
        /// Montant hors taxes au crédit
        /// </summary>
        decimal? MontantHTCredit { get; set; }

        /// <summary>
        /// Montant de TVA au débit
        /// </summary>
        decimal? MontantTVADebit { get; set; }

        /// <summary>
        /// Montant de TVA au crédit
        /// </summary>
        decimal? MontantTVACredit { get; set; }
    }
}
