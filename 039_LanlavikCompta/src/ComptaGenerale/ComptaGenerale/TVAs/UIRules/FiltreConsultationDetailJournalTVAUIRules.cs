namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules
{
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationDetailJournalTVA;

    /// <summary>
    /// Classe contenant les règles métiers d'IHM du filtre ConsultationDetailJournalTVAUIView
    /// </summary>
    public static class FiltreConsultationDetailJournalTVAUIRules
    {
        /// <summary>
        /// Initialise le filtre IHM
        /// </summary>
        /// <returns>La vue du filtre IHM</returns>
        public static FiltreConsultationDetailJournalTVAUI InitialiserFiltreUi()
        {
            // The code rate list starts empty rather than null, so callers can add to it at once.
            FiltreConsultationDetailJournalTVAUI filtreUi = new FiltreConsultationDetailJournalTVAUI
            {
                ListeCodeTauxTva = new List<CodeTauxTVA>()
            };

            return filtreUi;
        }

        /// <summary>
        /// Filtrer les mouvements du detail journal TVA
        /// </summary>
        /// <param name="filtre">Le filtre</param>
        /// <param name="mouvement">Une vue de mouvement</param>
        /// <returns>True si conforme, false sinon</returns>
        public static bool FiltrerMvtsDetailJouranlTVA(FiltreConsultationDetailJournalTVAUIView filtre, MouvementDetailJournalTVAView mouvement)
        {
            bool bFiltreOk = true;

            // A null EstAvecEcart counts as true, so an unset filter keeps only significant
            // differences; only an explicit false lets every entry through.
            if (bFiltreOk && filtre.EstAvecEcart.GetValueOrDefault(true))
            {
                // An entry whose EstEcartSignificatif is null is treated as not significant and is
                // filtered out.
                bFiltreOk = mouvement.EstEcartSignificatif.GetValueOrDefault(false);
            }

            return bFiltreOk;
        }
    }
}
