using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires;
using Lanlavik.Compta.ComptaGenerale.Immobilisations.SaisieImmobilisationWeb;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using Lanlavik.Data.Expressions;
using Lanlavik.Data.Query;
using Lanlavik.Data.Query.Internal;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Controls;



namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes
{
    /// <summary>
    /// Classe de base pour le lookup UI d'un compte.
    /// </summary>
    /// <typeparam name="TSelf">Le type du formulaire de saisie d'un lookup.</typeparam>
    /// <typeparam name="TKey">Le type de la clé de la vue du lookup.</typeparam>
    public abstract class CompteLookupModuleBase<TSelf, TKey> : EtalonLookupModuleBase<TSelf, Compte, CompteView, CompteEtalon, TKey, CompteLookupParams>
        where TSelf : EtalonLookupModuleBase<TSelf, Compte, CompteView, CompteEtalon, TKey, CompteLookupParams>, new()
    {
        #region Variables

        /// <summary>
        /// Cache d'association du compte cliqué dans le quick filter
        /// </summary>
        private static CacheDescription<Guid, RechercheCompte> _compteValeurRechercheCacheDescription = new CacheDescription<Guid, RechercheCompte>(Lanlavik.ComponentModel.ObjectScope.Context);

        private CO_PrefGenerale _preferencesGenerales;

        #endregion

        /// <summary>
        /// Constructeur de la classe CompteLookupModuleBase.
        /// </summary>
        protected CompteLookupModuleBase() : base()
        {
            // Both handlers are attached to static property descriptors, once per instance
            // created.
            VoirTousLesComptesProperty.Changed += new System.EventHandler<UpdatablePropertyChangedEventArgs<UILookupModuleEntity<Compte, CompteLookupParams>, CompteLookupModuleBase<TSelf, TKey>, bool>>(VoirTousLesComptesProperty_Changed);
            VoirTousLesComptesEtalonProperty.Changed += new System.EventHandler<UpdatablePropertyChangedEventArgs<UILookupModuleEntity<Compte, CompteLookupParams>, CompteLookupModuleBase<TSelf, TKey>, bool>>(VoirTousLesComptesEtalonProperty_Changed);
        }

        #region Propriétés

        /// <summary>
        /// Fournisseur de données pour les comptes.
        /// </summary>
        protected CompteDataProvider CompteDataProvider
        {
            get
            {
                return InstanceFor<CompteDataProvider>(CompteDataProvider.Description);
            }
        }

        /// <summary>
        /// Fournisseur de données pour les paramètres généraux.
        /// </summary>
        protected FournisseurDonneesParametresGeneraux FournisseurDonneesParametresGeneraux
        {
            get
            {
                return InstanceFor<FournisseurDonneesParametresGeneraux>(FournisseurDonneesParametresGeneraux.Description);
            }
        }

        /// <summary>
        /// Taille de l'identifiant du compte pour le dossier courant
        /// </summary>
        protected int TailleNumeroCompte
        {
            get
            {
                return DossierCourant.DossierParam.LongueurCompte;
            }
        }

        /// <summary>
        /// Taille du radical tiers pour le dossier courant
        /// </summary>
        protected int TailleRadicalTiers
        {
            get
            {
                // A size forced through the params wins over the folder's setting. A folder value
                // of 0 or a missing folder falls back to the default.
                if (Params.Entity.TailleRadicalTiersForce.HasValue)
                {
                    return Params.Entity.TailleRadicalTiersForce.Value;
                }
                int result = 0;
                if ((this.DossierCourant != null) && (this.DossierCourant.DossierParam != null))
                {
                    result = this.DossierCourant.DossierParam.NbCaracRadicalTiers;
                }
                if (result == 0)
                {
                    result = DossierRules.TailleRadicalTiersParDefaut;
                }
                return result;
            }
        }

        /// <summary>
        /// Permet d'obtenir le dossier courant.
        /// </summary>
        protected override Guid DossierCourantId
        {
            get
            {
                return Params.Entity.Filtres.FiltreCompte.DossierId;
            }
        }

        /// <summary>
        /// Préférences générales de l'entreprise courante.
        /// </summary>
        protected CO_PrefGenerale PreferencesGenerales
        {
            get
            {
                if (_preferencesGenerales == null)
                {
                    // The folder id comes from the UI context, not from the lookup's filter. The
                    // value is loaded once and kept, but a failed load leaves it null, so the load
                    // is tried again on the next read.
                    var br = InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId);
                    if (CheckBusinessResult(br))
                    {
                        _preferencesGenerales = br.Value;
                    }
                }
                return _preferencesGenerales;
            }
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Initialiser les arguments pour rechercher des éléments dans le lookup.
        /// </summary>
        /// <returns>Les arguments qui permettront de rechercher des éléments dans le lookup.</returns>
        public override object CreateParams()
        {
            CompteLookupParams param = new CompteLookupParams();

            param.Filtres = new FiltreVisuelCompte();
            param.Filtres.FiltreCompte = new FiltreCompte();

            return param;
        }

        /// <summary>
        /// Convertir la vue en un texte.
        /// </summary>
        /// <param name="view">La vue à convertir.</param>
        /// <returns>La chaîne de caractères résultat de la conversion.</returns>
        protected override string ViewToText(CompteView view)
        {
			if (view != null && view.Entity != null && view.Entity.CompteInfosBase != null)
            {
                return view.Entity.CompteInfosBase.Compte;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Charger les entités.
        /// </summary>
        /// <returns>Les entités.</returns>
        protected override IEnumerable<Compte> LoadEntities()
        {

            IEnumerable<Compte> listeComptes = new List<Compte>();

            // In autocomplete mode an invalid filter returns an empty list without calling the
            // data provider.
            if ((CurrentKind.DefaultDisplayMode == LookupDisplayMode.AutoComplete) &&
                  (FiltreCompteRules.EstFiltreCompteValide(Params.Entity.Filtres.FiltreCompte) == false))
            {
                return listeComptes;
            }

            // A deep copy is used so clearing the flags below for "see all accounts" never changes
            // the caller's filter.
            FiltreVisuelCompte filtreOriginal = CloneableManager.DeepCopy(Params.Entity.Filtres);

            if (VoirTousLesComptes && IsShow)
            {
                filtreOriginal.EstLettrable = null;
                filtreOriginal.EstLettrableAuto = null;
                filtreOriginal.EstTVADebit = null;
                filtreOriginal.ListeIntervalleComptes = null;
            }

            var result = CompteDataProvider.ChargerListeCompte(filtreOriginal);
            CheckBusinessResult(result);
            if (result.IsSuccess)
            {
                listeComptes = result.Value;
                // The custom filter is skipped when every account is requested, so "see all"
                // really removes all restrictions.
                if (Params.Entity.FiltrePersoLookup != null && VoirTousLesComptes == false)
                {
                    listeComptes = listeComptes.Where(Params.Entity.FiltrePersoLookup);
                }
                // After Where, listeComptes is never null, but a null result value from the
                // provider would reach this check unfiltered.
                if (listeComptes != null)
                {
                    listeComptes = listeComptes.OrderBy(cpt => cpt.CompteInfosBase.Compte);
                }
            }

            return listeComptes;
        }

        /// <summary>
        /// Permet de gérer les actions à exécuter pendant l'affichage du formulaire.
        /// </summary>
        /// <param name="e">Les informations sur les actions à exécuter pendant l'affichage du formulaire.</param>
        protected override void OnShowing(CancelEventArgs e)
        {
            // Both "see all" flags are reset on every opening, so each display starts with the
            // ranges and custom filters applied.
            VoirTousLesComptes = false;
            VoirTousLesComptesEtalon = false;
            base.OnShowing(e);
        }

        /// <summary>
        /// Charger les entités du plan comptable étalon.
        /// </summary>
        /// <returns>Les entités du plan comptable étalon.</returns>
        protected override IEnumerable<CompteEtalon> LoadEtalonEntities()
        {
            IEnumerable<CompteEtalon> listeEtalons = new List<CompteEtalon>();

            var result = CompteDataProvider.ChargerListeCompteEtalon(Params.Entity.Filtres.FiltreCompte.DossierId);
            if (CheckBusinessResult(result))
            {
                listeEtalons = result.Value;
                if (Params.Entity.FiltrePersoLookupEtalon != null)
                {
                    listeEtalons = listeEtalons.Where(Params.Entity.FiltrePersoLookupEtalon);
                }
                if (listeEtalons != null)
                {
                    listeEtalons = listeEtalons.OrderBy(cpt => cpt.Compte);
                }
            }

            return listeEtalons;
        }

        /// <summary>
        /// Filtrer les entités du plan comptable étalon.
        /// </summary>
        /// <param name="etalonEntities">Les entités du plan comptable étalon.</param>
        /// <returns>Les entités du plan comptable étalon filtrées.</returns>
        protected override IEnumerable<CompteEtalon> FiltrerEtalonEntities(IEnumerable<CompteEtalon> etalonEntities)
        {
            // The chart is narrowed to the configured ranges unless "see all chart accounts" is
            // set. If the ranges fail to load, the full list is returned.
            if (VoirTousLesComptesEtalon == false &&
                Params.Entity.Filtres.ListeIntervalleComptes != null &&
                Params.Entity.Filtres.ListeIntervalleComptes.Count > 0)
            {
                var brListeIntervalle = InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description).ListeCodeVersIntervalle(Params.Entity.Filtres.FiltreCompte.DomaineId, Params.Entity.Filtres.FiltreCompte.DossierId, Params.Entity.Filtres.ListeIntervalleComptes);
                if (CheckBusinessResult(brListeIntervalle) && brListeIntervalle.Value != null)
                {
                    return etalonEntities.Where(cpt => IntervalleRules.EstDansIntervalle(cpt.Compte, brListeIntervalle.Value));
                }
            }

            return etalonEntities;
        }

        /// <summary>
        /// Possible de créer une entité en auto depuis l'étalon.
        /// </summary>
        /// <returns>Vrai si c'est possible de créer une entité en auto depuis l'étalon.</returns>
        protected override bool EstPossibleCreerAutoDepuisEtalon()
        {
            // Automatic creation needs the reference-chart owner role and a fiscal year open to
            // all entries. A failed load counts as not allowed.
            if (DossierEtalonRules.PossedeRole(DossierCourant, RoleEtalon.ProprietaireEtalon))
            {
                var br = ExerciceDataProvider.ChargerExercice(Params.Entity.Filtres.FiltreCompte.DossierId, Params.Entity.Filtres.FiltreCompte.ExerciceId);
                if (CheckBusinessResult(br) && br.Value != null && br.Value.EtatExerciceId == EtatExercice.Ouvert)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Rechercher l'entité dans le plan comptable étalon.
        /// </summary>
        /// <param name="cle">La clé de l'entité à rechercher.</param>
        /// <param name="estContexteCreation">Détermine que l'on est en mode création.</param>
        /// <returns>L'entité trouvée.</returns>
        protected override BusinessResult<CompteEtalon> RechercherElementDansEtalon(string cle, bool estContexteCreation)
        {
            return this.CompteDataProvider.ChargerCompteEtalon(Params.Entity.Filtres.FiltreCompte.DossierId, cle, estContexteCreation, TailleNumeroCompte);
        }

        /// <summary>
        /// Rechercher l'entité dans l'entreprise courante.
        /// </summary>
        /// <param name="entiteEtalon">L'entité du plan comptable étalon.</param>
        /// <returns>L'entité trouvée.</returns>
        protected override CompteView RechercherElementDansEntreprise(CompteEtalon entiteEtalon)
        {
            // The chart number is first resized to the folder's account length, so it compares
            // with company numbers of the same length.
            return Items.FirstOrDefault(v => string.Equals(v.CompteInfosBase.Compte, CompteRules.MettreAJourLongueurCompte(entiteEtalon.Compte, TailleNumeroCompte)));
        }

        /// <summary>
        /// Créer l'entité depuis l'étalon.
        /// </summary>
        /// <param name="entiteEtalon">L'entité du plan comptable étalon utilisée pour aider la création.</param>
        /// <param name="listeIdExosOuverts">Liste des ids des exercices ouverts.</param>
        /// <returns>Le résultat de la création.</returns>
        protected override BusinessResult<Guid?> CreerElementDepuisEtalon(CompteEtalon entiteEtalon, List<Guid> listeIdExosOuverts)
        {
            var resultatBusiness = new BusinessResult<Guid?>();

            // During entry input, a chart account not allowed for entries is refused before the
            // service is called.
            if (Params.Entity.EstEnSaisieEcriture && entiteEtalon.CompteInfosEtalon.EstAutoriseSaisieEcri == false)
            {
                resultatBusiness.AddError(BusinessErrorKindsCompta.Comptes.CompteNonAutoriseEnSaisie, ComptesErrorsCodes.CompteNonAutoriseSaisie, entiteEtalon.Compte);
                return resultatBusiness;
            }

            var br = ServiceProviderHelper<ICompteService>.Instance.CreerCompteDepuisEtalon(Params.Entity.Filtres.FiltreCompte.DossierId, Params.Entity.Filtres.FiltreCompte.ExerciceId, entiteEtalon.CompteEtalonId, entiteEtalon.DossierEtalonId, entiteEtalon.DomaineEtalonId, TailleNumeroCompte);
            resultatBusiness.Merge(br);

            // The new id is only kept, and the caches only synced, when creation succeeded. The
            // asset-register step below only runs if that sync also succeeded.
            if (resultatBusiness.IsSuccess && br != null)
            {
                // Gérer les créations du cache pour les exercices ouverts
                resultatBusiness.Value = br.Value.IdResultat;

                // attention n'ajouter que les class UI dans le résultat du cache
                resultatBusiness.Merge(ResultatCreationCacheManager.Synchroniser(this, Params.Entity.Filtres.FiltreCompte.DossierId, listeIdExosOuverts, br.Value, ProvenanceCreation.Compte));
            }
            if (resultatBusiness.IsSuccess)
            {
                SaisieImmobilisationHelper helper = new SaisieImmobilisationHelper(Params.Entity.Filtres.FiltreCompte.DossierId, PreferencesGenerales);
                resultatBusiness.Merge(helper.AjouterCompteReferentiel(entiteEtalon.Compte, entiteEtalon.Libelle, Params.Entity.Filtres.FiltreCompte.ExerciceId));
            }

            return resultatBusiness;
        }

        /// <summary>
        /// Charger l'entité créé en auto.
        /// </summary>
        /// <param name="id">L'id de l'entité créé en auto.</param>
        /// <returns>L'entité créé en auto.</returns>
        protected override Compte ChargerEntityCreeEnAuto(Guid id)
        {
            var brEntity = CompteDataProvider.ChargerCompteParId(Params.Entity.Filtres.FiltreCompte.DossierId, Params.Entity.Filtres.FiltreCompte.ExerciceId, id);
            CheckBusinessResult(brEntity);
            // The notification to refresh the catalogue bar only fires when the created account
            // could be reloaded.
            if (brEntity.IsSuccess && brEntity.Value != null)
            {
                NotificationManager notificationManager = new NotificationManager();
                notificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.MiseAJourBarreCatalogueParam);
                notificationManager.EnvoyerMessages();
                return brEntity.Value;
            }
            else
            {
                return default(Compte);
            }
        }

        /// <summary>
        /// Initialiser l'entité fictive depuis l'étalon.
        /// </summary>
        /// <param name="etalonEntity">L'entité du plan comptable étalon utilisée pour aider l'initialisation.</param>
        /// <returns>L'entité fictive.</returns>
        protected override Compte InitialiserElementFictifDepuisEtalon(CompteEtalon etalonEntity)
        {
            return CompteRules.InitialiserCompte(
                Params.Entity.Filtres.FiltreCompte.DossierId,
                Params.Entity.Filtres.FiltreCompte.ExerciceId,
                CompteRules.MettreAJourLongueurCompte(etalonEntity.Compte, TailleNumeroCompte));
        }

        /// <summary>
        /// Convertir l'entité étalon en chaîne de caractères.
        /// </summary>
        /// <param name="etalonEntity">L'entité étalon à convertir.</param>
        /// <returns>La chaîne de caractères résultat de la conversion.</returns>
        protected override string EtalonEntityToText(CompteEtalon etalonEntity)
        {
            if (etalonEntity != null)
            {
                return etalonEntity.Compte;
            }
            return null;
        }

        #region Rechecher d'un numéro de compte

        /// <summary>
        /// Description de l'élément dans le cache contenant les informations associées à la recherche
        /// </summary>
        public static CacheDescription<Guid, RechercheCompte> RechercheCompteCacheDescription
        {
            get
            {
                return _compteValeurRechercheCacheDescription;
            }
        }

        /// <summary>
        /// Instance du cache contenant les infos associés à la recherche
        /// </summary>
        private Cache<Guid, RechercheCompte> CompteValeurRechercheCache
        {
            get
            {
                return this.InstanceFor<Cache<Guid, RechercheCompte>>(RechercheCompteCacheDescription);
            }
        }

        /// <summary>
        /// Recherche le compte numériquement le plus proche
        /// </summary>
        /// <param name="compte">Le compte pour comparaison</param>
        /// <param name="listeCompte">La liste de l'ensemble des comptes d'exercice</param>
        /// <returns>Le compte le plus proche</returns>
        private static CompteView RechCompteLePlusProche(string compte, ListView<CompteView> listeCompte)
        {
            // Builds the proposal by sorting the existing numbers with the typed value and taking
            // the entry that follows it. With 401000, 411000 and 512000 and "41", the sorted list
            // is 401000, 41, 411000, 512000, so 411000 is proposed. The sort is ordinal-by-culture
            // string order, not numeric, so "9" sorts after "10000".
            CompteView cpt = new CompteView();
            // If the typed value already equals an existing number, IndexOf finds the first copy.
            // The next entry may then be the same number.
            List<string> listeString = listeCompte.Select(x => x.CompteInfosBase.Compte).ToList();
            listeString.Add(compte);
            listeString.Sort();
            int i = listeString.IndexOf(compte);
            string cptExo = string.Empty;
            // When the typed value sorts last there is no next entry, and an empty CompteView is
            // returned rather than null. The caller's null check therefore never skips the cache
            // update in that case.
            if (listeString.Count > i + 1)
            {
                cptExo = listeString.ElementAt(i + 1);
            }
            if (!string.IsNullOrEmpty(cptExo))
            {
                cpt = listeCompte.First(x => string.Equals(x.CompteInfosBase.Compte, cptExo));
            }
            return cpt;
        }

        /// <summary>
        /// Recherche des comptes ayant comme attribut un code alpha ou un libelle identique au critère passé
        /// </summary>
        /// <param name="compte">Critère à comparer avec le code alpha</param>
        /// <returns>Liste des comptes correspondants</returns>
        private List<CompteView> RechercherParCodeAlphaOuLibelle(string compte)
        {
            // The criterion is compared as given against upper-cased values. It only matches if
            // the caller has already upper-cased it.
            var resultatUnion = this.Items.Where(cptExo => (cptExo != null && cptExo.CompteInfosBase != null && cptExo.CompteInfosBase.CodeAlpha != null && cptExo.CompteInfosBase.CodeAlpha.ToUpper(CultureInfo.CurrentUICulture).Contains(compte))
                                                          || (cptExo != null && cptExo.CompteInfosExercice != null && cptExo.CompteInfosExercice.Libelle != null && cptExo.CompteInfosExercice.Libelle.ToUpper(CultureInfo.CurrentUICulture).Contains(compte)));

            return resultatUnion.ToList();
        }

        /// <summary>
        /// Permet d'effectuer une recherche de la vue.
        /// </summary>
        /// <param name="param">Les arguments de la recherche.</param>
        /// <param name="options">Les options de recherche.</param>
        /// <param name="autocompletion">Le texte d'auto-complétion.</param>
        /// <returns>L'entité correspondante à la recherche (<see langword="null"/> si aucune entité ne correspond à la recherche).</returns>
        protected override CompteView Search(Lanlavik.Data.Query.QuerySearchParams param, QuerySearchOptions options, out string autocompletion)
        {
            // The search cache is cleared on every search, so it only ever describes the latest
            // search. Callers that read it must do so before the next search.
            this.CompteValeurRechercheCache.Clear();

            var compte = param.Criteria.ToString();
            autocompletion = compte;

            if (!CompteRules.EstCompteVide(compte))
            {
                RechercheCompte recherche = new RechercheCompte();
                recherche.Critere = compte;

                var compteExerciceRecherche = Items.FirstOrDefault(c => c.CompteInfosBase != null && string.Equals(c.CompteInfosBase.Compte, compte));
                if (compteExerciceRecherche == null || compteExerciceRecherche.CompteInfosBase == null || CompteRules.EstCompteVide(compteExerciceRecherche.CompteInfosBase.Compte))
                {
                    // One- and two-character entries are first tried as a VAT code before any
                    // alpha-code or number lookup. This is why a short code takes priority over an
                    // account whose alpha code is the same text.
                    if (compte.Length <= 2)
                    {
                        var brCompte = this.CompteDataProvider.ChargerCompteParCodeTVA(Params.Entity.Filtres.FiltreCompte.DossierId, Params.Entity.Filtres.FiltreCompte.ExerciceId, compte);
                        if (brCompte.IsSuccess && brCompte.Value != null)
                        {
                            autocompletion = this.MiseAJourCptSearch(param, recherche, brCompte.Value, ModeRechercheCompte.CodeTVA);
                            // This returns straight away with the criteria already rewritten to
                            // the VAT code's account number. The alpha-code and label fallback
                            // below is never tried for this path.
                            return base.Search(param, options, out autocompletion);
                        }
                        else
                        {
                            CheckBusinessResult(brCompte);
                        }
                    }

                    var compteExerciceCodeAlpha = Items.FirstOrDefault(c => c.CompteInfosBase != null && string.Equals(c.CompteInfosBase.CodeAlpha, compte));
                    if (compteExerciceCodeAlpha == null || compteExerciceCodeAlpha.CompteInfosBase == null || CompteRules.EstCompteVide(compteExerciceCodeAlpha.CompteInfosBase.Compte))
                    {
                        if (CompteRules.EstPremierCarChiffre(compte))
                        {
                            // A numeric start that fails the radical-length check gets an error
                            // message and no proposal. Only entries that pass go on to the
                            // nearest-account lookup.
                            if (!CompteRules.EstDebutCompteNumerique(compte, this.TailleRadicalTiers))
                            {
                                 autocompletion = compte;
                                 options.WithErrorMessage = true;
                            }
                            else
                            {
                                autocompletion = compte;

                                // A nearest account is only proposed when the lookup is open or
                                // the caller asked for "next if missing". Otherwise a numeric
                                // entry with no exact match is searched as typed.
                                if (Params.Entity.RechercherSuivantSiInexistant || this.IsShow)
                                {
                                    var compteExerciceCompteLePlusProche = RechCompteLePlusProche(compte, Items);

                                    if (compteExerciceCompteLePlusProche != null)
                                    {
                                        autocompletion = this.MiseAJourCptSearch(param, recherche, compteExerciceCompteLePlusProche, ModeRechercheCompte.NoCompte);
                                    }
                                }
                            }
                        }
                        else
                        {
                            autocompletion = compte;
                            options.WithErrorMessage = true;
                        }
                    }
                    else
                    {
                        autocompletion = this.MiseAJourCptSearch(param, recherche, compteExerciceCodeAlpha, ModeRechercheCompte.CodeAlpha);
                    }
                }
                else
                {
                    autocompletion = this.MiseAJourCptSearch(param, recherche, compteExerciceRecherche, ModeRechercheCompte.NoCompte);
                }

                // Every non-VAT path ends here, using the criteria that MiseAJourCptSearch may
                // have replaced with a real account number.
                var result = base.Search(param, options, out autocompletion);
                if (result == null)
                {
                    // If nothing matches, the search is retried in OR mode on the alpha code and
                    // label paths. This changes param for the caller, and the retry still uses the
                    // possibly rewritten criteria.
                    param.Operator = OperatorType.OR;
                    param.Paths = new[] { "CompteInfosBase.CodeAlpha", "CompteInfosExercice.Libelle" };
                    result = base.Search(param, options, out autocompletion);
                }
                return result;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Met à jour le cache en cas de recherche dans les comptes exercices
        /// </summary>
        /// <param name="param">Paramètre de recherche</param>
        /// <param name="recherche">Objet à ajouter au cache</param>
        /// <param name="compte">Compte exercice à tester</param>
        /// <param name="modeRecherche">Indique le mode de la recherche d'un compte</param>
        /// <returns>L'autocompletion</returns>
        private string MiseAJourCptSearch(QuerySearchParams param, RechercheCompte recherche, CompteView compte, ModeRechercheCompte modeRecherche)
        {
            return this.MiseAJourCptSearch(param, recherche, compte.Entity, modeRecherche);
        }

        /// <summary>
        /// Met à jour le cache en cas de recherche dans les comptes exercices
        /// </summary>
        /// <param name="param">Paramètre de recherche</param>
        /// <param name="recherche">Objet à ajouter au cache</param>
        /// <param name="compte">Compte exercice à tester</param>
        /// <param name="modeRecherche">Indique le mode de la recherche d'un compte</param>
        /// <returns>L'autocompletion</returns>
        private string MiseAJourCptSearch(QuerySearchParams param, RechercheCompte recherche, Compte compte, ModeRechercheCompte modeRecherche)
        {
            string cpt = string.Empty;

            // A null account still records the search mode and criterion in the cache, with no
            // CompteId. The returned autocompletion is then empty.
            if (compte != null)
            {
                // Correspond au code du compte dans la table de recherche des comptes exercices
                recherche.CompteId = compte.Id;

                if (compte.CompteInfosBase != null)
                {
                    cpt = compte.CompteInfosBase.Compte;
                    // Met à jour le critère de recherche pour l'autocompletion
                    param.Criteria = compte.CompteInfosBase.Compte;
                }
            }
            recherche.ModeRecherche = modeRecherche;
            this.CompteValeurRechercheCache.Add(recherche);

            return cpt;
        }

        /// <summary>
        /// Filtre les entités présentes dans la vue en fonction d'un texte saisi par l'utilisateur.
        /// </summary>
        /// <param name="param">Les informations sur la recherche.</param>
        /// <param name="options">Les options pour la recherche.</param>
        /// <param name="autocompletion">Le texte d'autocompletion.</param>
        /// <returns>Les entités filtrées.</returns>
        protected override IEnumerable<CompteView> Filter(QueryFilterParams param, QueryFilterOptions options, out string autocompletion)
        {
            autocompletion = null;
            options.WithErrorMessage = false;
            string compte = param.Criteria.ToString();
            int tailleCompte = compte.Length;

            if (!CompteRules.EstCompteVide(compte))
            {
               // The VAT-code path comes first. A one- or two-character entry that is also a valid
               // VAT code never gets the numeric or alpha filtering below.
               if (tailleCompte <= 2)
               {
                    var brCompte = this.CompteDataProvider.ChargerCompteParCodeTVA(Params.Entity.Filtres.FiltreCompte.DossierId, Params.Entity.Filtres.FiltreCompte.ExerciceId, compte);
                    if (brCompte.IsSuccess && brCompte.Value != null)
                    {
                        param.Criteria = brCompte.Value.CompteInfosBase.Compte;
                        IEnumerable<CompteView> resultat = base.Filter(param, options, out autocompletion);
                        // The cache is only filled when the base filter both autocompleted and
                        // returned rows. The autocompletion is then cleared so the VAT code typed
                        // is not replaced in the field.
                        if (!string.IsNullOrEmpty(autocompletion) && resultat.HasElement())
                        {
                            this.CompteValeurRechercheCache.Clear();
                            var recherche = new RechercheCompte();
                            recherche.ModeRecherche = ModeRechercheCompte.CodeTVA;
                            recherche.Critere = compte;
                            recherche.CompteId = resultat.ElementAt(0).Id;
                            this.CompteValeurRechercheCache.Add(recherche);
                        }
                        autocompletion = null;
                        return resultat;
                    }
                }

                if (CompteRules.EstPremierCarChiffre(compte))
                {

                    var br = CompteRules.VerifierIntervallePourSaisieNumeroCompte(Params.Entity.Filtres.FiltreCompte.DomaineId, Params.Entity.Filtres.FiltreCompte.DossierId, compte, this.FournisseurDonneesParametresGeneraux, false);
                    // When the number falls outside the allowed ranges, the text is filtered as
                    // typed, with no padding with the fill character.
                    if (br.IsSuccess && !br.Value)
                    {
                        autocompletion = compte;
                        return base.Filter(param, options, out autocompletion);
                    }

                    //Si on saisit un numéro de compte numérique, on remplit le compte par le caractère de remplissage
                    autocompletion = CompteRules.MettreAJourLongueurCompte(compte, Params.Entity.CaractereCompletion, TailleNumeroCompte);

                    // One- and two-digit numeric entries return null here, so no list is shown
                    // until a third character is typed.
                    if (tailleCompte > 2)
                    {
                        var resultatFiltre = base.Filter(param, options, out autocompletion);

                        //Si le compte saisi peut correspondre à une racine, on cherche les comptes commençant par le radical saisi
                        if (resultatFiltre.IsNullOrEmpty())
                        {
                            resultatFiltre = this.RechercherParCodeAlphaOuLibelle(compte);
                        }

                        return resultatFiltre;
                    }

                    return null;
                }
                else
                {
                    //Récupère la liste des comptes qui contiennent la chaîne alphanumérique
                    var resultatUnion = RechercherParCodeAlphaOuLibelle(compte);

                    var cpt = resultatUnion.FirstOrDefault(c => c.CompteInfosBase != null && string.Equals(c.CompteInfosBase.CodeAlpha, compte) || (c.CompteInfosExercice != null && string.Equals(c.CompteInfosExercice.Libelle, compte)));

                    // Filtre la liste des comptes par rapport à un code alpha.
                    if (tailleCompte < 2)
                    {
                        if (cpt != null)
                        {
                            resultatUnion = new List<CompteView> { cpt };
                        }
                        else
                        {
                            resultatUnion = null;
                        }
                    }
                    else
                    {
                        var cptExact = "";
                        if (cpt != null && cpt.CompteInfosBase != null)
                        {
                            cptExact = cpt.CompteInfosBase.Compte;
                        }
                        // An exact alpha-code or label match sorts first, then the rest in
                        // account-number order. False sorts before true, which is why the test is
                        // negated.
                        resultatUnion = resultatUnion.OrderBy(a => !string.Equals(a.CompteInfosBase.Compte, cptExact)).ThenBy(a => a.CompteInfosBase.Compte).ToList();
                    }

                    return resultatUnion;
                }
            }
            else
            {
                autocompletion = "";
                return null;
            }
        }

        /// <summary>
        /// Permet de convertir une valeur inconnue en une nouvelle entité.
        /// </summary>
        /// <param name="text">Le texte saisi dans le lookup.</param>
        /// <param name="e">Les informations sur la valeur sélectionnée dans le Lookup.</param>
        /// <returns>La nouvelle entité.</returns>
        protected override Compte UnknownValueToNewEntity(string text, UnknownValueToNewItemArgs e)
        {
            string numeroCompte = text;
            string copieInit = text;
            BusinessResult<Compte> brResultat = new BusinessResult<Compte>();

            // An empty entry never reaches the lookups. If the account is mandatory it is an
            // error. If "create empty if null" is set, a Compte with an empty Id is returned, and
            // otherwise null.
            if (string.IsNullOrEmpty(numeroCompte))
            {
                if (Params.Entity.EstCompteObligatoire)
                {
                    brResultat.AddError(COBusinessErrorKinds.DonneeObligatoire, ComptesErrorsCodes.CompteInvalide);
                    CheckBusinessResult(brResultat);
                }
                else if (Params.Entity.CreerCompteAVideSiNulle)
                {
                    // Compte Magique ;-)
                    return new Compte { Id = Guid.Empty };
                }
                return null;
            }

            if (CompteRules.EstPremierCarChiffre(numeroCompte))
            {
                var brCompte = CompteRules.ValiderNumeroCompte(Params.Entity.Filtres.FiltreCompte.DomaineId, Params.Entity.Filtres.FiltreCompte.DossierId, numeroCompte, TailleNumeroCompte, TailleRadicalTiers, this.FournisseurDonneesParametresGeneraux, Params.Entity.EstEnSaisieIntervalle);
                brResultat.Merge(brCompte);
                // The validated, possibly reformatted number replaces the text typed. Every later
                // check uses this value, while copieInit keeps the original for sub-account
                // creation.
                numeroCompte = brCompte.Value;
            }
            else
            {
                //Si non numérique, on cherche si c'est un code TVA ou un code alpha :
                var param = RechercherParTVAOuCodeAlpha(numeroCompte);
                brResultat.Merge(param);
                if (brResultat.IsSuccess && param.Value != null)
                {
                    brResultat.Value = param.Value;
                    numeroCompte = brResultat.Value.CompteInfosBase.Compte;
                }
            }

            // Each step runs only if all earlier ones succeeded: format, then ranges, then loading
            // the company account, then creation. An error at any step prevents every dialog that
            // follows.
            if (brResultat.IsSuccess)
            {
                // VCOPT009 - Compte incorrect
                brResultat.Merge(CompteRules.VerifierFormatCompte(numeroCompte));
            }

            if (brResultat.IsSuccess)
            {
                brResultat.Merge(VerifierCompteConformeFiltre(numeroCompte));
            }

            // A VAT or alpha-code match already set Value, so the load by number only runs for
            // numeric entries or unresolved codes.
            if (brResultat.IsSuccess && brResultat.Value == null)
            {
                var brCompteEntreprise = CompteDataProvider.ChargerCompteParNumero(Params.Entity.Filtres.FiltreCompte.DossierId,
                                                              Params.Entity.Filtres.FiltreCompte.ExerciceId,
                                                              numeroCompte);
                brResultat.Merge(brCompteEntreprise);
                if (brResultat.IsSuccess)
                {
                    brResultat.Value = brCompteEntreprise.Value;
                }
            }

            if (brResultat.IsSuccess && brResultat.Value == null)
            {
                brResultat = GererCreationCompte(numeroCompte, copieInit);
            }

            CheckBusinessResult(brResultat);

            return brResultat.Value;
        }

        /// <summary>
        /// Vérifier si le compte saisi correspond aux intervalles des comptes.
        /// </summary>
        /// <param name="numeroCompte">Le numéro de compte saisi.</param>
        /// <returns>L'erreur qui correspond à la vérification.</returns>
        private BusinessResult VerifierCompteConformeFiltre(string numeroCompte)
        {
            BusinessResult br = new BusinessResult();

            if (Params.Entity.Filtres.ListeIntervalleComptes == null || Params.Entity.Filtres.ListeIntervalleComptes.Count == 0)
            {
                return br;
            }

            BusinessResult<List<IntervalleCompte>> brListeIntervalle = InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description).ListeCodeVersIntervalle(Params.Entity.Filtres.FiltreCompte.DomaineId, Params.Entity.Filtres.FiltreCompte.DossierId, Params.Entity.Filtres.ListeIntervalleComptes);
            br.Merge(brListeIntervalle);
            if (br.IsSuccess && brListeIntervalle.Value != null && !IntervalleRules.EstDansIntervalle(numeroCompte, brListeIntervalle.Value))
            {
                // Only the ranges the number misses are listed, quoted and comma-separated, for
                // example "\"Clients\", \"Fournisseurs\"".
                string listeIntervalleLib = string.Empty;
                foreach (IntervalleCompte item in brListeIntervalle.Value)
                {
                    if (!IntervalleRules.EstDansIntervalle(numeroCompte, item))
                    {
                        if (!string.IsNullOrEmpty(listeIntervalleLib))
                        {
                            listeIntervalleLib += ", ";
                        }
                        listeIntervalleLib += "\"" + item.Libelle + "\"";
                    }
                }

                // In non-blocking mode the user can confirm an out-of-range account. Only Cancel
                // turns it into an error. Otherwise the range is enforced with no prompt.
                if (Params.Entity.EstFiltreNonBloquant)
                {
                    if (DialogBox.Confirm("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.Lookups.QuestionSaisiCompteHorsIntervalle", numeroCompte, listeIntervalleLib) == System.Windows.MessageBoxResult.Cancel)
                    {
                        br.AddError(BusinessErrorKindsCompta.Comptes.CompteNonCorrespondFiltre, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CompteNonPresentIntervallesAvecDetail", numeroCompte, listeIntervalleLib);
                        return br;
                    }
                }
                else
                {
                    br.AddError(BusinessErrorKindsCompta.Comptes.CompteNonCorrespondFiltre, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CompteNonPresentIntervallesAvecDetail", numeroCompte, listeIntervalleLib);
                }
            }
            return br;
        }

        /// <summary>
        /// Gérer la création du compte si non connu.
        /// </summary>
        /// <param name="numeroCompte">Le numéro du compte saisi.</param>
        /// <param name="numeroCompteOrigine">Le numéro du compte d'origine saisi.</param>
        /// <returns>L'erreur qui correspond à la création de compte.</returns>
        private BusinessResult<Compte> GererCreationCompte(string numeroCompte, string numeroCompteOrigine)
        {
            BusinessResult<Compte> brResultat = new BusinessResult<Compte>();

            //Création auto
            if (Params.Entity.AutoriseCreationAutomatique && EstGestionEtalon)
            {
                var br = GererCreationAutoDepuisEtalon(numeroCompte);
                brResultat.Merge(br);
                if (br.IsSuccess)
                {
                    brResultat.Value = br.Value;
                    if (brResultat.Value != null)
                    {
                        numeroCompte = brResultat.Value.CompteInfosBase.Compte;
                    }
                    else if(!CompteRules.EstPremierCarChiffre(numeroCompte) && !Params.Entity.EstCreationTiersPossible)
                    {
                        brResultat.AddError(BusinessErrorKindsCompta.Comptes.CompteInvalide, ComptesErrorsCodes.CompteInvalide);
                    }
                }
            }

            // création manuelle
            if (brResultat.IsSuccess && brResultat.Value == null && Params.Entity.AutoriseCreationManuelle)
            {
                numeroCompte = VerifierCreationManuelle(numeroCompte, numeroCompteOrigine, brResultat);
            }

            // As a last resort, an unknown account is either accepted as an unsaved placeholder,
            // which is created on save, or rejected as missing.
            if (brResultat.IsSuccess && brResultat.Value == null && !string.IsNullOrEmpty(numeroCompte))
            {
                if (Params.Entity.AutoriseSaisieInexistant)
                {
                    // On peut saisir un compte inexistant : il sera créé à la sauvegarde
                    brResultat.Value = CompteRules.InitialiserCompte(Params.Entity.Filtres.FiltreCompte.DossierId, Params.Entity.Filtres.FiltreCompte.ExerciceId, numeroCompte);
                }
                else
                {
                    brResultat.AddError(BusinessErrorKindsCompta.Comptes.CompteInexistant, ComptesErrorsCodes.CompteInexistant, numeroCompte);
                }
            }
            return brResultat;
        }

        /// <summary>
        /// Vérifier si le compte est candidat auxiliaire du compte tiers.
        /// </summary>
        /// <param name="numeroCompteSaisi">Le numéro du compte saisi.</param>
        /// <returns>Le résultat de la vérification.</returns>
        private BusinessResult<bool> EstCompteCandidatAuxiliaire(string numeroCompteSaisi)
        {
            BusinessResult<bool> br = new BusinessResult<bool>()
            {
                Value = false,
            };

            var brListeCompte = CompteDataProvider.ChargerListeCompte(Params.Entity.Filtres.FiltreCompte.DossierId, Params.Entity.Filtres.FiltreCompte.ExerciceId);
            br.Merge(brListeCompte);
            if (brListeCompte.IsSuccess && brListeCompte.Value != null)
            {
                // The null check above makes the fallback to an empty list unreachable.
                List<Compte> listeCompte = brListeCompte.Value != null ? brListeCompte.Value.ToList() : new List<Compte>();
                // This uses the radical size from the folder context, not TailleRadicalTiers, so a
                // forced size in the params does not apply here.
                br.Value = CompteRules.EstNumeroCompteCandidatAuxiliaire(numeroCompteSaisi, (int)InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleRadicalTiers, listeCompte);
            }
            return br;
        }

        /// <summary>
        /// Créer le compte manuellement.
        /// </summary>
        /// <param name="brListeEtalons">Le résultat de la recherche des éléments du plan comptable étalon pour contrôler la possibilité de créer un compte.</param>
        /// <param name="brResultat">Le résultat de la création du compte.</param>
        /// <param name="numeroCompte">Le numéro du compte à vérifier.</param>
        /// <param name="numeroCompteBase">Le numéro du compte de base.</param>
        private void CreerCompteManuellement(BusinessResult<IEnumerable<CompteEtalon>> brListeEtalons, BusinessResult<Compte> brResultat, string numeroCompte, string numeroCompteBase)
        {
            //On étend l'ensemble des cas où l'utilisateur peut créer le compte qu'il saisit :
            //de base il faut qu'il soit autorisé par l'étalon
            //s'il s'agit d'un numéro de sous-compte, il faut qu'il soit autorisé en sous-compte
            //il faut que ça ne soit pas un tiers
            if (!EstGestionEtalon || (CheckBusinessResult(brListeEtalons) && brListeEtalons.Value != null &&
                CompteRules.EstPossibleCreerSousCompte(numeroCompteBase, brListeEtalons.Value.ToList())))
            {
                if (this.EstCompteCandidatAuxiliaire(numeroCompteBase).Value)
                {
                    ProposerCreationCompte(brResultat, numeroCompteBase);
                }
                else
                {
                    ProposerCreationCompte(brResultat, numeroCompte);
                }
            }
            else
            {
                brResultat.AddError(BusinessErrorKindsCompta.Comptes.CreationInterditeParamEtalon, ComptesErrorsCodes.CreationSousCompteNonAutorisee, numeroCompte);
            }
        }

        /// <summary>
        /// Proposer la création du compte.
        /// </summary>
        /// <param name="brResultat">Le résultat de la création du compte.</param>
        /// <param name="numeroCompte">Le numéro du compte à créer.</param>
        private void ProposerCreationCompte(BusinessResult<Compte> brResultat, string numeroCompte)
        {
            if (DialogBox.Confirm("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.Lookups.QuestionCreationCompte", numeroCompte) == System.Windows.MessageBoxResult.OK)
            {
                brResultat.Value = new SaisieParametragePCForm().CreerCompteModale(numeroCompte);
            }
        }

        /// <summary>
        /// Vérifier la création manuelle.
        /// </summary>
        /// <param name="numeroCompte">Le numéro du compte à vérifier.</param>
        /// <param name="numeroCompteBase">Le numéro du compte de base.</param>
        /// <param name="brResultat">Le résultat de la création du compte.</param>
        /// <returns>Le numéro du compte.</returns>
        private string VerifierCreationManuelle(string numeroCompte, string numeroCompteBase, BusinessResult<Compte> brResultat)
        {
            var brListeEtalons = this.CompteDataProvider.ChargerListeCompteEtalon(Params.Entity.Filtres.FiltreCompte.DossierId);
            if (!EstCompteTiersACreer(numeroCompte))
            {
                CreerCompteManuellement(brListeEtalons, brResultat, numeroCompte, numeroCompteBase);
            }
            else if (Params.Entity.EstCreationTiersPossible)
            {
                if (DialogBox.Confirm("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.Lookups.QuestionCreationCompteTiers", numeroCompte) == System.Windows.MessageBoxResult.OK)
                {
                    EnumRoleTiers? role = Params.Entity.RoleTiers;

                    if (!role.HasValue)
                    {
                        role = ChoixRoleTiersFormProxy.Instance.OuvrirChoixRoleTiers();
                    }

                    if (role.HasValue)
                    {
                        bool isCreationTiersCooperateur = Params.Entity.EstCreationTiersCooperateurPossible;
                        // The cooperator warning is shown, but the entry form is then skipped for
                        // that role because the next condition fails.
                        if (role == EnumRoleTiers.Cooperateur && isCreationTiersCooperateur == false)
                        {
                            DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOForm.CooperateurIndisponible"), System.Windows.MessageBoxButton.OK);
                        }
                        if (isCreationTiersCooperateur || role != EnumRoleTiers.Cooperateur)
                        {
                            TiersCOParam param = new TiersCOParam();
                            param.EstModeCreation = true;
                            param.Role = role.Value;
                            param.CodeTiers = numeroCompte;

                            TiersCOUI res = SaisieTiersCOFormProxy.Instance.OuvrirModale(param);

                            // Only the first accounting line of the new third party is used, and
                            // it is reloaded by number so the lookup gets the saved account.
                            if (res != null && res.ListeInfoComptable != null && res.ListeInfoComptable.HasElement())
                            {
                                numeroCompte = res.ListeInfoComptable[0].NumeroCompte;

                                var brRes = CompteDataProvider.ChargerCompteParNumero(Params.Entity.Filtres.FiltreCompte.DossierId, Params.Entity.Filtres.FiltreCompte.ExerciceId, numeroCompte);
                                brResultat.Merge(brRes);

                                if (brRes.IsSuccess && brRes.Value != null)
                                {
                                    brResultat.Value = brRes.Value;
                                }
                            }
                        }
                    }
                }
            }

            return numeroCompte;
        }

        /// <summary>
        /// Indique si le compte créé est un tiers ou non.
        /// </summary>
        /// <param name="numero">Le numéro de compte saisi.</param>
        /// <returns><see langword="true"/> si le compte est un tiers, sinon <see langword="false"/>.</returns>
        private bool EstCompteTiersACreer(string numero)
        {
            // A number counts as a third-party entry when third-party creation is enabled, it has
            // at least 3 characters, and its first 3 are not all numeric. Shorter entries always
            // take the ordinary account path.
            if(Params.Entity.EstCreationTiersPossible && numero.Length >= 3 && !CompteRules.EstDebutCompteNumerique(numero, 3))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rechercher un compte par TVA ou code alpha.
        /// </summary>
        /// <param name="numeroCompte">Le numeroCompte a rechercher.</param>
        /// <returns>Le résultat de la recherche.</returns>
        private BusinessResult<Compte> RechercherParTVAOuCodeAlpha(string numeroCompte)
        {
            var brResultat = new BusinessResult<Compte>();

            var brParam = CompteDataProvider.ChargerCompteParCodeTVA(Params.Entity.Filtres.FiltreCompte.DossierId, Params.Entity.Filtres.FiltreCompte.ExerciceId, numeroCompte);
            brResultat.Merge(brParam);

            if (brParam.IsSuccess && brParam.Value != null)
            {
                brResultat.Value = brParam.Value;
            }
            else
            {
                var compteExerciceCodeAlpha = Items.FirstOrDefault(c => c.CompteInfosBase != null && string.Equals(c.CompteInfosBase.CodeAlpha, numeroCompte));
                if (compteExerciceCodeAlpha == null || compteExerciceCodeAlpha.CompteInfosBase == null || CompteRules.EstCompteVide(compteExerciceCodeAlpha.CompteInfosBase.Compte))
                {
                    var param = CompteDataProvider.ChargerCompteParCodeAlpha(Params.Entity.Filtres.FiltreCompte.DossierId, Params.Entity.Filtres.FiltreCompte.ExerciceId, numeroCompte);
                    brResultat.Merge(param);

                    if (param.IsSuccess && param.Value != null)
                    {
                        brResultat.Value = param.Value;
                    }
                    else if (!Params.Entity.AutoriseCreationAutomatique || !EstGestionEtalon)
                    {
                        brResultat.AddError(BusinessErrorKindsCompta.Comptes.CompteInvalide, ComptesErrorsCodes.CompteInvalide);
                    }
                }
                else
                {
                    brResultat.Value = compteExerciceCodeAlpha.Entity;
                }
            }

            return brResultat;
        }


        /// <summary>
        /// Donne le niveau de contenu attendu ayant pour but de filtrer les informations sur la requete qui sera géneré au niveau du service de CRUD des comptes
        /// </summary>
        /// <param name="filtreVisuelCompte">Le filtre Visuel sur les comptes</param>
        /// <returns>Le niveau de contenu attendu selon les informations saisies sur le filtre</returns>
        protected NiveauContenuCompte DonnerNiveauContenuPourFiltre(FiltreVisuelCompte filtreVisuelCompte)
        {
            //On étend la requette avec les infos de classe
            NiveauContenuCompte niveau = NiveauContenuCompte.Exercice;

            // The accounting-class content level is only added when a lettering or VAT-on-debits
            // filter is set, since those criteria need it.
            if(filtreVisuelCompte.EstLettrable.HasValue || filtreVisuelCompte.EstLettrableAuto.HasValue || filtreVisuelCompte.EstTVADebit.HasValue)
            {
                niveau |= NiveauContenuCompte.Compl;
            }
            return niveau;
        }

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Clé pour la propriété <see cref="VoirTousLesComptes"/>
        /// </summary>
        public static readonly ViewBase<UILookupModuleEntity<Compte, CompteLookupParams>>.ViewValueProperty<CompteLookupModuleBase<TSelf, TKey>, bool> VoirTousLesComptesProperty = new ViewBase<UILookupModuleEntity<Compte, CompteLookupParams>>.ViewValueProperty<CompteLookupModuleBase<TSelf, TKey>, bool>("VoirTousLesComptes", false, ViewPropertyOptions.NeedEdit);

        /// <summary>
        /// true si l'on souhaite afficher tous les comptes
        /// </summary>
        public bool VoirTousLesComptes
        {
            get { return GetValue(VoirTousLesComptesProperty); }
            set { SetValue(VoirTousLesComptesProperty, value); }
        }

        /// <summary>
        /// L'événement qui est lancé lors du changement de la propriété <see cref="VoirTousLesComptesProperty"/>.
        /// </summary>
        /// <param name="sender">La source de l'événement.</param>
        /// <param name="e">Les données associées à l'événement.</param>
        private void VoirTousLesComptesProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<UILookupModuleEntity<Compte, CompteLookupParams>, CompteLookupModuleBase<TSelf, TKey>, bool> e)
        {
            // On ne recherche que quand la saisie de la valeur du lookup a été faite
            if (IsShow)
            {
                ClearFilters();
                LoadItems(false, null);
            }
        }

        /// <summary>
        /// Clé pour la propriété <see cref="VoirTousLesComptesEtalon"/>
        /// </summary>
        public static readonly ViewBase<UILookupModuleEntity<Compte, CompteLookupParams>>.ViewValueProperty<CompteLookupModuleBase<TSelf, TKey>, bool> VoirTousLesComptesEtalonProperty = new ViewBase<UILookupModuleEntity<Compte, CompteLookupParams>>.ViewValueProperty<CompteLookupModuleBase<TSelf, TKey>, bool>("VoirTousLesComptesEtalon", false, ViewPropertyOptions.NeedEdit);

        /// <summary>
        /// true si l'on souhaite afficher tous les comptes de l'étalon
        /// </summary>
        public bool VoirTousLesComptesEtalon
        {
            get { return GetValue(VoirTousLesComptesEtalonProperty); }
            set { SetValue(VoirTousLesComptesEtalonProperty, value); }
        }

        /// <summary>
        /// L'événement qui est lancé lors du changement de la propriété <see cref="VoirTousLesComptesEtalonProperty"/>.
        /// </summary>
        /// <param name="sender">La source de l'événement.</param>
        /// <param name="e">Les données associées à l'événement.</param>
        private void VoirTousLesComptesEtalonProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<UILookupModuleEntity<Compte, CompteLookupParams>, CompteLookupModuleBase<TSelf, TKey>, bool> e)
        {
            // On ne recherche que quand la saisie de la valeur du lookup a été faite
            if (IsShow)
            {
                this.RafraichirEtalonItems();
            }
        }

        /// <summary>
        /// Donne le type de droit nécessaire à l'affichage de la propriété <see cref="VoirTousLesComptes"/>.
        /// </summary>
        public RightType VoirTousLesComptesRightType
        {
            get
            {
                // The "see all" right only applies when ranges are set and the filter is
                // non-blocking. In every other case the option does not apply.
                if (Params.Entity.Filtres.ListeIntervalleComptes != null && Params.Entity.Filtres.ListeIntervalleComptes.Count > 0 && Params.Entity.EstFiltreNonBloquant)
                    return RightType.Update;
                else
                    return RightType.None;
            }
        }

        #endregion
    }
}
