namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules
{
	public static class FiltreConsultationTVARecapUIRules
	{
        /// <summary>
        /// Retourne l'entité FiltreConsultationTVARecapUI avec des valeurs pré_initialisées
        /// </summary>
	    public static FiltreConsultationTVARecapUI InitialiserFiltreUi()
	    {
	        // By default the summary screen opens with AfficherNonExcluDecl already enabled.
	        return new FiltreConsultationTVARecapUI()
            {
                AfficherNonExcluDecl = true
            };
	    }
	}
}
