/*
 * Fills preference data provider caches with the rights information the preference service returns
 * for one dossier and user. Only the parts present in the answer are pushed: the general
 * preferences, the server transfer preferences and the entry masks the user may use. If the
 * service call fails, or returns no value, no cache is touched and the merged result carries the
 * errors back to the caller. Callers pass the object provider that the data providers are resolved
 * from, so the caches filled are those of that context.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ServiceModel;
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.ComponentModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    public static class PreferenceChoixEntreeDossier
    {
		public static BusinessResult MajDataProviderPrefPourDroits(IObjectProvider contexte, Guid dossierId, Guid utilisateurId)
		{
			BusinessResult result = new BusinessResult();

			var br = ServiceProviderHelper<IPreferenceService>.Instance.ChargerInfosDroits(dossierId, utilisateurId);
			result.Merge(br);
			// The check runs after the merge, so any error from the service call skips all three
			// cache updates.
			if(result.IsSuccess && br.Value != null)
			{
				if(br.Value.PrefGenerale != null)
				{
					var dpGenerales = contexte.InstanceFor(PrefGeneraleDataProvider.Description);
					dpGenerales.AjouterDansCache(dossierId, null, br.Value.PrefGenerale);
				}

				if(br.Value.PrefTransfPS != null)
				{
					var dpTransfertsPS = contexte.InstanceFor(TransfertsPosteServeurPrefDataProvider.Description);
					// Unlike the general preferences, which are keyed by dossierId, the transfer
					// preferences are stored under a fixed key.
					dpTransfertsPS.AjouterDansCache(string.Empty, null, br.Value.PrefTransfPS);
				}

				// An empty mask list is treated like a missing one and leaves the entry cache
				// unchanged.
				if(!br.Value.ListeMasqueAccessibleSaisieEcriture.IsNullOrEmpty())
				{
					var dpEcritures = contexte.InstanceFor(SaisieEcrituresPrefUtilisateurDataProvider.Description);
					dpEcritures.AlimenterCacheListeMasquesAccessibles(br.Value.ListeMasqueAccessibleSaisieEcriture, utilisateurId);
				}
			}
			return result;
		}
	}
}
