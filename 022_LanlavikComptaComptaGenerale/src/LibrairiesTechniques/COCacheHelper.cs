/*
 * Clears the cached standard ("étalon") reference data held by six data providers taken from one
 * IObjectProvider: accounts, journals and VAT, then analytic quantities and activities, then
 * automatic labels. A null provider is rejected before any cache is touched.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Data;
	
	using System;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
	using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
	using Lanlavik.ServiceModel;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques
{
    public static class COCacheHelper
    {
		public static void InvaliderCachesEtalon(IObjectProvider provider)
		{		
			// The check runs first, so with a null provider no cache is invalidated at all.
			if (provider == null)
            {
                throw new ArgumentNullException("provider", "InvaliderCachesEtalon : provider == null");
            }
			provider.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).InvaliderCacheEtalon();		
			provider.InstanceFor<JournalDataProvider>(JournalDataProvider.Description).InvaliderCacheEtalon();
			provider.InstanceFor<TVADataProvider>(TVADataProvider.Description).InvaliderCacheEtalon();

			provider.InstanceFor<QuantiteDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.QuantiteDataProvider.Description).InvaliderCacheEtalon();
        	provider.InstanceFor<ActiviteDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ActiviteDataProvider.Description).InvaliderCacheEtalon();
        	// Automatic labels use InvaliderCache instead of InvaliderCacheEtalon, unlike the five
        	// providers above.
        	provider.InstanceFor<LibelleAutomatiqueDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.LibelleAutomatiqueDataProvider.Description).InvaliderCache();
        }
    }
}
