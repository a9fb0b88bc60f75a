namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules
{
    using System;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;

    /// <summary>
    /// Classe contenant les règles métier liées au FiltreLettrageUI
    /// </summary>
    public static class FiltreLettrageUIRules
    {
        /// <summary>
        /// Méthode permettant d'initialiser un objet FiltreLettrageUI à partir d'un filtre de lettrage tel qu'il est stocké pour la session lettrage du plan
        /// </summary>
        /// <param name="filtreLettrage">Le filtre de Lettrage du plan pour la session lettrage.</param>
        /// <returns>Le FiltreLettrageUI initialisé.</returns>
        public static FiltreLettrageUI InitialiserFiltreLettrageUi(FiltreLettrage filtreLettrage)
        {
            // Anomaly search is requested by default; the given filter is attached as is, and a
            // null filter is not refused here.
            FiltreLettrageUI filtreLettrageUi = new FiltreLettrageUI()
            {
                Key = Guid.NewGuid(),
                FiltreLettrage = filtreLettrage,
                EstRechercheAnomaliesDemandee = true
            };

            return filtreLettrageUi;
        }
    }
}
