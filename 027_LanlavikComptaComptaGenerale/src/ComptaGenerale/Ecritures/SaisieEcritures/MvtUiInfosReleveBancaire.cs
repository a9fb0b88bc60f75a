namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures
{
    /// <summary>
    /// Montants du relevé bancaire d'un mouvement en saisie et éléments reconnus.
    /// </summary>
    public class MvtUiInfosReleveBancaire : IMvtInfosReleveBancaire
    {
        /// <summary>
        /// Montant hors taxe
        /// </summary>
        public decimal? MontantHT { get; set; }

        /// <summary>
        /// Montant de TVA
        /// </summary>
        public decimal? MontantTVA { get; set; }

        /// <summary>
        /// Eléments du mouvement alimentés par la reconnaissance
        /// </summary>
        public MvtUiInfosReconnaissanceReleveBancaire ElementsReconnus { get; set; }
    }
}
