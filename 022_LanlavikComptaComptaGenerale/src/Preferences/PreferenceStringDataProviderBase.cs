using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{/// <summary>
 /// Une classe qui permet de manipuler les préférences et les services liés pour un string.
 /// </summary>
 /// <typeparam name="TSelf">Le type de la classe dérivée</typeparam>
 /// <typeparam name="TPreferenceValeur">La classe contenant les valeurs de notre type de préférence en cours</typeparam>
 /// <typeparam name="TPreferenceAttribut">L'attribut de notre type de préférence</typeparam>
 /// <typeparam name="TPreferenceEnum">L'enumeration regroupant les constantes de notre type de préférence</typeparam>
	public abstract class PreferenceStringDataProviderBase<TSelf, TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum>
        : PreferenceDataProviderBase<TSelf, TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum, string>
		where TSelf : PreferenceStringDataProviderBase<TSelf, TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum>, new()
		where TPreferenceValeur : class, new()
		where TPreferenceAttribut : PreferenceBaseAttribute, IPreferenceAttribut<TPreferenceEnum>
		where TPreferenceEnum : struct
    {

        /// <summary>
        /// Permet de récuperer le service de préférence valeur
        /// </summary>
        protected abstract IPreferenceValeurTransfertsService<TPreferenceValeur> ServicePreferenceValeur { get; }

        #region Méthodes redéfinies

        /// <summary>
        /// Charge la synthèse des préférences pour l'idConcept demandé et le masque demandé.
        /// </summary>
        /// <param name="contexte">Le contexte de préférences du dossier</param>
        /// <param name="idConcept">Identifiant du concept concerné.</param>
        /// <param name="idMasque">Identifiant du masque concerné. Null s'il s'agit d'une synthèse minimale.</param>
        /// <returns>Un résultat métier contenant l'objet préférence synthèse + l'ensemble des messages</returns>
        public override Data.BusinessResult<TPreferenceValeur> ChargerSynthese(ContextePreference contexte, string idConcept, int? idMasque)
        {
			var result = (Data.BusinessResult<TPreferenceValeur>) null;
			var valeur = default(TPreferenceValeur);
			// Same key rule as the Guid provider: the mask id is part of the key only when given.
			var identifiantSynthesePreference = IdentifiantSynthese<string>.ObtenirEntityKey(idConcept, idMasque);
			// A hit answers from the cache with no messages; a miss calls the transfer service.
			if (!CachePreference.TryGetByTechnicalKey(identifiantSynthesePreference, out valeur))
			{
				result = ServicePreferenceValeur.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
				// Only a successful, non-null value is cached; failures are asked again next time.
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
        /// Invalide le cache associé aux préférences valeurs
        /// </summary>
        public override void InvaliderCache()
        {
            
            // This clears every cached entry of this value type in the context.
            CachePreference.Clear();
        }
        /// <summary>
        /// Charge la liste des Préférences Compta pour une catégorie et les valeurs assignées pour un idConcept,un masque et une catégorie.
        /// </summary>
        /// <param name="contexte">Le contexte de préférences du dossier</param>
        /// <param name="idConcept">L'Id du concept</param>
        /// <param name="idMasque">L'Id du masque sélectionné</param>
        /// <param name="idCategorie">L'Id de la catégorie de préférences</param>
        /// <returns>Un résultat métier contenant la liste des préférences compta + l'ensemble des messages résultants du chargement de la liste des préférences compta + le chargement des préférences valeur pour le concept et masque en cours</returns>
        public override Data.BusinessResult<List<PreferenceCompta<TPreferenceEnum>>> ChargerListePreferenceCompta(ContextePreference contexte, string idConcept, int? idMasque, System.Guid idCategorie)
        {
			var result = ServicePreferenceCompta.ChargerListePreferenceCompta(idCategorie);
			if (result.IsSuccess)
            {
                // The values are loaded only if the category list succeeded, and their messages
                // join that result.
                var resultatPreferenceValeur = ServicePreferenceValeur.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                result.Merge(resultatPreferenceValeur);
                if (resultatPreferenceValeur.IsSuccess)
                {
                    PreferenceRules.AffecterValeurAPreferencesCompta<TPreferenceValeur, TPreferenceAttribut>(result.Value, resultatPreferenceValeur.Value.PreferenceValeurEsclave, resultatPreferenceValeur.Value.PreferenceValeurMaitre, resultatPreferenceValeur.Value.PreferenceValeurStandard);
                    // Kept so that EnregistrerListePreferenceCompta can pick the object of the
                    // level being saved.
                    AggregatPreferenceValeur = resultatPreferenceValeur.Value;
                }
            }
            return result;
        }

        /// <summary>
        /// Permet de sauvegarder un ensemble de Préférences Compta avec un concept.
        /// </summary>
        /// <param name="contexte">Le contexte de préférences du dossier</param>
        /// <param name="idConcept">L'Id du concept à sauvegarder</param>
        /// <param name="idMasque">L'Id du masque selectionné</param>
        /// <param name="listePreferenceCompta">L'ensemble des Préférences Compta</param>
        /// <returns>Un résultat métier contenant l'ensemble des messages résultant de l'enregistrement</returns>
        public override Data.BusinessResult EnregistrerListePreferenceCompta(ContextePreference contexte, string idConcept, int? idMasque, IEnumerable<PreferenceCompta<TPreferenceEnum>> listePreferenceCompta)
        {
            // Here the level comes from the mask: no mask or mask 0 saves at slave, any other mask
            // at master; standard is never chosen.
            var typeNiveauPreference = ObtenirTypeNiveauPreferenceDepuisMasque(idMasque);
            // This needs the aggregate from a prior list load on this instance.
            var preferenceValeur = ObtenirPreferenceValeurDepuisType(typeNiveauPreference);
            PreferenceRulesBase<TPreferenceEnum>.AffecterValeurAPreferenceValeur<TPreferenceValeur, TPreferenceAttribut>(listePreferenceCompta, preferenceValeur, typeNiveauPreference);
            return ServicePreferenceValeur.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, preferenceValeur);
            
        }


		#endregion

		#region Méthodes
		/// <summary>
		/// Permet de récupérer le type de niveau de préférence à partir de l'identifiant du masque
		/// </summary>
		/// <param name="idMasque">Identifiant du masque</param>
		/// <returns>Renvoi le type de niveau de préférences</returns>
		protected TypeNiveauPreference ObtenirTypeNiveauPreferenceDepuisMasque(Int32? idMasque)
		{
			TypeNiveauPreference typeNiveauPreference = TypeNiveauPreference.Maitre;
			// A zero mask id is treated the same as no mask.
			if (!idMasque.HasValue || idMasque.Value == 0)
			{
				typeNiveauPreference = TypeNiveauPreference.Esclave;
			}
			return typeNiveauPreference;
		}
		#endregion
	}
}
