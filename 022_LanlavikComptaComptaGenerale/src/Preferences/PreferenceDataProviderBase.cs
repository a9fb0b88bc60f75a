using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Periodes;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
	/// <summary>
	/// Une classe qui permet de manipuler les préférences et les services liés.
	/// </summary>
	/// <typeparam name="TSelf">Le type de la classe dérivée</typeparam>
	/// <typeparam name="TPreferenceValeur">La classe contenant les valeurs de notre type de préférence en cours</typeparam>
	/// <typeparam name="TPreferenceEnum">L'enumeration regroupant les constantes de notre type de préférence</typeparam>
	/// <typeparam name="TPreferenceAttribut">L'attribut de notre type de préférence</typeparam>
	public abstract class PreferenceDataProviderBase<TSelf, TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>
		: BusinessDataProviderBase
			where TSelf : PreferenceDataProviderBase<TSelf, TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>, new()
			where TPreferenceValeur : class, new()
			where TPreferenceAttribut : PreferenceBaseAttribute, IPreferenceAttribut<TPreferenceEnum>
			where TPreferenceEnum : struct
	{

		#region Membres et accesseurs
		/// <summary>
		/// Set by the list load and read by the save; it stays null until a list has been loaded.
		/// </summary>
		private AggregatPreferenceValeur<TPreferenceValeur> _aggregatPreferenceValeur;

        private PreferenceRulesBase<TPreferenceEnum> _preferenceRules;

 
        /// <summary>
        /// Permet de récupérer le service de préférences compta
        /// </summary>
		protected abstract IPreferenceComptaService<TPreferenceEnum> ServicePreferenceCompta { get; }

		/// <summary>
		/// Permet de récupérer le mode de fonctionnement des préférences
		/// </summary>
		protected abstract ModeFonctionnementPreference ModeFonctionnement { get; }
		#endregion

		#region Méthodes abstraites
		/// <summary>
		/// Charge la synthèse des préférences pour l'id du concept et le masque demandés.
		/// </summary>
		/// <param name="contexte">Le contexte de préférences du dossier</param>
		/// <param name="idConcept">Identifiant du concept concerné.</param>
		/// <param name="idMasque">Identifiant du masque concerné. Null s'il s'agit d'une synthèse minimale.</param>
		/// <returns>La synthèse de préférences demandée (null en échec) et les messages résultant de l'opération.</returns>
		public abstract BusinessResult<TPreferenceValeur> ChargerSynthese(ContextePreference contexte, TIdentifiant idConcept, Int32? idMasque);

		/// <summary>
		/// Charge la liste des Préférences Compta pour une catégorie et les valeurs assignées pour un idConcept,un masque et une catégorie.
		/// </summary>
		/// <param name="contexte">Le contexte de préférences du dossier</param>
		/// <param name="idConcept">L'Id du concept</param>
		/// <param name="idMasque">L'Id du masque sélectionné</param>
		/// <param name="idCategorie">L'Id de la catégorie de préférences</param>
		/// <returns>Un résultat métier contenant la liste des préférences compta + l'ensemble des messages résultants du chargement de la liste des préférences compta + le chargement des préférences valeur pour le concept et masque en cours</returns>
		public abstract BusinessResult<List<PreferenceCompta<TPreferenceEnum>>> ChargerListePreferenceCompta(ContextePreference contexte, TIdentifiant idConcept, Int32? idMasque, Guid idCategorie);

		/// <summary>
		/// Permet de sauvegarder une liste de Préférences Compta avec un concept.
		/// </summary>
		/// <param name="contexte">Le contexte de préférences du dossier</param>
		/// <param name="idConcept">L'Id du concept à sauvegarder</param>
		/// <param name="idMasque">L'Id du masque selectionné</param>
		/// <param name="listePreferenceCompta">La liste de préférences compta</param>
		/// <returns>Un résultat métier contenant l'ensemble des messages résultant de l'enregistrement</returns>
		public abstract BusinessResult EnregistrerListePreferenceCompta(ContextePreference contexte, TIdentifiant idConcept, Int32? idMasque, IEnumerable<PreferenceCompta<TPreferenceEnum>> listePreferenceCompta);

		/// <summary>
		/// Invalide le cache associé aux préférences valeurs
		/// </summary>
		public abstract void InvaliderCache();
		#endregion

		#region méthodes publiques
		/// <summary>
		/// Permet d'accéder aux descriptions du DataProvider
		/// </summary>
		public static BusinessDataProviderDescription<TSelf> Description
		{
			get { return _description; }
		}

		/// <summary>
		/// Provider instances are resolved per context scope.
		/// </summary>
		private static readonly BusinessDataProviderDescription<TSelf> _description = new BusinessDataProviderDescription<TSelf>(ComponentModel.ObjectScope.Context);

		/// <summary>
		/// The preference cache is resolved through the context scope too, so every provider
		/// sharing the context and this value type shares one cache.
		/// </summary>
		private static readonly CacheDescription<EntityKey, TPreferenceValeur> CachePreferenceDescription = new CacheDescription<EntityKey, TPreferenceValeur>(ComponentModel.ObjectScope.Context);

        /// <summary>
        /// Le cache des préférences
        /// </summary>
        protected Cache<EntityKey, TPreferenceValeur> CachePreference
        {
            get
            {
                // Every access resolves the instance through the context, so no reference to the
                // cache is kept in this object.
                return InstanceFor<Cache<EntityKey, TPreferenceValeur>>(CachePreferenceDescription);
            }
        }

        /// <summary>
        /// Ajoute une valeur dans le cache de préférences
        /// </summary>
        /// <param name="idConcept">L'Id du concept</param>
        /// <param name="idMasque">L'Id du masque</param>
        /// <param name="valeur">La préférence à ajouter</param>
        public void AjouterDansCache(TIdentifiant idConcept, int? idMasque, TPreferenceValeur valeur)
        {

			var valeurTmp = default(TPreferenceValeur);
            // Same key rule as the loads: the mask id is part of the key only when it has a value.
            var cleCache = IdentifiantSynthese<TIdentifiant>.ObtenirEntityKey(idConcept, idMasque);

            // An entry already there is kept; the given value never replaces it.
            if (!CachePreference.TryGetByTechnicalKey(cleCache, out valeurTmp))
            {
                CachePreference.Add(cleCache, valeur);
            }
        }
		/// <summary>
		/// Permet de récupérer ou modifier l'aggregat préférence valeur à partir des données du serveur
		/// </summary>
		protected AggregatPreferenceValeur<TPreferenceValeur> AggregatPreferenceValeur
		{
			get { return _aggregatPreferenceValeur; }
			set { _aggregatPreferenceValeur = value; }
		}

        /// <summary>
        /// Permet de récupérer PreferenceRules
        /// </summary>
		protected virtual PreferenceRulesBase<TPreferenceEnum> PreferenceRules
        {
            get
            {
                // Created on first use and then kept for the life of the instance; derived classes
                // may supply their own rules.
                if (_preferenceRules == null)
                {
                    _preferenceRules = new PreferenceRulesBase<TPreferenceEnum>();
                }
                return _preferenceRules;
            }
        }

		#endregion

		#region méthodes protégées
		/// <summary>
		/// Permet de récupérer l'objet préférence valeur concernée avant d'enregistrer
		/// </summary>
		/// <param name="typeNiveauPreference">Le type de niveau de préférence de l'objet actif</param>
		/// <returns>Objet préférence valeur concernée par l'enregistrement</returns>
		protected TPreferenceValeur ObtenirPreferenceValeurDepuisType(TypeNiveauPreference typeNiveauPreference)
		{
			TPreferenceValeur preferenceValeur;
			// This reads the aggregate with no null check, so it needs a prior successful list
			// load.
			switch (typeNiveauPreference)
			{
				case TypeNiveauPreference.Esclave:
					preferenceValeur = _aggregatPreferenceValeur.PreferenceValeurEsclave;
					break;

				case TypeNiveauPreference.Maitre:
					preferenceValeur = _aggregatPreferenceValeur.PreferenceValeurMaitre;
					break;

				case TypeNiveauPreference.Standard:
					preferenceValeur = _aggregatPreferenceValeur.PreferenceValeurStandard;
					break;

				default:
					// A level outside the three known ones gives null.
					preferenceValeur = default(TPreferenceValeur);
					break;
			}
			return preferenceValeur;
		}

        /// <summary>
        /// Cherche dans le contexte le type de préférence en fonction du métier
        /// </summary>
        /// <param name="contexte">Le contexte du dossier</param>
        /// <returns>Renvoie le type de préférence</returns>
		protected static TypeNiveauPreference ObtenirTypeNiveauPreferenceDepuisContexte(ContextePreference contexte)
		{
			// A file that is not a reference file saves at the slave level; a reference file saves
			// at standard or master depending on whether it is the standard reference.
			var typeNiveauPreference = TypeNiveauPreference.Esclave;
			if (contexte.EstDossierCourantEtalon)
			{
				typeNiveauPreference = contexte.EstDossierCourantEtalonStandard ? TypeNiveauPreference.Standard : TypeNiveauPreference.Maitre;
			}
			return typeNiveauPreference;
		}
		#endregion

		#region constructeurs
		/// <summary>
		/// Constructeur
		/// </summary>
		protected PreferenceDataProviderBase()
		{
			// The constraint only asks for a struct; this check turns a non-enum type argument
			// into an exception when the provider is built.
			var type = typeof(TPreferenceEnum);
			if (!type.IsEnum)
			{
				throw new System.TypeInitializationException(type.FullName, null);
			}
		}

		#endregion


        #region  Consultations des données
		
        /// <summary>
        /// Permet d'obtenir les données du contexte pour les préférences
        /// </summary>
        /// <param name="idDossierCourant">Id du Dossier Courant</param>
        /// <returns>BusinessResult&lt;ContextePreference></returns>
		public BusinessResult<ContextePreference> ObtenirContexte(Guid idDossierCourant)
		{
			var resultatGetContext = new Data.BusinessResult<ContextePreference>();
			// An empty file id gives a context holding only this provider's mode, with no file
			// read; workstation preferences rely on this.
			if (GuidHelper.IsNullOrEmpty(idDossierCourant))
			{
				resultatGetContext.Value = new ContextePreference { ModeFonctionnement = this.ModeFonctionnement };
			}
			else
			{
				var resultatRecup = InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(idDossierCourant);
				if (resultatRecup.IsSuccess)
				{
					resultatGetContext.Value = global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceRules.ObtenirContexte(resultatRecup.Value, this.ModeFonctionnement);
				}
				else
				{
					// On a file load failure the messages are passed on and the value stays null.
					resultatGetContext.Merge(resultatRecup);
				}
			}
			return resultatGetContext;
		}
        #endregion

        #region Classes


        /// <summary>
        /// Classe utilisée pour l'indexation du cache des préférences
        /// </summary>
        protected class IdentifiantSynthese<TIdentifiantSynthese>
        {
            /// <summary>
            /// Permet d'obtenir la clé pour le cache de préférences
            /// </summary>
            /// <param name="idConcept">L'Id du concept</param>
            /// <param name="idMasque">L'Id du masque s'il existe</param>
            /// <returns>Une EntityKey</returns>
            public static EntityKey ObtenirEntityKey(TIdentifiantSynthese idConcept, Int32? idMasque)
            {
                // The key type is this nested class, so these keys cannot collide with keys of
                // other entity types in the cache.
                var returnValue = new EntityKey(typeof(IdentifiantSynthese<TIdentifiantSynthese>));
                returnValue.AddValue("NiveauId", idConcept);
                if (idMasque.HasValue)
                {
                    returnValue.AddValue("MasqueId", idMasque.Value);
                }
                return returnValue;
            }
            /// <summary>
            /// L'Id de l'objet
            /// </summary>
            [Key]
            public TIdentifiantSynthese IdConcept { get; set; }

            /// <summary>
            /// L'Id du masque s'il existe
            /// </summary>
            [Data.Key]
            public Int32? MasqueId { get; set; }
        }
        #endregion
    }
}
