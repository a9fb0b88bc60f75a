/*
 * Resolves variables by reference and parameterised data entries by path, keeping a per-instance
 * cache of DonneeValorisee keyed by path so that repeated lookups skip the services. The
 * definition loader fills the cache with value-less entries built from the data-usage service. The
 * value loader serves only cached entries that already hold a value and sends the rest to the
 * supplied UtiliserValeursBase, whose results overwrite the cache. Entries left by the definition
 * loader are therefore fetched again by the value loader, which falls back to them when no value
 * comes back.
 */
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ServiceModel;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta {
	public class FournFiltreEvolueCptaManager : IFournisseurFiltreEvolueCompta {
		/// <summary>
		/// Lives as long as the manager and nothing here clears it, so entries persist across calls
		/// and a key is replaced only inside ChargerListeDonneeValeur.
		/// </summary>
		private readonly Dictionary<string, DonneeValorisee> donneeParametreeCache = new Dictionary<string, DonneeValorisee>();
		public FournFiltreEvolueCptaManager() {
		}
		/// <summary>
		/// Bypasses the cache: it asks the dictionary-variable provider obtained from a fresh
		/// ObjectContext, and copies the sequence into a list only when the merged result succeeds
		/// and a sequence came back.
		/// </summary>
		public BusinessResult<List<Variable>> ChargerListeVariableDepuisReferences(List<string> listeReferences) {
			BusinessResult<List<Variable>> businessResult = new BusinessResult<List<Variable>>();
			ObjectContext objectContext = new ObjectContext(null);
			BusinessResult<IEnumerable<Variable>> businessResult2 = objectContext.InstanceFor<VariableDicoQueryDataProvider>(VariableDicoQueryDataProvider.Description).DonnerListeVariableDepuisReferences(listeReferences);
			businessResult.Merge(businessResult2);
			if (businessResult.IsSuccess && businessResult2.Value != null) {
				businessResult.Value = businessResult2.Value.ToList();
			}
			return businessResult;
		}
		/// <summary>
		/// Paths already cached are returned as they are, and the rest go to the service in one
		/// batch. On a null or empty list Value is never assigned. Paths must be distinct, since
		/// Dictionary.Add throws on a repeated key.
		/// </summary>
		public BusinessResult<Dictionary<string, DonneeValorisee>> ChargerListeDonneeDefinitionDepuisChemin(List<string> listeCheminDonneeParametree) {
			BusinessResult<Dictionary<string, DonneeValorisee>> businessResult = new BusinessResult<Dictionary<string, DonneeValorisee>>();
			if (!listeCheminDonneeParametree.IsNullOrEmpty()) {
				List<string> list = new List<string>();
				businessResult.Value = new Dictionary<string, DonneeValorisee>
				();
				foreach (string key in listeCheminDonneeParametree) {
					DonneeValorisee donneeValorisee;
					if(!donneeParametreeCache.TryGetValue(key, out donneeValorisee)) {
						list.Add(key);
					} else {
						businessResult.Value.Add(key, donneeValorisee);
					}
				}
				if (list.HasElement<string>()) {
					BusinessResult<Dictionary<string, DonneeDefinitionPourDescripteur>> businessResult2 = ServiceProviderHelper<IUtiliserDonneesService>.Instance.VerifierListeExpressionEtObtenirDonneeEnCours(list);
					businessResult.Merge(businessResult2);
					if (businessResult.IsSuccess && !businessResult2.Value.IsNullOrEmpty<KeyValuePair<string, DonneeDefinitionPourDescripteur>>()) {
						foreach (KeyValuePair<string, DonneeDefinitionPourDescripteur> item in businessResult2.Value) {
							// Each returned definition becomes an entry with all three values
							// null, which ChargerListeDonneeValeurDepuisChemin later treats as not
							// yet loaded.
							DonneeValorisee donneeValorisee2 = new DonneeValorisee {
								CodeDonnee = item.Key,
								DonneeDefinitionId = item.Value.Id,
								EstCalculee = item.Value.EstCalculee,
								EstUnique = item.Value.EstUnique,
								TypeDonnee = item.Value.TypeDonnee,
								ValeurCalculee = null,
								ValeurFigee = null,
								ValeurSaisie = null,
								Format = item.Value.Format
							};
							// Cached before being returned, so a later call for the same path is
							// answered without the service.
							donneeParametreeCache.Add(item.Key, donneeValorisee2);
							businessResult.Value.Add(item.Key, donneeValorisee2);
						}
					}
				}
			}
			return businessResult;
		}
		public BusinessResult<Dictionary<string, DonneeValorisee>> ChargerListeDonneeValeurDepuisChemin(UtiliserValeursBase utiliserDonneesParametrees, List<string> listeCheminDonneeParametree) {
			BusinessResult<Dictionary<string, DonneeValorisee>> businessResult = new BusinessResult<Dictionary<string, DonneeValorisee>>();
			if (!listeCheminDonneeParametree.IsNullOrEmpty()) {
				List<string> list = new List<string>();
				businessResult.Value = new Dictionary<string, DonneeValorisee>
				();
				foreach (string key in listeCheminDonneeParametree) {
					DonneeValorisee donneeValorisee;
					// An entry counts as usable only if one of ValeurSaisie, ValeurFigee or
					// ValeurCalculee is set. For example, with A cached holding a ValeurSaisie and
					// B cached by the definition loader, A is returned at once and only B is
					// reloaded.
					if(!donneeParametreeCache.TryGetValue(key, out donneeValorisee) || (donneeValorisee.ValeurSaisie == null && donneeValorisee.ValeurFigee == null && donneeValorisee.ValeurCalculee == null)) {
						list.Add(key);
					} else {
						businessResult.Value.Add(key, donneeValorisee);
					}
				}
				if (list.HasElement<string>()) {
					BusinessResult<Dictionary<string, DonneeValorisee>> businessResult2 = ChargerListeDonneeValeur(utiliserDonneesParametrees, list);
					businessResult.Merge(businessResult2);
					if (businessResult.IsSuccess && !businessResult2.Value.IsNullOrEmpty<KeyValuePair<string, DonneeValorisee>>()) {
						// Added after the cached hits so the result holds both, and the keys do
						// not clash because each distinct path went to one side only.
						businessResult.Value.AddRange(businessResult2.Value);
					}
				}
			}
			return businessResult;
		}
		/// <summary>
		/// Value stays unset when the call fails or returns nothing; otherwise it holds only keys
		/// the service reported.
		/// </summary>
		private BusinessResult<Dictionary<string, DonneeValorisee>> ChargerListeDonneeValeur(UtiliserValeursBase utiliserDonneesParametrees, List<string> listeCheminDonneeACharger) {
			BusinessResult<Dictionary<string, DonneeValorisee>> businessResult = new BusinessResult<Dictionary<string, DonneeValorisee>>();
			BusinessResult<Dictionary<string, DonneeValorisee>> businessResult2 = utiliserDonneesParametrees.ObtenirListeDonneeValoriseeParExpression(listeCheminDonneeACharger);
			businessResult.Merge(businessResult2);
			if (businessResult.IsSuccess && !businessResult2.Value.IsNullOrEmpty<KeyValuePair<string, DonneeValorisee>>()) {
				businessResult.Value = new Dictionary<string, DonneeValorisee>
				();
				foreach (KeyValuePair<string, DonneeValorisee> item in businessResult2.Value) {
					if(item.Value != null) {
						// Removing and then adding replaces the cached entry, including a
						// definition-only one, with the loaded value.
						if (donneeParametreeCache.ContainsKey(item.Key)) {
							donneeParametreeCache.Remove(item.Key);
						}

						donneeParametreeCache.Add(item.Key, item.Value);
						businessResult.Value.Add(item.Key, item.Value);
					}
					else if (donneeParametreeCache.ContainsKey(item.Key)) {
						businessResult.Value.Add(item.Key, donneeParametreeCache[item.Key]);
					}
				}
			}
			return businessResult;
		}
	}
}
