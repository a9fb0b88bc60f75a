using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.UIRules;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences.Constantes;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage;
using Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups.LookupKinds;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows;


namespace Lanlavik.Compta.ComptaGenerale.Preferences
{

    /// <summary>
    /// PreferenceModuleBase
    /// </summary>
    /// <typeparam name="TPreferenceValeur"></typeparam>
    /// <typeparam name="TPreferenceDataProvider"></typeparam>
    /// <typeparam name="TPreferenceAttribut"></typeparam>
    /// <typeparam name="TPreferenceEnum"></typeparam>
    /// <typeparam name="TIdentifiant"></typeparam>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public abstract class PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>
                        : Lanlavik.Windows.Data.UIListModule<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>>, IPreferenceModule<TPreferenceEnum>, IPreferenceModuleBase
                        where TPreferenceValeur   : class, new()
                        where TPreferenceDataProvider : PreferenceDataProviderBase<TPreferenceDataProvider, TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>, new()
                        where TPreferenceAttribut : PreferenceBaseAttribute, IPreferenceAttribut<TPreferenceEnum>
                        where TPreferenceEnum: struct
    {
        #region CONSTANTES

        /// <summary>
        /// l'espace
        /// </summary>
        private const string Espace = "   ";

        /// <summary>
        /// le tiret
        /// </summary>
        private const char Tiret = '-';
        #endregion

        #region VARIABLES
        /// <summary>
        /// le niveau de preference modifiable par l'utilisateur
        /// </summary>
        private TypeNiveauPreference _niveauModifiable;

        /// <summary>
        /// le contexte de preference
        /// </summary>
        private ContextePreference _contexte;

        /// <summary>
        /// variable permettant de savoir si la rubrique a changé.
        /// </summary>
        private bool _hasRubriqueChanged;

        /// <summary>
        /// variable permettant de savoir si l'on est dans l'évènement RubriqueChanged
        /// </summary>
        private bool _isInRubriqueChanged;

        #endregion



        #region VIEWPROPERTYS
        /// <summary>
        /// indique si les valeurs obligatoires doivent être masquées.
        /// </summary>
        public static readonly ViewValueProperty<PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>, bool>
            MasquerValeurObligatoireProperty = new ViewValueProperty<PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>, bool>(@"MasquerValeurObligatoire");

        /// <summary>
        /// Représente la vue globale.
        /// </summary>
        public static readonly EntityInstanceProperty<PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>>
            PreferenceModuleBaseInstance = new EntityInstanceProperty<PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>>();

        /// <summary>
        /// le droit sur le niveau esclave.
        /// </summary>
        public static readonly ViewValueProperty<PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>, RightType>
            DroitNiveauEsclaveProperty = new ViewValueProperty<PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>, RightType>(@"DroitNiveauEsclave");

        /// <summary>
        /// le droit sur le niveau maitre.
        /// </summary>
        public static readonly ViewValueProperty<PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>, RightType>
            DroitNiveauMaitreProperty = new ViewValueProperty<PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>, RightType>(@"DroitNiveauMaitre");

        /// <summary>
        /// le droit sur le niveau standard.
        /// </summary>
        public static readonly ViewValueProperty<PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>, RightType>
            DroitNiveauStandardProperty = new ViewValueProperty<PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>, RightType>(@"DroitNiveauStandard");

        /// <summary>
        /// le droit sur la case d'obligation de saisie.
        /// </summary>
        public static readonly ViewValueProperty<PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>, RightType>
            DroitCaseObligatoireProperty = new ViewValueProperty<PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>, RightType>(@"DroitCaseObligatoire");

        /// <summary>
        /// la visibilité du bouton Exporter les preferences
        /// </summary>
        public static readonly ViewValueProperty<PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>, RightType> VisibiliteExporterPreferenceProperty = new ViewValueProperty<PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>, RightType>(@"VisibiliteExporterPreference");

        /// <summary>
        /// la visibilité du bouton Reprendre les preferences du poste courant
        /// </summary>
        public static readonly ViewValueProperty<PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>, RightType> VisibiliteReprendrePreferencePosteCourantProperty = new ViewValueProperty<PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>, RightType>(@"VisibiliteReprendrePreferencePosteCourant");
        #endregion

        #region VIEWCOMMANDS

        /// <summary>
        /// commande sur l'aide de la planification
        /// </summary>
        public static readonly ViewCommandProperty<PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>> AidePlanificationCommandProperty = new ViewCommandProperty<PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>>(@"AidePlanificationCommand", AidePlanificationCommandProperty_Execute);

        /// <summary>
        /// commande sur le bouton tester la connexion aux webServices de transferts
        /// </summary>
        public static readonly ViewCommandProperty<PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>> TesterConnexionCommandProperty = new ViewCommandProperty<PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>>(@"TesterConnexionCommand", TesterConnexionCommandProperty_Execute);

        /// <summary>
        /// commande sur le bouton style d'impression
        /// </summary>
        public static readonly ViewCommandProperty<PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>> StyleImpressionCommandProperty = new ViewCommandProperty<PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>>(@"StyleImpressionCommand", StyleImpressionCommandProperty_Execute);

        #endregion

        /// <summary>
        /// l'identifiant du concept
        /// </summary>
        protected abstract TIdentifiant IdConcept { get; }

        #region Properties

        /// <summary>
        /// le dataProvider associé au projet.
        /// </summary>
        public abstract PreferenceDataProviderBase<TPreferenceDataProvider, TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum, TIdentifiant> DataProvider { get; }

        /// <summary>
        /// le contexte de préférence permettant de connaître les accessibilités des différents niveaux.
        /// </summary>
        protected ContextePreference Contexte
        {
            get
            {
                return _contexte;
            }
            set
            {
                _contexte = value;
            }
        }

        /// <summary>
        /// la rubrique. utilisé pour filtrer les listes.
        /// </summary>
        protected Guid RubriqueCourante { get; private set; }

        /// <summary>
        /// la rubrique parente. utilisé pour filtrer les listes.
        /// </summary>
        protected Guid RubriqueParenteCourante { get; private set; }

        /// <summary>
        /// la categorie. utilisé pour filtrer les listes.
        /// </summary>
        protected Guid CategorieCourante { get; private set; }

        /// <summary>
        /// drapeau indiquant s'il faut gérer le regroupement
        /// </summary>
        protected virtual bool GererRegroupement
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// IdMasque utilisé pour le filtre. Valeur par défaut : null
        /// </summary>
        protected virtual Nullable<int> IdMasque
        {
            get
            {
                return null;
            }
        }

        #region IPreferenceModule<T> Membres

        /// <summary>
        /// le niveau de préference modifiable.
        /// </summary>
        public TypeNiveauPreference NiveauModifiable
        {
            get
            {
                return _niveauModifiable;
            }
        }

        /// <summary>
        /// Une valeur indiquant si les préférences dont la valeur esclave et standard identique et la valeur maitre obligatoire doivent être masquées.
        /// </summary>
        public bool MasquerValeurObligatoire
        {
            get
            {
                return GetValue(MasquerValeurObligatoireProperty);
            }
            set
            {
                SetValue(MasquerValeurObligatoireProperty, value);
            }
        }

        /// <summary>
        /// le libelle du niveau maitre.
        /// </summary>
        public virtual string LibelleNiveauMaitre
        {
            get
            {
                return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Common.PreferenceForm.EtalonPreference", CultureInfo.CurrentUICulture);
            }
        }


        /// <summary>
        /// le libelle du niveau standard.
        /// </summary>
        public virtual string LibelleNiveauStandard
        {
            get
            {
                return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Common.PreferenceForm.StandardPreference", CultureInfo.CurrentUICulture);
            }
        }

        /// <summary>
        /// le libelle du niveau esclave
        /// </summary>
        public abstract string LibelleNiveauEsclave { get; }

        /// <summary>
        /// le droit en mode esclave.
        /// </summary>
        public RightType DroitNiveauEsclave
        {
            get
            {
                return GetValue(DroitNiveauEsclaveProperty);
            }
            set
            {
                SetValue(DroitNiveauEsclaveProperty, value);
            }
        }
        /// <summary>
        /// le droit en mode maitre.
        /// </summary>
        public RightType DroitNiveauMaitre
        {
            get
            {
                return GetValue(DroitNiveauMaitreProperty);
            }
            set
            {
                SetValue(DroitNiveauMaitreProperty, value);
            }
        }
        /// <summary>
        /// le droit en mode standard.
        /// </summary>
        public RightType DroitNiveauStandard
        {
            get
            {
                return GetValue(DroitNiveauStandardProperty);
            }
            set
            {
                SetValue(DroitNiveauStandardProperty, value);
            }
        }

        /// <summary>
        /// le droit sur la case d'obligation de saisie.
        /// </summary>
        public RightType DroitCaseObligatoire
        {
            get
            {
                return GetValue(DroitCaseObligatoireProperty);
            }
            set
            {
                SetValue(DroitCaseObligatoireProperty, value);
            }
        }

        /// <summary>
        /// l'aide (le tooltip).
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public Visibility VisibiliteAide
        {
            get
            {
                if (CurrentItems.CurrentItem != null && !CurrentItems.CurrentItem.Entity.Aide.IsNullOrEmpty())
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// La visibilité du paramétrage du style d'impression
        /// </summary>
        [DependOn("CurrentItems.Count")]
        public Visibility VisibiliteStyleImpression
        {
            get
            {
                if (!GuidHelper.IsNullOrEmpty(RubriqueCourante) && RubriqueCourante.Equals(CstIdRubriquesPreference.RubriqueGeneraleEdition))
                {
                    BusinessResult<Visibility> result = PrefGeneraleUIRules.VisibiliteParamStyleImpressionVO();
                    if (result.IsSuccess)
                    {
                        return result.Value;
                    }
                    DialogBox.Error("ComptaGenerale.ComptaGenerale.PreferencesGenerales.PrefGeneraleForm.VisibiliteErreur", result.GetAllViolationMessages());
                    return Visibility.Collapsed;

                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// La visibilité de l'aide de planification des taches (pour les svg auto)
        /// </summary>
        [DependOn("CurrentItems.Count")]
        public Visibility VisibiliteAidePlanification
        {
            get
            {
                if (!GuidHelper.IsNullOrEmpty(RubriqueCourante) && RubriqueCourante.Equals(CstIdRubriquesPreference.RubriqueSvgAuto))
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// La visibilité du bouton Tester la connexion (aux wenServices du modules transferts)
        /// </summary>
        [DependOn("CurrentItems.Count")]
        public Visibility VisibiliteTesterConnexion
        {
            get
            {
                if (!GuidHelper.IsNullOrEmpty(RubriqueCourante) && RubriqueCourante.Equals(CstIdRubriquesPreference.RubriqueWebTransfParamGen))
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// La visibilité du bouton Tester l'url
        /// </summary>
        [DependOn("CurrentItems.Count")]
        public Visibility VisibiliteTesterURL
        {
            get
            {
                if (!GuidHelper.IsNullOrEmpty(RubriqueCourante) && RubriqueCourante.Equals(CstIdRubriquesPreference.RubriqueCaracteristiqueCabinetComptable)
                    && (ApplicationHelper.ModeFonctionnement.Equals(Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Service) || InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon))
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// le droit d'exporter les preferences.
        /// </summary>
        public RightType VisibiliteExporterPreference
        {
            get
            {
                return GetValue(VisibiliteExporterPreferenceProperty);
            }
            set
            {
                SetValue(VisibiliteExporterPreferenceProperty, value);
            }
        }

        /// <summary>
        /// la visibilité de l'option reprendre les preferences poste courant
        /// </summary>
        public RightType VisibiliteReprendrePreferencePosteCourant
        {
            get
            {
                return GetValue(VisibiliteReprendrePreferencePosteCourantProperty);
            }
            set
            {
                SetValue(VisibiliteReprendrePreferencePosteCourantProperty, value);
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// un drapeau permettant de savoir si c'est à ce module de piloter l'initialisation du contexte.
        /// </summary>
        protected virtual bool PiloteInitialisationContexte
        {
            get
            {
                return true;
            }
        }

        #region Silverlight.FunctionalFramework.Presentation.UI.UIModule<PreferenceCompta<TPreferenceEnum>, Silverlight.FunctionalFramework.Presentation.UI.UIListModuleManager,PreferenceComptaView<TPreferenceEnum>> Membres

        private void ManagerLoadExecuted(object sender, ExecutedEventArgs e)
        {
            BusinessResult<List<PreferenceCompta<TPreferenceEnum>>> result = DataProvider.ChargerListePreferenceCompta(_contexte, IdConcept, IdMasque, CategorieCourante);
            if (CheckBusinessResult(result))
            {
                this.ApresChargementListePreferenceCompta(result.Value);
                CurrentEntities.LoadFrom(result.Value);
            }
            else
            {
                IsCriticalState = true;
            }
        }

        /// <summary>
        /// A executer après le chargement du module de préférence
        /// </summary>
        /// <param name="listePreference"></param>
        protected virtual void ApresChargementListePreferenceCompta(List<PreferenceCompta<TPreferenceEnum>> listePreference)
        {
        }
        protected virtual void ManagerSaveExecuted(object sender, ExecutedEventArgs e)
        {
            if (CheckBusinessResult(Controler(CurrentEntities)))
            {
                BusinessResult result = DataProvider.EnregistrerListePreferenceCompta(_contexte, IdConcept, IdMasque, ModifiedEntities);
                if (CheckBusinessResult(result))
                {
                    DataProvider.InvaliderCache();
                    TraitementAFaireApresSauvegarde(ModifiedEntities);
                }
                else
                {
                    IsCriticalState = true;
                }
            }
        }

        /// <summary>
        /// Effectue un contrôle métier avant de sauvegarder les préférences
        /// </summary>
        /// <param name="listePreferenceCompta">la liste des préférences à contrôler</param>
        /// <returns>le résultat de l'exécution de la méthode</returns>
        protected virtual BusinessResult Controler(IEnumerable<PreferenceCompta<TPreferenceEnum>> listePreferenceCompta)
        {
            return new BusinessResult();
        }

        private void ValeurMaitrePropertyChanged(object sender, UpdatablePropertyChangedEventArgs<PreferenceComptaValeurObligatoire, PreferenceComptaValeurObligatoireView, object> e)
        {
            if (e.CurrentValue != e.OldValue)
            {
                this.ChangementValeurMaitre(e.CurrentValue, e.OldValue);
            }

            // on met à jour les accessibilités des enfants
            this.DefinirDroitPreferencesEnfant(_niveauModifiable, e.EntityView.Valeur, (PreferenceComptaView<TPreferenceEnum>)e.EntityView.ParentView);
        }

        /// <summary>
        /// A Executer lorsque la valeur maitre ou IsValeurObligatoire a changé
        /// </summary>
        /// <param name="valeurCourante">valeur courante du champ maitre</param>
        /// <param name="valeurPrecedente">valeur précédente du champ maitre</param>
        protected virtual void ChangementValeurMaitre(object valeurCourante, object valeurPrecedente)
        {
        }
        private void ValeurEsclavePropertyChanged(object sender, UpdatablePropertyChangedEventArgs<PreferenceComptaValeur, PreferenceComptaValeurView, object> e)
        {
            if (e.CurrentValue != e.OldValue)
            {
                this.ChangementValeurEsclave(e.CurrentValue, e.OldValue);
            }

            // on met à jour les accessibilités des enfants
            this.DefinirDroitPreferencesEnfant(TypeNiveauPreference.Esclave, e.EntityView.Valeur, (PreferenceComptaView<TPreferenceEnum>)e.EntityView.ParentView);
        }

        /// <summary>
        /// A Executer lorsque la valeur esclave a changée. A executer lorsque l'utilisateur change la valeur (pas lors de la suppression)
        /// </summary>
        /// <param name="valeurCourante">valeur courante du champ</param>
        /// <param name="valeurPrecedente">valeur précédente du champ</param>
        protected virtual void ChangementValeurEsclave(object valeurCourante, object valeurPrecedente)
        {
        }



        private void PreferenceModuleBaseInstanceInitialized(object sender, EntityInstancePropertyInitializedEventArgs<ListOfEntities<PreferenceCompta<TPreferenceEnum>>, PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            if (GererRegroupement)
            {
                this.CurrentItems.GroupDescriptions.Clear();
                this.CurrentItems.GroupDescriptions.Add(new System.Windows.Data.PropertyGroupDescription(PreferenceComptaView<TPreferenceEnum>.RegroupementProperty.Name));
            }

            CurrentItems.SortDescriptions.Clear();
            CurrentItems.SortDescriptions.Add(new SortDescription(PreferenceComptaView<TPreferenceEnum>.NumeroOrdreProperty.Name, ListSortDirection.Ascending));

            // The context must be loaded before DroitCaseObligatoire and MasquerValeurObligatoire
            // are set, because both are derived from the rights and the editable level that
            // InitialiserContexte computes.
            if (PiloteInitialisationContexte)
            {
                InitialiserContexte();
                // The mandatory checkbox is editable exactly when the standard level is not. For
                // example, if DroitNiveauStandard is Editable, DroitCaseObligatoire becomes
                // Forbidden.
                DroitCaseObligatoire = DroitNiveauStandard == RightType.Update ? RightType.Hidden : RightType.Update;
                // Hiding values that a higher level makes mandatory is on by default unless the
                // standard level is the editable one, since the standard level has no level above
                // it to impose values.
                MasquerValeurObligatoire = !(_niveauModifiable == TypeNiveauPreference.Standard);
            }

            // Export is always turned off here, after any context initialisation. A subclass that
            // wants it must set it again later.
            VisibiliteExporterPreference = RightType.Hidden;
        }


        #region méthodes de chargement
        /// <summary>
        /// Initialise le contexte.
        /// </summary>
        ///
        /// <spec type="processing" issue="85230">
        /// <process> 
        /// 1) le contexte est chargé depuis la couche de service.
        /// 2) les droits et le niveau de préference modifiable sont définis par rapport au contexte rechargé.
        /// </process> 
        /// <output>
        /// 1) le contexte est rechargé.
        /// 2) les droits et le niveau de préference modifiable sont définis par rapport au contexte rechargé.
        /// </output>
        /// </spec>
        public virtual void InitialiserContexte()
        {
            // If the context cannot be loaded, the module goes into a critical state and _contexte
            // keeps its previous value, which may be null. The right calculations below read
            // _contexte, so they run only on success.
            BusinessResult<ContextePreference> result = DataProvider.ObtenirContexte(EntreeComptaUIContext.DefaultContext.DossierId);
            if (CheckBusinessResult(result))
            {
                _contexte = result.Value;
                // The three rights must be set before DefinirNiveauModifiable, which reads them in
                // priority order.
                DroitNiveauEsclave = this.ObtenirDroitNiveau(TypeNiveauPreference.Esclave);
                DroitNiveauMaitre = this.ObtenirDroitNiveau(TypeNiveauPreference.Maitre);
                DroitNiveauStandard = this.ObtenirDroitNiveau(TypeNiveauPreference.Standard);

                // définition du niveau modifiable.
                this.DefinirNiveauModifiable();
            }
            else
            {
                IsCriticalState = true;
            }
        }

        /// <summary>
        /// Définie le niveau de droit modifiable.
        /// </summary>
        protected void DefinirNiveauModifiable()
        {
            if (DroitNiveauEsclave == RightType.Update)
            {
                _niveauModifiable = TypeNiveauPreference.Esclave;
            }
            else if (DroitNiveauMaitre == RightType.Update)
            {
                _niveauModifiable = TypeNiveauPreference.Maitre;
            }
            else
            {
                _niveauModifiable = TypeNiveauPreference.Standard;
            }
        }
        #region PreferenceComptaView
        private void PreferenceComptaViewInstanceInitialized(object sender, EntityInstancePropertyInitializedEventArgs<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            e.EntityView.LibelleVisuel = e.EntityView.Libelle;

            RightType accessibiliteCourante;
            // A read-only preference is shown as Readable at the editable level. The computed
            // right is still worked out separately, so the VO columns below keep the real
            // parent-driven right.
            if (e.EntityView.EstEnLectureSeule)
            {
                accessibiliteCourante = RightType.ReadOnly;
            }
            else
            {
                accessibiliteCourante = this.ObtenirAccessibilite(e.EntityView);
            }

            var accessibiliteCouranteEtalon = accessibiliteCourante;

            if (e.EntityView.EstEnLectureSeule)
            {
                accessibiliteCouranteEtalon = this.ObtenirAccessibilite(e.EntityView);
            }

            switch (_niveauModifiable)
            {
                case TypeNiveauPreference.Esclave:
                    e.EntityView.Accessibilite = accessibiliteCourante;
                    e.EntityView.AccessibiliteMaitre = RightType.ReadOnly;
                    e.EntityView.AccessibiliteMaitreVO = RightType.ReadOnly;
                    e.EntityView.AccessibiliteStandard = RightType.Hidden;
                    e.EntityView.AccessibiliteStandardVO = RightType.Hidden;
                    break;
                case TypeNiveauPreference.Maitre:
                    e.EntityView.Accessibilite = RightType.Hidden;
                    e.EntityView.AccessibiliteMaitre = accessibiliteCourante;
                    e.EntityView.AccessibiliteMaitreVO = accessibiliteCouranteEtalon;
                    e.EntityView.AccessibiliteStandard = RightType.ReadOnly;
                    e.EntityView.AccessibiliteStandardVO = RightType.ReadOnly;
                    break;
                case TypeNiveauPreference.Standard:
                    e.EntityView.Accessibilite = RightType.Hidden;
                    e.EntityView.AccessibiliteMaitre = RightType.Hidden;
                    e.EntityView.AccessibiliteMaitreVO = RightType.Hidden;
                    e.EntityView.AccessibiliteStandard = accessibiliteCourante;
                    e.EntityView.AccessibiliteStandardVO = accessibiliteCouranteEtalon;
                    break;
            }

            // méthode permettant de surcharger l'accessibilité de certaines préférences.
            this.SurchargerAccessibilite(e.EntityView, accessibiliteCourante);
        }


        /// <summary>
        /// Obtient le droit d'accessibilité d'une préférence.
        /// </summary>
        /// <param name="preference">la préférence.</param>
        /// <returns>le droit d'accessibilité de la préférence.</returns>
        private RightType ObtenirAccessibilite(PreferenceComptaView<TPreferenceEnum> preference)
        {
            RightType accessibiliteDeBase = RightType.Update;

            if (preference.EstValeurNiveauSupObligatoire(_niveauModifiable))
            {
                accessibiliteDeBase = RightType.Hidden;
            }
            else if (!GuidHelper.IsNullOrEmpty(preference.PreferenceParente))
            {
                // The parent is searched in CurrentItems. A parent not present there throws, so
                // parents must be loaded in the same list as their children.
                PreferenceComptaView<TPreferenceEnum> preferenceParente = CurrentItems.FirstOrDefault(pref => pref.Id.Equals(preference.PreferenceParente.Value));

                if (preferenceParente == null)
                {
                    throw new InvalidOperationException("Preference parente non trouvée");
                }
                else
                {
                    // A child in the same section as its parent is indented with three spaces and
                    // a dash, giving "   - Libelle".
                    if (GuidHelper.IsEqual(preferenceParente.IdRubrique, preference.IdRubrique) && preference.MontrerLienDeParente())
                    {
                        preference.LibelleVisuel = string.Format(CultureInfo.InvariantCulture, "{0}{1} {2}", Espace, Tiret, preference.Libelle);
                    }

                    IPreferenceComptaValeurView valeurPreferenceParente;
                    switch (_niveauModifiable)
                    {
                        case TypeNiveauPreference.Esclave:
                            valeurPreferenceParente = preferenceParente.ValeurEsclave;
                            break;
                        case TypeNiveauPreference.Maitre:
                            valeurPreferenceParente = preferenceParente.ValeurMaitre;
                            break;
                        case TypeNiveauPreference.Standard:
                            valeurPreferenceParente = preferenceParente.ValeurStandard;
                            break;
                        default:
                            throw new InvalidOperationException("PreferenceModuleBase.PreferenceComptaViewInstanceInitialized : TypeNiveau non géré");
                    }

                    // The parent's value at the editable level decides the child's accessibility.
                    // Reading another level's value would tie the child to a value the user cannot
                    // change here.
                    accessibiliteDeBase = DetermineAccessibilitePreference(preference.ConfigAccessibilite.Entity, valeurPreferenceParente.Valeur);
                }
            }
            return accessibiliteDeBase;
        }

        /// <summary>
        /// Détermine l'accessibilité de la préférence en fonction de la configuration d'accessibilité et de la valeur parente.
        /// </summary>
        /// <param name="configAccessibilite">la configuration d'accessibilité. Paramètrée dans le <see cref="PreferenceAttribute"/></param>
        /// <param name="valeurParente">la valeur parente</param>
        /// <returns>l'accessibilité.</returns>
        protected static RightType DetermineAccessibilitePreference(PreferenceConfigAccessibilite configAccessibilite, object valeurParente)
        {
            if (configAccessibilite.ValeurActivation != null || configAccessibilite.EstValeurActivationNullValide)
            {
                if (configAccessibilite.ValeurActivation != null)
                {
                    // Equals is called on the configured value, not on the parent value, so a null
                    // parent value gives false here instead of throwing.
                    return (configAccessibilite.ValeurActivation.Equals(valeurParente)) ? RightType.Update : RightType.ReadOnly;
                }
                else
                {
                    // This branch runs only when ValeurActivation is null, so it compares null
                    // with the parent value by reference: Editable only when the parent value is
                    // null.
                    return configAccessibilite.ValeurActivation == valeurParente ? RightType.Update : RightType.ReadOnly;
                }

            }
            else if (configAccessibilite.ValeurDesactivation != null || configAccessibilite.EstValeurDesactivationNullValide)
            {
                if (configAccessibilite.ValeurDesactivation != null)
                {
                    return (configAccessibilite.ValeurDesactivation.Equals(valeurParente)) ? RightType.ReadOnly : RightType.Update;
                }
                else
                {
                    // ValeurDesactivation is null here, so the child becomes Readable only when
                    // the parent value is also null.
                    return configAccessibilite.ValeurDesactivation == valeurParente ? RightType.ReadOnly : RightType.Update;
                }
            }
            else
            {
                // Without an activation or deactivation setting, the parent value has no effect
                // and the child stays editable.
                return RightType.Update;
            }
        }

        /// <summary>
        /// défini les droits d'accessibilités des préférences enfants à la préférence passée en paramètre.
        /// </summary>
        /// <param name="niveauPreference">le niveau de préférence</param>
        /// <param name="valeurParente">la valeur de la préférence parente</param>
        /// <param name="preferenceComptaView">la préférence parente</param>
        private void DefinirDroitPreferencesEnfant(TypeNiveauPreference niveauPreference, object valeurParente, PreferenceComptaView<TPreferenceEnum> preferenceComptaView)
        {
            foreach (PreferenceComptaView<TPreferenceEnum> preference in this.CurrentItems)
            {
                // Children whose value is made mandatory by a higher level are skipped, so they
                // keep the Forbidden state set during initialisation.
                if (preference != preferenceComptaView
                    && !preference.EstValeurNiveauSupObligatoire(_niveauModifiable)
                    && !GuidHelper.IsNullOrEmpty(preference.PreferenceParente))
                {
                    if (preference.PreferenceParente.Value.Equals(preferenceComptaView.Id))
                    {
                        RightType accessibiliteCourante = DetermineAccessibilitePreference(preference.ConfigAccessibilite.Entity, valeurParente);

                        switch (niveauPreference)
                        {
                            case TypeNiveauPreference.Esclave:
                                // A read-only child stays Readable, but the VO columns still
                                // receive the parent-driven right.
                                preference.Accessibilite = preference.EstEnLectureSeule ? RightType.ReadOnly : accessibiliteCourante;
                                break;
                            case TypeNiveauPreference.Maitre:
                                preference.AccessibiliteMaitre = preference.EstEnLectureSeule ? RightType.ReadOnly : accessibiliteCourante;
                                preference.AccessibiliteMaitreVO = accessibiliteCourante;
                                break;
                            case TypeNiveauPreference.Standard:
                                preference.AccessibiliteStandard = preference.EstEnLectureSeule ? RightType.ReadOnly : accessibiliteCourante;
                                preference.AccessibiliteStandardVO = accessibiliteCourante;
                                break;
                        }

                        IPreferenceComptaValeurView preferenceComptaValeurView;
                        switch (niveauPreference)
                        {
                            case TypeNiveauPreference.Esclave:
                                preferenceComptaValeurView = preference.ValeurEsclave;
                                break;
                            case TypeNiveauPreference.Maitre:
                                preferenceComptaValeurView = preference.ValeurMaitre;
                                break;
                            case TypeNiveauPreference.Standard:
                                preferenceComptaValeurView = preference.ValeurStandard;
                                break;
                            default:
                                throw new InvalidOperationException("PreferenceModuleBase.DefinirDroitPreferencesEnfant : TypeNiveau non géré");
                        }

                        // When the parent makes the child inactive and a default value for the
                        // inactive state is configured, that default overwrites the child's value
                        // at the changed level.
                        if (accessibiliteCourante == RightType.ReadOnly && preference.ConfigAccessibilite.ValeurParDefautSiNonActif != null)
                        {
                            // BeginEdit comes before the assignment so that the forced value
                            // counts as an edit and is saved with the other changes.
                            preferenceComptaValeurView.BeginEdit();
                            preferenceComptaValeurView.Valeur = preference.ConfigAccessibilite.ValeurParDefautSiNonActif;
                        }
                        else
                        {
                            // A noter !
                            // si la valeur du dictionnaire est null et que cela veut dire qu'on veut écrasé la valeur, on n'écrase pas !
                            // Si jamais besoin => voir avec les attributs pour voir comment faire spécifier un écrasement de la valeur à null
                            object valeurImposee;
                            // An imposed value is looked up by the parent value. A null parent
                            // value never matches, and a dictionary entry with a null value cannot
                            // be told apart from a missing one, as the note above says.
                            if (preference.ConfigAccessibilite.ValeursImposees != null && preference.ConfigAccessibilite.ValeursImposees.HasElement() && valeurParente != null && preference.ConfigAccessibilite.ValeursImposees.TryGetValue(valeurParente, out valeurImposee))
                            {
                                preferenceComptaValeurView.BeginEdit();
                                preferenceComptaValeurView.Valeur = valeurImposee;
                            }
                        }
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// Obtient le droit du niveau.
        /// </summary>
        /// <param name="typeNiveauPreference">le type de niveau sur lequel le droit va être obtenu.</param>
        /// <returns>la valeur du droit.</returns>
        protected RightType ObtenirDroitNiveau(TypeNiveauPreference typeNiveauPreference)
        {
            RightType valeurDroit = RightType.Hidden;

            switch (typeNiveauPreference)
            {
                case TypeNiveauPreference.Esclave:
                    valeurDroit = this.DetermineRightTypeNiveauEsclave();
                    break;
                case TypeNiveauPreference.Maitre:
                    valeurDroit = this.DetermineRightTypeNiveauMaitre();
                    break;
                case TypeNiveauPreference.Standard:
                    valeurDroit = this.DetermineRightTypeNiveauStandard();
                    break;
            }

            return valeurDroit;
        }

        /// <summary>
        /// Détermine le plus haut droit du niveau esclave 
        /// </summary>
        /// <returns>Retourne le plus haut droit du niveau esclave </returns>
        protected virtual RightType DetermineRightTypeNiveauEsclave()
        {
            if (_contexte.EstDossierCourantEtalon)
            {
                return RightType.Hidden;
            }
            return RightType.Update;
        }

        /// <summary>
        /// Détermine le plus haut droit du niveau maitre 
        /// </summary>
        /// <returns>Retourne le plus haut droit du niveau maitre</returns> 
        protected virtual RightType DetermineRightTypeNiveauMaitre()
        {
            RightType valeurDroit = RightType.Hidden;

            if (!_contexte.EstDossierCourantEtalon)
            {
                valeurDroit = RightType.ReadOnly;
            }
            else if (_contexte.EstDossierCourantEtalon
                     && !_contexte.EstDossierCourantEtalonStandard)
            {
                valeurDroit = RightType.Update;
            }
            return valeurDroit;
        }

        /// <summary>
        /// Détermine le plus haut droit du niveau standard 
        /// </summary>
        /// <returns>Retourne le plus haut droit du niveau standard</returns>
        protected virtual RightType DetermineRightTypeNiveauStandard()
        {
            RightType valeurDroit = RightType.Hidden;

            if (_contexte.EstDossierCourantEtalon)
            {
                valeurDroit = _contexte.EstDossierCourantEtalonStandard ? RightType.Update : RightType.ReadOnly;
            }

            return valeurDroit;
        }

        /// <summary>
        /// Définit les accessibilites pour une preference selon le niveau modifiable
        /// </summary>
        /// <param name="preference">La preference</param>
        /// <param name="accessibilite">Le droit d'accessibilité</param>
        protected void AffecterAccessibilite(PreferenceComptaView<TPreferenceEnum> preference, RightType accessibilite)
        {
            switch (_niveauModifiable)
            {
                case TypeNiveauPreference.Esclave:
                    preference.Accessibilite = accessibilite;
                    break;
                case TypeNiveauPreference.Maitre:
                    preference.AccessibiliteMaitre = accessibilite;
                    break;
                case TypeNiveauPreference.Standard:
                    preference.AccessibiliteStandard = accessibilite;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// PreferenceModuleBase
        /// </summary>
        protected PreferenceModuleBase()
        {
            #region Management
            // TPreferenceEnum is constrained only to struct, so a check for a real enum is made at
            // run time. RecupererDictionnaireValeursPreference relies on Enum.GetValues for it.
            Type enumType = typeof(TPreferenceEnum);
            if (!enumType.IsEnum)
            {
                throw new TypeInitializationException(enumType.FullName, null);
            }
            #endregion

            #region BindableItems
            CurrentItemsProperty.PreviewFilter += CurrentItemsPropertyPreviewFilter;
            #endregion

            #region ValeurEsclavePropertyParentChanged
            // These handlers are added to static property events and never removed in the code
            // shown. They fire for changes raised through these shared properties, and each one
            // casts ParentView to this module's view type.
            PreferenceComptaValeurView.ValeurProperty.Changed += ValeurEsclavePropertyChanged;
            #endregion

            #region ValeurMaitrePropertyParentChanged
            PreferenceComptaValeurObligatoireView.ValeurProperty.Changed += ValeurMaitrePropertyChanged;
            #endregion


            PreferenceComptaView<TPreferenceEnum>.PreferenceComptaViewInstance.Initialized += PreferenceComptaViewInstanceInitialized;

            PreferenceModuleBaseInstance.Initialized += PreferenceModuleBaseInstanceInitialized;
            MasquerValeurObligatoireProperty.Changing += MasquerValeurObligatoireProperty_Changing;
            MasquerValeurObligatoireProperty.Changed += MasquerValeurObligatoireProperty_Changed;


            Manager.LoadExecuted += ManagerLoadExecuted;
            Manager.SaveExecuted += ManagerSaveExecuted;
        }
        private void MasquerValeurObligatoireProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ListOfEntities<PreferenceCompta<TPreferenceEnum>>, PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>, bool> e)
        {
            // Turning the hide filter on or off first saves pending edits. If the save fails, the
            // change of value is cancelled.
            e.CancelValue = !Manager.SaveExecutedDefault(this);
        }

        private void MasquerValeurObligatoireProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<PreferenceCompta<TPreferenceEnum>>, PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>, bool> e)
        {
            // While a section change is in progress, the refresh is left to RubriqueChanged, which
            // either reloads or refreshes once.
            if (!_isInRubriqueChanged)
            {
                CurrentItems.Refresh();
            }
        }

        /// <summary>
        /// l'evenement permettant de filtrer les rubriques
        /// </summary>
        /// <param name="sender">Le sender.</param>
        /// <param name="e">la variable contenant les données de l'evenement</param>
        protected virtual void CurrentItemsPropertyPreviewFilter(object sender, PreviewFilterEventArgs<PreferenceComptaView<TPreferenceEnum>> e)
        {
            // Only preferences of the current section are shown. An empty current section matches
            // only preferences whose section is also empty, as GuidHelper.IsEqual decides.
            e.Accept = GuidHelper.IsEqual(e.EntityView.IdRubrique, RubriqueCourante);
            if (e.Accept)
            {
                e.Accept = !DoitEtreMasquee(e.EntityView);
            }
        }

        /// <summary>
        /// Indique si une préférence doit être masquée.
        /// </summary>
        /// <param name="entityView">le view entity de la préférence</param>
        /// <returns>true si la préférence doit être masquée, false sinon</returns>
        private bool DoitEtreMasquee(PreferenceComptaView<TPreferenceEnum> entityView)
        {
            // si le filtre masqueValeurObligatoire est activé;
            bool masque = MasquerValeurObligatoire;
            if (masque)
            {
                // si le filtre est activé on filtre les valeurs où : le niveau esclave est modifiable et la valeur maitre est obligatoire.
                masque = this._niveauModifiable == TypeNiveauPreference.Esclave && entityView.ValeurMaitre != null && entityView.ValeurMaitre.ValeurObligatoire;
                // ou si le filtre est activé on filtre les valeurs où : le niveau maitre est modifiable (esclave valeur null) et la valeur standard est obligatoire.
                if (!masque)
                {
                    masque = this._niveauModifiable == TypeNiveauPreference.Maitre && entityView.ValeurStandard != null && entityView.ValeurStandard.ValeurObligatoire;
                }
            }
            return masque;
        }

        /// <summary>
        /// Prépare le changement de rubrique.
        /// </summary>
        /// <param name="sender">L'agent de changement.</param>
        /// <param name="e">Les données de l'événement.</param>
        public virtual void PrepareRubriqueChanged(object sender, ParamChangeEventArgs e)
        {
            _isInRubriqueChanged = true;
            var param = e.Param as PreferenceParametreBase;
            if (param != null)
            {
                // If the parameter is not a PreferenceParametreBase, _hasRubriqueChanged keeps the
                // value from the previous section change.
                _hasRubriqueChanged = this.ChangementDeRubrique(param);
            }
        }

        /// <summary>
        /// Effectue le changement de rubrique.
        /// </summary>
        /// <param name="sender">L'agent de changement.</param>
        /// <param name="e">Les données de l'événement.</param>
        public virtual void RubriqueChanged(object sender, ParamChangeEventArgs e)
        {
            if (e.Param is PreferenceParametreBase)
            {
                // A full reload is needed only when the category or mask changed, because the data
                // is loaded by category. A section change within the same category only refilters
                // the list.
                if (_hasRubriqueChanged)
                {
                    this.Manager.LoadExecutedDefault(this);
                }
                else
                {
                    CurrentItems.Refresh();
                }
            }

            _isInRubriqueChanged = false;
        }

        /// <summary>
        /// effectue le changement de rubrique
        /// </summary>
        /// <param name="parametre">le parametre</param>
        /// <returns>true si la rubrique a changé, false dans le cas contraire ou s'il y a un probleme de sauvegarde </returns>
        protected virtual bool ChangementDeRubrique(PreferenceParametreBase parametre)
        {
            // If the save is refused or fails, the current category and section stay unchanged and
            // false is returned, so the list is not reloaded.
            bool changement = SauvegardeAvantChangementRubrique();

            if (changement)
            {
                // The comparison uses the old category before it is replaced on the next line.
                // Swapping the two lines would always compare equal.
                changement = ChangementMasque(parametre) || !GuidHelper.IsEqual(CategorieCourante, parametre.IdCategorie);
                CategorieCourante = parametre.IdCategorie;
                RubriqueCourante = parametre.IdRubrique;
                RubriqueParenteCourante = parametre.IdRubriqueParente;
            }

            return changement;
        }

        /// <summary>
        /// indique si le masque a changé
        /// </summary>
        /// <param name="parametre">le parametre</param>
        /// <returns>true si le masque à changé, false dans le cas contraire</returns>
        protected virtual bool ChangementMasque(PreferenceParametreBase parametre)
        {
            return false;
        }

        /// <summary>
        /// Effectue la sauvegabre avant de changer la rubrique. La méthode n'a le droit que d'annuler les modifications, certainement pas de récupèrer une nouvelle version des paramètres.
        /// Il s'agit pas trop du module courant, mais du range pref dans son ensemble.
        /// </summary>
        /// <returns>true si l'enregistrement s'est bien passé, false dans le cas contraire</returns>
        protected bool SauvegardeAvantChangementRubrique()
        {
            bool resultat = true;
            // UpdateSourceFromFocusedElement pushes a value still being typed into its source
            // before IsModifying is checked, so an unfinished entry is not lost.
            if (BindingHelper.UpdateSourceFromFocusedElement() && IsRecordable)
            {
                if (this.IsModifying)
                {
                    // Yes saves, No discards the edits, and any other answer, such as Cancel,
                    // blocks the section change.
                    switch (DialogBox.ShowApplyUpdates())
                    {
                        case System.Windows.MessageBoxResult.Yes:
                            resultat = Manager.SaveExecutedDefault(this);
                            break;
                        case System.Windows.MessageBoxResult.No:
                            CancelEdit();
                            break;
                        default:
                            resultat = false;
                            break;
                    }
                }
                else
                {
                    // A module with no edits is still reset with CancelEdit, leaving it clean
                    // before the section changes.
                    CancelEdit();
                }
            }

            return resultat;
        }

        /// <summary>
        /// Obtient le bon type de lookupkind pour la valeur de préférence concernée
        /// </summary>
        /// <param name="typeDonnee">Le type de donnée, boolean, integer...</param>
        /// <param name="preferenceEnum">L'enum défini dans le domaine ex : PrefGeneraleAcces</param>
        /// <param name="cellule">La cellule pour la préférence concernée</param>
        /// <returns>Le lookupKindBase</returns>
        public virtual Lanlavik.Windows.Lookups.LookupKindBase ObtenirLookupKindDepuisTypeDonnee(TypeDonneePreference typeDonnee, TPreferenceEnum preferenceEnum, DynamicCell cellule)
        {
            switch (typeDonnee)
            {
                case TypeDonneePreference.Binaire:
                    return LookupKindsManager.GetKind("EnumBooleenLookupCombo");
                case TypeDonneePreference.DelaisPurgeRapportTraitement:
                    return LookupKindsManager.GetKind("CO.PreferenceGenerales.EnumDelaisPurgeRapportTraitement");
                default:
                    return null;
            }
        }

        /// <summary>
        /// Obtient le DynamicDataType depuis le type de donnée
        /// </summary>
        /// <param name="typeDonnee">Le type de donnée</param>
        /// <returns>L'élément DynamicDataType associé au type de donnée</returns>
        public virtual DynamicDataType ObtenirDataTypeDepuisTypeDonnee(TypeDonneePreference typeDonnee)
        {
            switch (typeDonnee)
            {
                case TypeDonneePreference.Binaire:
                    return DynamicDataType.Boolean;
                case TypeDonneePreference.Montant:
                    return DynamicDataType.Decimal;
                case TypeDonneePreference.Entier:
                    return DynamicDataType.Integer;
                case TypeDonneePreference.IntervalleCompte:
                    return DynamicDataType.String;
                case TypeDonneePreference.DelaisPurgeRapportTraitement:
                    return DynamicDataType.Boolean;
                default:
                    return DynamicDataType.Undefined;
            }
        }

        /// <summary>
        /// Obtient le format de texte depuis le type de préférence
        /// </summary>
        /// <param name="enumIdentifiant">L'enum de préférence qui permet d'identifier la préférence par son nom</param>
        /// <returns>Le format de texte associé à la préférence si trouvé, null sinon</returns>
        public virtual string ObtenirFormatTextDepuisTypePreference(TPreferenceEnum enumIdentifiant)
        {
            return null;
        }

        /// <summary>
        /// Donne la valeur de la préférence depuis la valeur affichée en fonction de son type
        /// </summary>
        /// <param name="valeurAffichee">La valeur qui est actuellement affichée en cellule</param>
        /// <param name="typeDonnee">Le type de donnée</param>
        /// <returns>La valeur depuis la valeur affichée</returns>
        public virtual object ObtenirValeurDepuisValeurAffichee(object valeurAffichee, TypeDonneePreference typeDonnee)
        {
            object retour = null;
            // A null value or an empty string becomes null for every data type. Int and Decimal
            // are parsed with the current culture and throw if the text does not parse.
            if (valeurAffichee != null && (!(valeurAffichee is string) || !string.IsNullOrEmpty((string)valeurAffichee)))
            {
                switch (typeDonnee)
                {
                    case TypeDonneePreference.Binaire:
                        // The displayed value is expected to be an EnumBooleen. Anything else
                        // passes null to the converter.
                        retour = EnumBooleenHelper.EnumBooleenVersBool(valeurAffichee as EnumBooleen?);
                        break;
                    case TypeDonneePreference.Entier:
                        retour = Int32.Parse(valeurAffichee.ToString(), CultureInfo.CurrentCulture);
                        break;
                    case TypeDonneePreference.Montant:
                        retour = Decimal.Parse(valeurAffichee.ToString(), CultureInfo.CurrentCulture);
                        break;
                    default:
                        retour = valeurAffichee;
                        break;
                }
            }
            return retour;
        }

        /// <summary>
        /// Donne la valeur à afficher depuis la valeur de la préférence
        /// </summary>
        /// <param name="valeur">La valeur de la préférence</param>
        /// <param name="typeDonnee">Le type de donnée</param>
        /// <returns>La valeur à afficher en cellule pour la préférence</returns>
        public virtual object ObtenirValeurAfficheeDepuisValeur(object valeur, TypeDonneePreference typeDonnee)
        {
            object retour = null;
            if (valeur != null)
            {
                if (typeDonnee == TypeDonneePreference.Binaire)
                {
                    retour = EnumBooleenHelper.BoolVersEnumBooleen(valeur as bool?);
                }
                else
                {
                    retour = valeur;
                }
            }
            return retour;
        }

        /// <summary>
        /// Obtient le canExecute sur la commande poussé par le bouton associé à la préférence
        /// </summary>
        /// <param name="preferenceComptaView">La preférence dont on veut obtenir le canExecute </param>
        /// <returns>a boolean</returns>
        public virtual bool ObtenirCanExecuteCommandeDePreference(PreferenceComptaView<TPreferenceEnum> preferenceComptaView)
        {
            switch (preferenceComptaView.TypeDonnee)
            {
                case TypeDonneePreference.IntervalleCompte:
                case TypeDonneePreference.ImageURL:
                case TypeDonneePreference.ImageFichier:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Execute une action correspondant à la commande poussée par le bouton associé à la preférence
        /// </summary>
        /// <param name="preferenceComptaView">La préférence dont on veut l'action à exécuter</param>
        public void ExecuteCommandeDePreference(PreferenceComptaView<TPreferenceEnum> preferenceComptaView)
        {
            Action<PreferenceComptaView<TPreferenceEnum>> actionExecut = this.ObtenirExecutedCommandeDePreference(preferenceComptaView);
            if (actionExecut != null)
            {
                actionExecut(preferenceComptaView);
            }
        }

        /// <summary>
        /// Obtient l'action sur l'exécution de la commande poussée par le bouton associé à la préférence
        /// </summary>
        /// <param name="preferenceComptaView">La préférence dont on veut l'action à exécuter</param>
        /// <returns>L'action <code>T</code> sur l'exécution de la commande poussée par le bouton associé à la préférence</returns>
        protected virtual Action<PreferenceComptaView<TPreferenceEnum>> ObtenirExecutedCommandeDePreference(PreferenceComptaView<TPreferenceEnum> preferenceComptaView)
        {
            if (preferenceComptaView.TypeDonnee == TypeDonneePreference.IntervalleCompte)
            {
                return ObtenirExecutedCommandePourIntervalleCompte;
            }
            return null;
        }

        /// <summary>
        /// Obtient l'action de la commande sur l'exécution de la commande poussée par le bouton associé à la préférence pour les intervalles de comptes
        /// </summary>
        /// <param name="preferenceComptaView">La préférence dont on veut l'action à exécuter</param>
        private void ObtenirExecutedCommandePourIntervalleCompte(PreferenceComptaView<TPreferenceEnum> preferenceComptaView)
        {
            // The value edited is the one at the editable level. The dialog is opened locked when
            // the parent makes this preference inactive.
            var preferenceView = ObtenirPreferenceComptaValeurViewPourNiveauModifiable(preferenceComptaView);
            string valeurCourante = preferenceView.Valeur as string;
            bool verrouille = false;
            if (!preferenceComptaView.EstValeurNiveauSupObligatoire(_niveauModifiable) && preferenceComptaView.PreferenceParente.HasValue)
            {
                PreferenceComptaView<TPreferenceEnum> preferenceParente = CurrentItems.FirstOrDefault(preference => preference.Id.Equals(preferenceComptaView.PreferenceParente.Value));
                if (preferenceParente != null)
                {
                    var valeurPreferenceParente = ObtenirPreferenceComptaValeurViewPourNiveauModifiable(preferenceParente);
                    verrouille = (DetermineAccessibilitePreference(preferenceComptaView.ConfigAccessibilite.Entity, valeurPreferenceParente.Valeur) == RightType.ReadOnly);
                }
            }
            string valeurEtendue = SaisieIntervallesComptesFormProxy.Instance.ShowModal(valeurCourante, verrouille);
            // In locked mode the dialog result is ignored. Otherwise the value is written only
            // when it differs ignoring case, so "a" and "A" count as no change.
            if (!verrouille && !string.Equals(valeurCourante, valeurEtendue, StringComparison.OrdinalIgnoreCase))
            {
                preferenceView.BeginEdit();
                preferenceView.Valeur = valeurEtendue;
            }
        }

        /// <summary>
        /// Commande permettant de montrer l'aide pour la planification des tâches.
        /// </summary>
        public ViewCommand AidePlanificationCommand { get { return GetValue(AidePlanificationCommandProperty); } }

        /// <summary>
        /// Action à executer lorsqu'on a invoqué la commande permettant de montrer l'aide pour la planification des tâches.
        /// </summary>
        /// <param name="sender">le sender</param>
        /// <param name="e">Les arguments de l'evenement.</param>
        private static void AidePlanificationCommandProperty_Execute(
            object sender,
            ViewCommandExecutedEventArgs<PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>> e)
        {
            AidePlanificationTachesFormProxy.Instance.ShowDialog(DialogHostButton.Cancel);
        }

        /// <summary>
        /// Commande permettant de tester la connexion aux services
        /// </summary>
        public ViewCommand TesterConnexionCommand { get { return GetValue(TesterConnexionCommandProperty); } }

        /// <summary>
        /// Action à executer lorsqu'on a invoqué la commande permettant de tester la connexion aux services
        /// </summary>
        /// <param name="sender">le sender</param>
        /// <param name="e">Les arguments de l'evenement.</param>
        private static void TesterConnexionCommandProperty_Execute(
            object sender,
            ViewCommandExecutedEventArgs<PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>> e)
        {
            e.EntityView.TesterConnexion();
        }

        /// <summary>
        /// Implémentation spécifique du test de la connexion aux services
        /// </summary>
        protected virtual void TesterConnexion()
        {
        }

        /// <summary>
        /// Commande permettant de paramétrer le style d'impression des éditions
        /// </summary>
        public ViewCommand StyleImpressionCommand { get { return GetValue(StyleImpressionCommandProperty); } }

        /// <summary>
        /// Action à executer lorsqu'on a invoqué la commande permettant de paramétrer le style d'impression des éditions
        /// </summary>
        /// <param name="sender">le sender</param>
        /// <param name="e">Les arguments de l'evenement.</param>
        private static void StyleImpressionCommandProperty_Execute(
            object sender,
            ViewCommandExecutedEventArgs<PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, TIdentifiant>> e)
        {
            SaisieStyleImpressionFormProxy.Instance.ShowDialog(DialogHostButton.OK);
        }

        #endregion

        #region Méthodes privées


        /// <summary>
        /// Méthode permettant d'obtenir la variable de type <see cref="PreferenceComptaValeurView"/> en fonction du niveau modifiable.
        /// </summary>
        /// <param name="preference">la préférence</param>
        /// <returns>le <see cref="IPreferenceComptaValeurView"/> en fonction du niveau modifiable demandé.</returns>
        protected IPreferenceComptaValeurView ObtenirPreferenceComptaValeurViewPourNiveauModifiable(PreferenceComptaView<TPreferenceEnum> preference)
        {
            IPreferenceComptaValeurView retour;
            switch (_niveauModifiable)
            {
                case TypeNiveauPreference.Esclave:
                    retour = preference.ValeurEsclave;
                    break;
                case TypeNiveauPreference.Maitre:
                    retour = preference.ValeurMaitre;
                    break;
                case TypeNiveauPreference.Standard:
                    retour = preference.ValeurStandard;
                    break;
                default:
                    throw new InvalidOperationException("PreferenceModuleBase.PreferenceComptaViewInstanceInitialized : TypeNiveau non géré");
            }
            return retour;
        }

        /// <summary>
        /// Obtient la valeur pour le niveau modifiable pour le bon identifiant
        /// </summary>
        /// <param name="identifiantEnum">L'élément de l'enum attribut</param>
        /// <returns>La valeur pour le niveau modifiable ou null</returns>
        protected object ObtenirValeurPourNiveauModifiable(TPreferenceEnum identifiantEnum)
        {
            object retour = null;
            // Only visible items are searched, so the first preference with that identifier in the
            // current filtered list is used. A missing one gives null.
            PreferenceComptaView<TPreferenceEnum> preference = this.CurrentItems.Where(p => p.EnumIdentifiant.Equals(identifiantEnum)).FirstOrDefault();
            if (preference != null)
            {
                IPreferenceComptaValeurView valeurView = ObtenirPreferenceComptaValeurViewPourNiveauModifiable(preference);
                if (valeurView !=null)
                {
                    retour = valeurView.Valeur;
                }
            }
            return retour;
        }

        /// <summary>
        /// Récupère le dictionnaire contenant les valeurs de préférences pour le niveau modifiable (valeurs courantes)
        /// associées avec son element Enum correspondant
        /// </summary>
        /// <returns>Le dictionnaire des valeurs de préférences</returns>
        protected Dictionary<TPreferenceEnum, string> RecupererDictionnaireValeursPreference()
        {
            // Every member of the enum gets an entry: an empty string when there is no value, and
            // collection items joined with a trailing ";". For example, items 1 and 2 give "1;2;".
            Array valeursEnum = Enum.GetValues(typeof(TPreferenceEnum));
            // The capacity is one more than the number of enum members. Duplicate enum values
            // would make Add throw.
            Dictionary<TPreferenceEnum, string> dicoValeursPreferences = new Dictionary<TPreferenceEnum, string>(valeursEnum.Length + 1);
            string valeurTranscrite = null;
            string valeurTranscritePourMasque = null;
            object valeurObtenue = null;
            foreach (TPreferenceEnum valeurEnum in valeursEnum)
            {
                valeurObtenue = ObtenirValeurPourNiveauModifiable(valeurEnum);
                if (valeurObtenue == null)
                {
                    valeurTranscrite = string.Empty;
                }
                else if (valeurObtenue.GetType().GetInterfaces().Contains(typeof(ICollection)))
                {
                    var collection = (ICollection)valeurObtenue;
                    valeurTranscritePourMasque = string.Empty;
                    foreach (var item in collection)
                    {
                        valeurTranscritePourMasque = String.Format(CultureInfo.CurrentCulture, "{0}{1};", valeurTranscritePourMasque, item.ToString());
                    }
                    valeurTranscrite = valeurTranscritePourMasque;
                }
                else
                {
                    valeurTranscrite = valeurObtenue.ToString();
                }
                dicoValeursPreferences.Add(valeurEnum, valeurTranscrite);
            }
            return dicoValeursPreferences;
        }

        /// <summary>
        /// Méthode permettant de surcharger les accessibilités pour certains modules.
        /// </summary>
        /// <param name="preference">la préférence courante.</param>
        protected virtual void SurchargerAccessibilite(PreferenceComptaView<TPreferenceEnum> preference)
        {
        }

        /// <summary>
        /// Méthode permettant de surcharger les accessibilités pour certains modules.
        /// Ici pour gerer le niveau Readable en cas de modification de valeurs
        /// </summary>
        /// <param name="preference">la préférence courante.</param>
        /// <param name="accessibiliteCourante">le droit courant calculé avant l'appel à cette méthode</param>
        protected virtual void SurchargerAccessibilite(PreferenceComptaView<TPreferenceEnum> preference, RightType accessibiliteCourante)
        {
            // A preference that is Forbidden is never passed to the overridable hook, so
            // subclasses cannot make it visible there.
            if (accessibiliteCourante != RightType.Hidden)
            {
                this.SurchargerAccessibilite(preference);
            }
        }

        /// <summary>
        /// retourne si la préférence est en lecture seule.
        /// </summary>
        /// <param name="typeDonnee">le type de la donnée</param>
        /// <returns>vrai si la valeur est en lecture seule, faux sinon.</returns>
        public bool EstEnElectureSeuleDepuisTypeDonnee(TypeDonneePreference typeDonnee)
        {
            if (typeDonnee == TypeDonneePreference.IntervalleCompte)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Enum permettant de savoir si une préférence est en cellule Custom ou non, et si elle utilise ou non le lookupstore
        /// </summary>
        /// <param name="EnumIdentifiant">L'enum de la préférence</param>
        /// <returns>le type de cellule pour la préférence</returns>
        public virtual TypeCellulePref DonnerTypeCelluleCustom(TPreferenceEnum EnumIdentifiant)
        {
            return TypeCellulePref.Texte;
        }

        /// <summary>
        /// Retourne LA rubrique courante
        /// </summary>
        /// <returns>Identifiant de la rubrique</returns>
        public Guid RecupererRubriqueCourante()
        {
            return RubriqueCourante;
        }

        /// <summary>
        /// Traitement à faire après la sauvegarde
        /// </summary>
        /// <param name="listePreferenceCompta">la liste des préférences sauvegardées</param>
        protected virtual void TraitementAFaireApresSauvegarde(IEnumerable<PreferenceCompta<TPreferenceEnum>> listePreferenceCompta)
        {
            return;
        }

        #endregion
    }
}
