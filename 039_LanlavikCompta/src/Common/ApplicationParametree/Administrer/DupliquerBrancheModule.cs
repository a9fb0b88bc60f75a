using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Module associé à la fenêtre DupliquerBrancheForm.
    /// </summary>
    public class DupliquerBrancheModule : UICustomModule<ParamBranche>
    {
        #region Propriétés reflétées

        /// <summary>
        /// Description de la propriété 'AideDupliquerBrancheCommand'.
        /// </summary>
        public static readonly ViewBase<ParamBranche>.ViewCommandProperty<DupliquerBrancheModule> AideDupliquerBrancheCommandProperty =
            new ViewBase<ParamBranche>.ViewCommandProperty<DupliquerBrancheModule>("AideDupliquerBrancheCommand", AideDupliquerBrancheCommandProperty_Execute);

        /// <summary>
        /// Description de la propriété 'ValiderCommand'.
        /// </summary>
        public static readonly ViewBase<ParamBranche>.ViewCommandProperty<DupliquerBrancheModule> ValiderCommandProperty =
            new ViewBase<ParamBranche>.ViewCommandProperty<DupliquerBrancheModule>("ValiderCommand", ValiderCommandProperty_Execute, ValiderCommandProperty_CanExecute);

        /// <summary>
        /// Description de la propriété 'AnnulerCommand'.
        /// </summary>
        public static readonly ViewBase<ParamBranche>.ViewCommandProperty<DupliquerBrancheModule> AnnulerCommandProperty =
            new ViewBase<ParamBranche>.ViewCommandProperty<DupliquerBrancheModule>("AnnulerCommand", AnnulerCommandProperty_Execute);
        #endregion

        private System.Action _retourSurValidation;
        private Guid _menuIdCible;
        private bool _testUiFormProxy = false;

        #region Propriétés

        /// <summary>
        /// Commande associée à l'aide contextuelle.
        /// </summary>
        public ViewCommand AideDupliquerBrancheCommand
        {
            get
            {
                return (ViewCommand)GetValue(AideDupliquerBrancheCommandProperty);
            }
        }

        /// <summary>
        /// Commande associée à la validation.
        /// </summary>
        [DependOn("ArbreIdCible")]
        [DependOn("BrancheIdCible")]
        [DependOn("EstActifBrancheIdCible")]
        [DependOn("VersionIdSource")]
        [DependOn("ArbreIdSource")]
        [DependOn("BrancheIdSource")]
        public ViewCommand ValiderCommand
        {
            get
            {
                return (ViewCommand)GetValue(ValiderCommandProperty);
            }
        }

        /// <summary>
        /// Commande associée à l'annulation.
        /// </summary>
        public ViewCommand AnnulerCommand
        {
            get
            {
                return (ViewCommand)GetValue(AnnulerCommandProperty);
            }
        }

        /// <summary>
        /// Description de la propriété 'VersionIdSource'.
        /// </summary>
        public static readonly ViewBase<ParamBranche>.ViewValueProperty<DupliquerBrancheModule, Guid?> VersionIdSourceProperty =
            new ViewBase<ParamBranche>.ViewValueProperty<DupliquerBrancheModule, Guid?>("VersionIdSource", ViewPropertyOptions.None);
        /// <summary>
        /// Id de la version contenant le paramBranche que l'utilisateur souhaite dupliquer.
        /// </summary>
        public Guid? VersionIdSource
        {
            get
            {
                return GetValue(VersionIdSourceProperty);
            }
            set
            {
                SetValue(VersionIdSourceProperty, value);
            }
        }

        /// <summary>
        /// Indique si le champ ArbreIdSource doit être actif.
        /// </summary>
        [DependOn("VersionIdSource")]
        public bool EstActifArbreIdSource
        {
            get
            {
                return VersionIdSource != null;
            }
        }

        /// <summary>
        /// Description de la propriété 'ArbreIdSource'.
        /// </summary>
        public static readonly ViewBase<ParamBranche>.ViewValueProperty<DupliquerBrancheModule, Guid?> ArbreIdSourceProperty =
            new ViewBase<ParamBranche>.ViewValueProperty<DupliquerBrancheModule, Guid?>("ArbreIdSource", ViewPropertyOptions.None);
        /// <summary>
        /// Id de l'arbre contenant le paramBranche que l'utilisateur souhaite dupliquer.
        /// </summary>
        public Guid? ArbreIdSource
        {
            get
            {
                return GetValue(ArbreIdSourceProperty);
            }
            set
            {
                SetValue(ArbreIdSourceProperty, value);
            }
        }

        /// <summary>
        /// Indique si le champ BrancheIdSource doit être actif.
        /// </summary>
        [DependOn("ArbreIdSource")]
        public bool EstActifBrancheIdSource
        {
            get
            {
                return ArbreIdSource != null;
            }
        }

        /// <summary>
        /// Description de la propriété 'BrancheIdSource'.
        /// </summary>
        public static readonly ViewBase<ParamBranche>.ViewValueProperty<DupliquerBrancheModule, Guid?> BrancheIdSourceProperty =
            new ViewBase<ParamBranche>.ViewValueProperty<DupliquerBrancheModule, Guid?>("BrancheIdSource", ViewPropertyOptions.None);
        /// <summary>
        /// Id du paramBranche que l'utilisateur souhaite dupliquer.
        /// </summary>
        public Guid? BrancheIdSource
        {
            get
            {
                return GetValue(BrancheIdSourceProperty);
            }
            set
            {
                SetValue(BrancheIdSourceProperty, value);
            }
        }

        /// <summary>
        /// Indique si le champ EstAvecSousBranche doit être actif.
        /// </summary>
        [DependOn("BrancheIdSource")]
        public bool EstActifEstAvecSousBranche
        {
            get
            {
                return BrancheIdSource != null;
            }
        }

        /// <summary>
        /// Description de la propriété 'EstAvecSousBranche'.
        /// </summary>
        public static readonly ViewBase<ParamBranche>.ViewValueProperty<DupliquerBrancheModule, bool> EstAvecSousBrancheProperty =
            new ViewBase<ParamBranche>.ViewValueProperty<DupliquerBrancheModule, bool>("EstAvecSousBranche", false, ViewPropertyOptions.None);
        /// <summary>
        /// Indique si l'utilisateur veut dupliquer la branche source et ses sous-branches.
        /// </summary>
        public bool EstAvecSousBranche
        {
            get
            {
                return GetValue(EstAvecSousBrancheProperty);
            }
            set
            {
                SetValue(EstAvecSousBrancheProperty, value);
            }
        }

        /// <summary>
        /// Description de la propriété 'BrancheSourceContientSousBranche'.
        /// </summary>
        public static readonly ViewBase<ParamBranche>.ViewValueProperty<DupliquerBrancheModule, bool> BrancheSourceContientSousBrancheProperty =
            new ViewBase<ParamBranche>.ViewValueProperty<DupliquerBrancheModule, bool>("BrancheSourceContientSousBranche", false);
        /// <summary>
        /// Indique si la branche source choisie par l'utilisateur possède des sous-branches.
        /// </summary>
        public bool BrancheSourceContientSousBranche
        {
            get
            {
                return GetValue(BrancheSourceContientSousBrancheProperty);
            }
            set
            {
                SetValue(BrancheSourceContientSousBrancheProperty, value);
            }
        }

        /// <summary>
        /// La version du contexte.
        /// </summary>
        public Guid VersionIdCible
        {
            get
            {
                return ApplicationParametreeUIContext.DefaultContext.VersionAdministrationId;
            }
        }

        /// <summary>
        /// Description de la propriété 'ArbreIdCible'.
        /// </summary>
        public static readonly ViewBase<ParamBranche>.ViewValueProperty<DupliquerBrancheModule, Guid?> ArbreIdCibleProperty =
            new ViewBase<ParamBranche>.ViewValueProperty<DupliquerBrancheModule, Guid?>("ArbreIdCible", ViewPropertyOptions.None);

        /// <summary>
        /// Arbre où l'utilisateur veut insérer la branche.
        /// </summary>
        public Guid? ArbreIdCible
        {
            get
            {
                return GetValue(ArbreIdCibleProperty);
            }
            set
            {
                SetValue(ArbreIdCibleProperty, value);
            }
        }

        /// <summary>
        /// Description de la propriété 'EstActifBrancheIdCible'.
        /// </summary>
        public static readonly ViewBase<ParamBranche>.ViewValueProperty<DupliquerBrancheModule, bool> EstActifBrancheIdCibleProperty =
            new ViewBase<ParamBranche>.ViewValueProperty<DupliquerBrancheModule, bool>("EstActifBrancheIdCible");

        /// <summary>
        /// Champ 'BrancheCible' actif.
        /// </summary>
        public bool EstActifBrancheIdCible
        {
            get
            {
                return GetValue(EstActifBrancheIdCibleProperty);
            }
            set
            {
                SetValue(EstActifBrancheIdCibleProperty, value);
            }
        }

        /// <summary>
        /// Description de la propriété 'BrancheIdCible'.
        /// </summary>
        public static readonly ViewBase<ParamBranche>.ViewValueProperty<DupliquerBrancheModule, Guid?> BrancheIdCibleProperty =
            new ViewBase<ParamBranche>.ViewValueProperty<DupliquerBrancheModule, Guid?>("BrancheIdCible", ViewPropertyOptions.None);
        /// <summary>
        /// Branche où l'utilisateur veut insérer la branche.
        /// </summary>
        public Guid? BrancheIdCible
        {
            get
            {
                return GetValue(BrancheIdCibleProperty);
            }
            set
            {
                SetValue(BrancheIdCibleProperty, value);
            }
        }

        /// <summary>
        /// Indique si le champ NiveauInsertionBranche doit être actif.
        /// </summary>
        [DependOn("BrancheIdCible")]
        public bool EstActifNiveauInsertionBranche
        {
            get
            {
                return BrancheIdCible != null;
            }
        }

        /// <summary>
        /// Description de la propriété 'NiveauInsertionBranche'.
        /// </summary>
        public static readonly ViewBase<ParamBranche>.ViewValueProperty<DupliquerBrancheModule, EnumNiveauInsertion> NiveauInsertionBrancheProperty =
            new ViewBase<ParamBranche>.ViewValueProperty<DupliquerBrancheModule, EnumNiveauInsertion>("NiveauInsertionBranche", EnumNiveauInsertion.AuMemeNiveau,
                ViewPropertyOptions.None);
        /// <summary>
        /// Niveau d'insertion de la branche (souvent niveau parent ou niveau sous branche).
        /// </summary>
        public EnumNiveauInsertion NiveauInsertionBranche
        {
            get
            {
                return GetValue(NiveauInsertionBrancheProperty);
            }
            set
            {
                SetValue(NiveauInsertionBrancheProperty, value);
            }
        }

        /// <summary>
        /// Description de la propriété 'InfoBulleLookupBrancheCibleInactif'.
        /// </summary>
        public static readonly ViewBase<ParamBranche>.ViewValueProperty<DupliquerBrancheModule, string> InfoBulleLookupBrancheCibleInactifProperty =
            new ViewBase<ParamBranche>.ViewValueProperty<DupliquerBrancheModule, string>("InfoBulleLookupBrancheCibleInactif");

        /// <summary>
        /// Tooltip du lookup branche cible inactif.
        /// </summary>
        public string InfoBulleLookupBrancheCibleInactif
        {
            get
            {
                return GetValue(InfoBulleLookupBrancheCibleInactifProperty);
            }
            set
            {
                SetValue(InfoBulleLookupBrancheCibleInactifProperty, value);
            }
        }

        /// <summary>
        /// Utilise un uiForm simulé pour les tests auto.
        /// </summary>
        public bool TestUiFormProxy
        {
            get
            {
                return _testUiFormProxy;
            }
            set
            {
                _testUiFormProxy = value;
            }
        }
        #endregion

        /// <summary>
        /// Constructeur.
        /// </summary>
        public DupliquerBrancheModule()
        {
            // These handlers form a cascade. Changing the version clears the tree, and clearing
            // the tree clears the branch, which recomputes the sub-branch state.
            VersionIdSourceProperty.Changed += VersionIdSourceProperty_Changed;
            ArbreIdSourceProperty.Changed += ArbreIdSourceProperty_Changed;
            BrancheIdSourceProperty.Changed += BrancheIdSourceProperty_Changed;
            ArbreIdCibleProperty.Changed += ArbreIdCibleProperty_Changed;

            // LookupEvents is keyed by property, so each lookup gets its own filter even though
            // the source and target share lookup modules.
            ParamArbreLookupModule.LookupEvents[ArbreIdSourceProperty].Initialize += ParamArbreSourceLookupModule_Initialize;
            ParamBrancheLookupModule.LookupEvents[BrancheIdSourceProperty].Initialize += ParamBrancheSourceLookupModule_Initialize;
            ParamArbreLookupModule.LookupEvents[ArbreIdCibleProperty].Initialize += ParamArbreCibleLookupModule_Initialize;
            ParamBrancheLookupModule.LookupEvents[BrancheIdCibleProperty].Initialize += ParamBrancheCibleLookupModule_Initialize;
        }

        #region Gestion des commandes

        /// <summary>
        /// Execution de la commande 'AideDupliquerBrancheCommand'
        /// </summary>
        private static void AideDupliquerBrancheCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DupliquerBrancheModule> e)
        {
            FenetreAideHelper.AfficherAide("//ApplicationParametree.Administrer.DupliquerBrancheForm.AideContextuelle");
        }

        /// <summary>
        /// Execution de la commande 'ValiderCommand'
        /// </summary>
        private static void ValiderCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<DupliquerBrancheModule> e)
        {
            // The target branch is only required while its lookup is active. When the target tree
            // has no branch, EstActifBrancheIdCible is false and a null BrancheIdCible is
            // accepted, which means root insertion. The DependOn attributes on ValiderCommand must
            // list every property read here, so that CanExecute is re-evaluated when any of them
            // changes.
            e.CanExecute = e.EntityView.VersionIdSource != null && e.EntityView.ArbreIdSource != null && e.EntityView.BrancheIdSource != null &&
                            e.EntityView.ArbreIdCible != null && (e.EntityView.BrancheIdCible != null || !e.EntityView.EstActifBrancheIdCible);
        }
        /// <summary>
        /// Execution de la commande 'ValiderCommand'
        /// </summary>
        private static void ValiderCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DupliquerBrancheModule> e)
        {
            // Valider does the duplication through the service first. SaveExecutedDefault then
            // saves pending module edits, if any. The callback runs and the dialog closes only
            // when both succeed.
            if (e.EntityView.Valider())
            {
                //enregistrer les modifications (ou rien s'il n'y en a pas)
                if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
                {
                    // The callback comes from Initialiser and may be null.
                    if (e.EntityView._retourSurValidation != null)
                    {
                        e.EntityView._retourSurValidation();
                    }

                    //fermer la fenêtre
                    UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Execution de la commande 'AnnulerCommand'
        /// </summary>
        private static void AnnulerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DupliquerBrancheModule> e)
        {
            // No is the default. A non-recordable module therefore cancels straight away without
            // asking.
            MessageBoxResult enregistrer = MessageBoxResult.No;
            if (e.EntityView.IsRecordable)
            {
                enregistrer = DialogBox.ShowApplyUpdates();
            }
            if (enregistrer == MessageBoxResult.No)
            {
                //annuler les modifications (fonctionne quel que soit le type de point de vue)
                e.EntityView.Manager.SaveExecutedDefault(e.EntityView);
                UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.Cancel;
            }
            else if (enregistrer == MessageBoxResult.Yes)
            {
                // Yes behaves like Valider when the command can run. When it cannot, nothing
                // happens and the dialog stays open. Any other answer, such as Cancel, also keeps
                // the dialog open.
                if (e.EntityView.ValiderCommand.CanExecute(null))
                {
                    e.EntityView.ValiderCommand.Execute(null);
                }
            }
        }
        #endregion
        private void ParamArbreSourceLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupParamArbre> e)
        {
            //ne pas permettre l'ajout d'arbre
            e.Params.VisibiliteZoneAjouter = Visibility.Collapsed;

            //filtrer par version pour ne montrer que les arbres de la version
            if (VersionIdSource != null)
            {
                // Without a source version, the tree lookup stays unfiltered.
                // EstActifArbreIdSource normally keeps it disabled in that case anyway.
                e.Params.VersionId = VersionIdSource.Value;
            }
        }

        private void ParamBrancheSourceLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupParamBranche> e)
        {
            //filtrer les branches du point de vue en fonction de la version et de l'arbre sélectionné
            if (ArbreIdSource != null && VersionIdSource != null)
            {
                // Both filters are applied only when both ids are set. Otherwise the lookup gets
                // no filter at all.
                e.Params.VersionId = VersionIdSource.Value;
                e.Params.ArbreId = ArbreIdSource.Value;
            }
        }

        private void ParamArbreCibleLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupParamArbre> e)
        {
            //ne pas permettre l'ajout d'arbre
            e.Params.VisibiliteZoneAjouter = Visibility.Collapsed;
        }

        private void ParamBrancheCibleLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupParamBranche> e)
        {
            //filtrer les branches du point de vue en fonction de l'arbre sélectionné
            if (ArbreIdCible != null)
            {
                // The target lookup is filtered by tree only. The target version is the context's
                // administration version, shown by VersionIdCible.
                e.Params.ArbreId = ArbreIdCible.Value;
            }
        }

        private void VersionIdSourceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamBranche, DupliquerBrancheModule, Guid?> e)
        {
            // Trees belong to a version, so a source tree chosen under the old version must not
            // stay selected.
            this.ArbreIdSource = null;
        }

        private void ArbreIdSourceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamBranche, DupliquerBrancheModule, Guid?> e)
        {
            // This in turn fires BrancheIdSourceProperty_Changed with a null value, which resets
            // BrancheSourceContientSousBranche and EstAvecSousBranche.
            this.BrancheIdSource = null;
        }

        private void BrancheIdSourceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamBranche, DupliquerBrancheModule, Guid?> e)
        {
            //Vérifier si la branche source a des sous branches. 
            //Il faut colorier la checkbox "Avec les sous-branches" en fonction.
            //(afin d'éviter que l'utilisateur coche la case inutilement si la branche source n'a pas de sous branche)
            if (ArbreIdSource != null && e.CurrentValue != null)
            {
                // Asks the service for the child branches of the newly chosen source branch. The
                // result is used only to know whether the list is empty.
                BusinessResult<List<ParamBranche>> retourValidation = ServiceProviderHelper<IArbreAdministrationService>.Instance.ObtenirListeParamBrancheFille(ArbreIdSource.Value,
                                                                                                                                                                e.CurrentValue.Value,
                                                                                                                                                                false,
                                                                                                                                                                false,
                                                                                                                                                                true,
                                                                                                                                                                ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                                                                                                                                                                ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif,
                                                                                                                                                                null);
                // When the call fails, BrancheSourceContientSousBranche keeps its previous value.
                // The check below still relies on that value.
                if (CheckBusinessResult(retourValidation))
                {
                    BrancheSourceContientSousBranche = retourValidation.Value != null && retourValidation.Value.Count > 0;
                }
            }
            else
            {
                BrancheSourceContientSousBranche = false;
            }

            //Colorier la checkbox EstAvecSousBranche selon la situation actuelle
            if (!BrancheSourceContientSousBranche)
            {
                // The "with sub-branches" option is cleared whenever the source has no sub-branch,
                // so it is never sent as true for a leaf.
                EstAvecSousBranche = false;
            }
        }

        private void ArbreIdCibleProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamBranche, DupliquerBrancheModule, Guid?> e)
        {
            //Désactiver la source de la branche cible tant que l'utilisateur ne sélectionne pas d'arbre
            if (e.CurrentValue != null)
            {
                EstActifBrancheIdCible = true;
            }
            else
            {
                EstActifBrancheIdCible = false;
            }
            //Réinitialiser la source de la branche cible afin d'éviter les incohérences avec l'Arbre sélectionné actuellement
            BrancheIdCible = null;

            //Vérifier si l'arbre cible ne contient aucune branche
            if (ArbreIdCible != null)
            {
                // An empty target tree deactivates the branch lookup, so ValiderCommand then
                // accepts a null BrancheIdCible and the copy goes to the root.
                BusinessResult<bool> retourValidation = ServiceProviderHelper<IArbreAdministrationService>.Instance.VerifierPresenceBrancheDansArbre(ArbreIdCible.Value,
                                                                                                                                                    ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                                                                                                                                                    ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif,
                                                                                                                                                    null);
                // When this check fails, EstActifBrancheIdCible stays true from the earlier step,
                // so a target branch is still required.
                if (CheckBusinessResult(retourValidation))
                {
                    EstActifBrancheIdCible = retourValidation.Value;
                }

                //Si l'arbre ne contient pas de branche, le lookup branche est inactif et l'utilisateur va avoir besoin de connaître la raison
                if (EstActifBrancheIdCible == false)
                {
                    // The tooltip explains why the lookup is inactive. It is set only on this
                    // path. An active lookup keeps whatever tooltip text it had before.
                    InfoBulleLookupBrancheCibleInactif = ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DupliquerBrancheForm.InfoBulleLookupBrancheArbreSansBranche");
                }
            }
            else
            {
                InfoBulleLookupBrancheCibleInactif = ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DupliquerBrancheForm.InfoBulleLookupBrancheInactif");
            }
        }

        /// <summary>
        /// Chargement du module.
        /// </summary>
        /// <param name="objetReference">L'objet de référence.</param>
        public void Initialiser(ParamDupliquerBrancheForm objetReference)
        {
            // A null reference is accepted only in test mode, where an empty form parameter
            // replaces it.
            if (objetReference == null)
            {
                if (TestUiFormProxy)
                {
                    objetReference = new ParamDupliquerBrancheForm();
                }
                else
                {
                    throw new ArgumentNullException(paramName: "objetReference", message: "Le paramètre, objetReference, ne doit pas être null.");
                }
            }

            // The setters between BeginEdit and EndEdit fire the Changed handlers. ArbreIdCible
            // must be set before BrancheIdCible, because its handler resets BrancheIdCible to
            // null.
            this.BeginEdit();

            //mémoriser l'id de l'arbre et l'id de la branche pour ensuite pouvoir réappeler le menu
            _retourSurValidation = objetReference.RetourSurValidation;
            ArbreIdCible = objetReference.ArbreIdCible;
            BrancheIdCible = objetReference.BrancheIdCible;
            _menuIdCible = objetReference.MenuIdCible;

            // The source version defaults to the administration version. Setting it clears
            // ArbreIdSource through the change handler.
            VersionIdSource = ApplicationParametreeUIContext.DefaultContext.VersionAdministrationId;

            this.EndEdit();
        }

        private Boolean Valider()
        {
            // Shows the wait status before the service calls that follow.
            Wait.ShowWaitStatus();
            BusinessResult retourValidation = new BusinessResult();

            //Récupérer la branche source
            BusinessResult<ParamBranche> retourValidationOnglet;
            // Loads the branch to copy from the source tree. Its Value is then changed in place:
            // its parent and order are rewritten below and the same object is passed to
            // DupliquerParamBranche. It must therefore be fetched fresh on every validation, so
            // that earlier attempts leave no positioning behind.
            retourValidationOnglet = ServiceProviderHelper<IArbreAdministrationService>.Instance.ObtenirParamBranche(ArbreIdSource.Value,
                                                                                                                        BrancheIdSource.Value,
                                                                                                                        ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                                                                                                                        false,
                                                                                                                        false,
                                                                                                                        ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif,
                                                                                                                        UIVersionRules.ObtenirVersionIdPourChargement(VersionIdSource.Value));
            retourValidation.Merge(retourValidationOnglet);

            if (retourValidation.IsSuccess)
            {
                //Récupérer la branche cible (où l'utilisateur veut l'insérer)
                BusinessResult<ParamBranche> paramBrancheCible = null;
                if (BrancheIdCible != null)
                {
                    paramBrancheCible = ServiceProviderHelper<IArbreAdministrationService>.Instance.ObtenirParamBranche(ArbreIdCible.Value,
                                                                                                                        BrancheIdCible.Value,
                                                                                                                        ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                                                                                                                        false,
                                                                                                                        false,
                                                                                                                        ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif,
                                                                                                                        null);
                }
                // paramBrancheCible stays null when no target branch is chosen, and it is merged
                // as null in that case. The branch further down that puts the copy at the root
                // depends on this null.
                retourValidation.Merge(paramBrancheCible);

                //Configurer quelques paramètres puis enregistrer
                if (retourValidation.IsSuccess)
                {
                    //Configurer la BrancheParentId et l'OrdreBrancheDansParent de la branche avant l'insertion

                    if (paramBrancheCible != null)
                    {
                        if (NiveauInsertionBranche == EnumNiveauInsertion.AuMemeNiveau)
                        {
                            //La branche sera mis au même niveau que la branche cible.
                            retourValidationOnglet.Value.BrancheParentId = paramBrancheCible.Value.BrancheParentId;
                            // Same-level insertion puts the copy in the target's parent, right
                            // after the target. For example, a target with OrdreBrancheDansParent
                            // 3 gives the copy order 4. Any shifting of the later siblings is left
                            // to the service.
                            retourValidationOnglet.Value.OrdreBrancheDansParent = paramBrancheCible.Value.OrdreBrancheDansParent + 1;
                        }
                        else
                        {
                            //La branche sera insérée sous la branche cible.
                            retourValidationOnglet.Value.BrancheParentId = paramBrancheCible.Value.Id;
                            // Under-the-target insertion makes the copy a child of the target with
                            // order 0, so it is placed first among that target's children.
                            retourValidationOnglet.Value.OrdreBrancheDansParent = 0;
                        }
                    }
                    else
                    {
                        //La branche sera mis à la racine de l'arbre
                        retourValidationOnglet.Value.BrancheParentId = null;
                        // With no target branch, the copy goes to the root with order 0.
                        // ValiderCommand only allows this when the target tree has no branch,
                        // since EstActifBrancheIdCible is then false.
                        retourValidationOnglet.Value.OrdreBrancheDansParent = 0;
                    }

                    //Vérifier si on va inserer la branche dans plusieurs arbres (à l'intérieur de la même version)
                    BusinessResult<List<Guid>> retourValidationArbreIds = ParamBrancheHelper.ObtenirListeArbreUtilise(retourValidationOnglet.Value,
                                                                                                                      ArbreIdCible.Value,
                                                                                                                      ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif,
                                                                                                                      null,
                                                                                                                      "ApplicationParametree.Administrer.AjouterBranchePlusieursArbresForm.FormTitleDuplication");

                    // A null Value is treated as a cancel. The method returns false so the dialog
                    // stays open.
                    if (CheckBusinessResult(retourValidationArbreIds) && retourValidationArbreIds.Value != null)
                    {
                        //Insérer la branche dans les arbres choisis par l'utilisateur
                        BusinessResult retourValidationOnglet2 = ServiceProviderHelper<IArbreAdministrationService>.Instance.DupliquerParamBranche(retourValidationOnglet.Value,
                                                                                                                                                    VersionIdSource.Value,
                                                                                                                                                    ArbreIdSource.Value,
                                                                                                                                                    ArbreIdCible.Value,
                                                                                                                                                    ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif,
                                                                                                                                                    EstAvecSousBranche,
                                                                                                                                                    retourValidationArbreIds.Value,
                                                                                                                                                    ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                                                                                                                                                    ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
                        retourValidation.Merge(retourValidationOnglet2);
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            // Reports any error gathered from the source fetch, the target fetch or the
            // duplication. The window only closes when this is true.
            return CheckBusinessResult(retourValidation);
        }
    }
}
