/*
 * InitialiserFiltreUi returns a new FiltreConsultationTVAEcartsUI on each call, with
 * AfficherEcartsSignificatifs preset to true.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules
{
	public static class FiltreConsultationTVAEcartsUIRules
	{
        /// <summary>
        /// Retourne le FiltreConsultationTVAEcartsUI initialisé
        /// </summary>
	    public static FiltreConsultationTVAEcartsUI InitialiserFiltreUi()
	    {
	        return new FiltreConsultationTVAEcartsUI()
            {
                AfficherEcartsSignificatifs = true
            };
	    }
	}
}
