/*
 * Binds the shared IChoixEntrepriseDataProvider reference description to one concrete provider,
 * chosen from the application's operating mode.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
	public static class ChoixEntrepriseDataProviderHelper
	{
		public static RefObjectDescription<IChoixEntrepriseDataProvider> ChoixEntrepriseDataProviderDescription
		{
			get { return _choixEntrepriseDataProviderDescription; }
		}
		private static RefObjectDescription<IChoixEntrepriseDataProvider> _choixEntrepriseDataProviderDescription = new RefObjectDescription<IChoixEntrepriseDataProvider>();
		
		public static void EnregistreChoixEntrepriseDataProvider()
		{
			IObjectDescription typeChoix;
			// Poste mode gets the individual provider; every other value of ModeFonctionnement
			// falls to the default branch and gets the provider-side (prestataire) variant.
			switch (ApplicationHelper.ModeFonctionnement)
			{
				case ModeFonctionnementApplication.Poste:
					{
						typeChoix = ChoixEntrepriseIndivDataProvider.Description;
						break;
					}
				default:
					{
						typeChoix = ChoixEntreprisePrestataireDataProvider.Description;
						break;
					}
			}
			// Redirects the shared description to the chosen provider's description.
			ChoixEntrepriseDataProviderDescription.TranslateFor(typeChoix);
		}
	}
}
