using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
	/// <summary>
	/// Une classe qui permet de manipuler les préférences et les services liés pour un Guid.
	/// </summary>
	/// <typeparam name="TSelf">Le type de la classe dérivée</typeparam>
	/// <typeparam name="TPreferenceValeur">La classe contenant les valeurs de notre type de préférence en cours</typeparam>
	/// <typeparam name="TPreferenceAttribut">L'attribut de notre type de préférence</typeparam>
	/// <typeparam name="TPreferenceEnum">L'enumeration regroupant les constantes de notre type de préférence</typeparam>
	public abstract class PreferenceGuidDataProviderBase<TSelf, TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum>
        : PreferenceDataProviderBase<TSelf, TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum, Guid>
		where TSelf : PreferenceGuidDataProviderBase<TSelf, TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum>, new()
		where TPreferenceValeur : class, new()
		where TPreferenceAttribut : PreferenceBaseAttribute, IPreferenceAttribut<TPreferenceEnum>
		where TPreferenceEnum : struct
	{
		/// <summary>
		/// Permet de récuperer le service de préférence valeur
		/// </summary>
		protected abstract IPreferenceValeurService<TPreferenceValeur> ServicePreferenceValeur { get; }

		#region Méthodes

		/// <summary>
		/// Charge la synthèse des préférences pour l'id de concept et le masque demandés
		/// </summary>
		/// <param name="contexte">Le contexte de préférences du dossier</param>
		/// <param name="idConcept">L'Id concerné</param>
		/// <param name="idMasque">L'Id du masque</param>
		/// <returns>Un résultat métier contenant l'objet préférence synthèse + l'ensemble des messages</returns>
		public override Data.BusinessResult<TPreferenceValeur> ChargerSynthese(ContextePreference contexte, Guid idConcept, Int32? idMasque)
		{
			var result = (Data.BusinessResult<TPreferenceValeur>)null;
			var valeur = default(TPreferenceValeur);
			// The key holds the concept id and, only when a mask is given, the mask id, so a call
			// without a mask and a call with one never share a cache entry.
			var identifiantSynthesePreference = IdentifiantSynthese<Guid>.ObtenirEntityKey(idConcept, idMasque);
			// A cache hit answers without calling the service; the returned result then carries
			// the value and no messages.
			if (!CachePreference.TryGetByTechnicalKey(identifiantSynthesePreference, out valeur))
			{
				// On a miss the service result is returned as is, messages included.
				result = ServicePreferenceValeur.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
				// Only a successful, non-null value is cached, so a failed or empty load is asked
				// of the service again on the next call.
				if (result.IsSuccess && result.Value != null)
				{
					CachePreference.Add(identifiantSynthesePreference, result.Value);
				}
			}
			else
			{
				result = new Data.BusinessResult<TPreferenceValeur>();
				result.Value = valeur;
			}
			return result;
		}

		/// <summary>
		/// Charge la liste des Préférences Compta pour une catégorie et les valeurs assignées pour un idConcept,un masque et une catégorie.
		/// </summary>
		/// <param name="contexte">Le contexte de préférences du dossier</param>
		/// <param name="idConcept">L'Id du concept</param>
		/// <param name="idMasque">L'Id du masque sélectionné</param>
		/// <param name="idCategorie">L'Id de la catégorie de préférences</param>
		/// <returns>Un résultat métier contenant la liste des préférences compta + l'ensemble des messages résultants du chargement de la liste des préférences compta + le chargement des préférences valeur pour le concept et masque en cours</returns>
		public override Data.BusinessResult<List<PreferenceCompta<TPreferenceEnum>>> ChargerListePreferenceCompta(ContextePreference contexte, Guid idConcept, Int32? idMasque, Guid idCategorie)
		{
			// The preference values are loaded only when the category list loaded, and their
			// messages are merged into the same result.
			var result = ServicePreferenceCompta.ChargerListePreferenceCompta(idCategorie);
			if (result.IsSuccess)
			{
				var resultatPreferenceValeur = ServicePreferenceValeur.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
				result.Merge(resultatPreferenceValeur);
				if (resultatPreferenceValeur.IsSuccess)
				{
					// The list is filled from the three levels: slave, master and standard.
					PreferenceRules.AffecterValeurAPreferencesCompta<TPreferenceValeur, TPreferenceAttribut>(result.Value, resultatPreferenceValeur.Value.PreferenceValeurEsclave, resultatPreferenceValeur.Value.PreferenceValeurMaitre, resultatPreferenceValeur.Value.PreferenceValeurStandard);
					// The aggregate is kept for a later save, which takes from it the object
					// matching the current level.
					AggregatPreferenceValeur = resultatPreferenceValeur.Value;
				}
			}
			return result;
		}

		/// <summary>
		/// Permet de sauvegarder une liste de Préférences Compta avec un concept.
		/// </summary>
		/// <param name="contexte">Le contexte de préférences du dossier</param>
		/// <param name="idConcept">L'Id du concept à sauvegarder</param>
		/// <param name="idMasque">L'Id du masque selectionné</param>
		/// <param name="listePreferenceCompta">La liste de préférences compta</param>
		/// <returns>Un résultat métier contenant l'ensemble des messages résultant de l'enregistrement</returns>
		public override Data.BusinessResult EnregistrerListePreferenceCompta(ContextePreference contexte, Guid idConcept, Int32? idMasque, IEnumerable<PreferenceCompta<TPreferenceEnum>> listePreferenceCompta)
		{
			// The level comes from the file context, not from the mask as in the string-keyed
			// provider.
			var typeNiveauPreference = ObtenirTypeNiveauPreferenceDepuisContexte(contexte);
			// This reads the aggregate kept by ChargerListePreferenceCompta, so that load has to
			// run first on this instance.
			var preferenceValeur = ObtenirPreferenceValeurDepuisType(typeNiveauPreference);
			PreferenceRulesBase<TPreferenceEnum>.AffecterValeurAPreferenceValeur<TPreferenceValeur, TPreferenceAttribut>(listePreferenceCompta, preferenceValeur, typeNiveauPreference);
			return ServicePreferenceValeur.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, preferenceValeur);
		}

		/// <summary>
		/// Invalide le cache associé aux préférences valeurs
		/// </summary>
		public override void InvaliderCache()
		{
			// This empties the whole preference cache, not only the entries of one concept.
			CachePreference.Clear();
		}
		#endregion
	}
}
