using System;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.Rights;
using IDossierService = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Progiciel.Windows.Controls;
using Lanlavik.Windows.Prototype;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.ServiceModel;
using Lanlavik.Security;

#pragma warning disable CS0618

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    /// <summary>
    /// Module de choix d'entreprise
    /// </summary>
    public class ChoixEntreeDossierModule : CFGIPListAvecFiltreModule<EntiteChoixEntreprise, EntiteChoixEntrepriseView, ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView>
    {
        #region Variables de classes

        public static readonly EntityInstanceProperty<ChoixEntreeDossierModule> ChoixEntreeDossierModuleInstance =
            new EntityInstanceProperty<ChoixEntreeDossierModule>();

        private static bool _isFilterExpandedSav;

        private IChoixEntrepriseUIRules _uiRules;

        private bool _remonteeSauvegardeDemandee;

        #endregion

        #region Constructeurs

        static ChoixEntreeDossierModule()
        {
            ((EntityInstanceProperty<ListOfEntities<EntiteChoixEntreprise>, ChoixEntreeDossierModule>)ChoixEntreeDossierModuleInstance).Initialized += ChoixEntreeDossierModuleInstance_Initialized;
            ((UpdatablePropertyDescriptor<ListOfEntities<EntiteChoixEntreprise>, ChoixEntreeDossierModule, bool>)IsFilterExpandedProperty).Changed += IsFilterExpandedProperty_Changed;
            // The expansion state is shared by all instances. It starts expanded only in
            // BaseGestionCommerciale mode and then follows the user's last choice through
            // IsFilterExpandedProperty_Changed.
            var modeFonctionnement = ApplicationHelper.ModeFonctionnement;
            switch (modeFonctionnement)
            {
                case ModeFonctionnementApplication.BaseGestionCommerciale:
                    _isFilterExpandedSav = true;
                    break;
                default:
                    _isFilterExpandedSav = false;
                    break;
            }
        }

        #endregion

        #region Création du filtre constructeurs

        protected override ChoixEntrepriseFiltre CreerFiltreEntity()
        {
            return new ChoixEntrepriseFiltre()
            {
                TypeDossierACharger = TypeDossierChoixEntreprise.Entreprise
            };
        }

        #endregion Création du filtre constructeurs

        #region RemonteeSauvegardeDemandee

        /// <summary>
        ///     Indique si une remontée de sauvegarde a été demandée
        /// </summary>
        public bool RemonteeSauvegardeDemandee => _remonteeSauvegardeDemandee;

        #endregion
        #region ChoixUtilisateur

        private TypeActionUtilisateurEntreeDossier _choixUtilisateur = TypeActionUtilisateurEntreeDossier.SelectionDossier;

        #endregion

        #region constructeur

        public ChoixEntreeDossierModule()
            : base(UIModuleBaseOptions.NotNotifyEditing, UIModuleBaseOptions.ReadOnly) //NotNotifyEditing : module de recherche 
        {
            _remonteeSauvegardeDemandee = false;
            _uiRules = ChoixEntrepriseUIRulesFactory.DonnerChoixEntrepriseUIRules();
            // The handlers are attached to the module's own Manager and to the shared filter
            // properties; none is detached in the code shown.
            Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;
            Manager.RefreshExecuted += Manager_RefreshExecuted;
            AfficherAvertissementFiltres = DataInformationBlockDisplayMode.None;
            ChoixEntrepriseFiltreView.CodePostalProperty.Changed += CodePostalProperty_Changed;
            ChoixEntrepriseFiltreView.CodeProperty.Changed += CodeProperty_Changed;
            ChoixEntrepriseFiltreView.CollaRespProperty.Changed += CollaRespProperty_Changed;
            ChoixEntrepriseFiltreView.NomProperty.Changed += NomProperty_Changed;
            ChoixEntrepriseFiltreView.VilleProperty.Changed += VilleProperty_Changed;
            ChoixEntrepriseFiltreView.VoirEntreprisesMasqueesProperty.Changed += VoirEntreprisesMasqueesProperty_Changed;
            ChoixEntrepriseFiltreView.VoirUniquementEtalonsProperty.Changed += VoirUniquementEtalonsProperty_Changed;
            ChoixEntrepriseFiltreView.VisibiliteEntreprisesProperty.Changed += VisibiliteEntreprisesProperty_Changed;
            VisibilityContexteHorsDossier = Visibility.Visible;

            // The restore button starts visible only on the main instance. The checks below can
            // only hide it, and OnInitialized may hide it again based on user rights.
            if (Transverses.Droits.DroitsRules.EstInstancePrincipale(Lanlavik.CommandLineHelper.GetValueFlag("INSTANCE", "")))
            {
                VisibilityRemonterDossier = Visibility.Visible;
            }
            else
            {
                VisibilityRemonterDossier = Visibility.Collapsed;
            }

            if (ApplicationGCHelper.EstIndivBaseGC())
            {
                VisibilityRemonterDossier = Visibility.Collapsed;
            }

            // NetMemoireMagasins mode offers neither a restore nor an opening without a file, so
            // the user must choose a file.
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.NetMemoireMagasins)
            {
                VisibilityRemonterDossier = Visibility.Collapsed;
                VisibilityContexteHorsDossier = Visibility.Collapsed;
            }
        }
        #endregion

        #region méthodes

        public override void OnInitialized()
        {
            base.OnInitialized();
            InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).DemarrerPrechargementRegimeFiscal();
            InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).DemarrerPrechargementCategorieRevenu();

            var droit = new Droit { ApplicationId = Lanlavik.CFGIP.Common.Application.Tortalia, FonctionnaliteCode = IdentifiantsFonctionnalites.Dossier.RemonterDossier, ModuleApplicatifCode = IdentifiantsFonctionnalites.ModuleApplicatifGeneral };

            // Rights are checked only when the button is still visible. If rights management is
            // off, the button keeps its visibility.
            if (VisibilityRemonterDossier == Visibility.Visible)
            {
                BusinessResult brGestionDroitUtilisateur = null;
                if (InstanceFor<DroitsDataProvider>(DroitsDataProvider.DefaultDescription).GestionDesDroitsActivee(Lanlavik.CFGIP.Common.Application.Tortalia, out brGestionDroitUtilisateur))
                {
                    bool isDroitLie = ServiceProviderHelper<IParametresDroitsService>.Instance.UtilisateurEstLieAuDroit(UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur, droit, out brGestionDroitUtilisateur);
                    // on teste le droit uniquement s'il y a la gestion des droits au profit des collaborateurs, sinon le droit n'est pas affiché
                    if (!isDroitLie)
                    {
                        VisibilityRemonterDossier = Visibility.Collapsed;
                    }
                }
            }
        }

        private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            AppliquerFiltre();
        }

        private void VisibiliteEntreprisesProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, ChoixEntrepriseVisible> e)
        {
            // Each filter handler below shows the warning only when the value really changes, so
            // setting the same value again does not show it.
            if (e.CurrentValue != e.OldValue)
            {
                AfficherAvertissementFiltreModifie();
            }
        }

        private void VoirUniquementEtalonsProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?> e)
        {
            if (e.CurrentValue != e.OldValue)
            {
                AfficherAvertissementFiltreModifie();
            }
        }

        private void VoirEntreprisesMasqueesProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, bool?> e)
        {
            if (e.CurrentValue != e.OldValue)
            {
                AfficherAvertissementFiltreModifie();
            }
        }

        private void VilleProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, string> e)
        {
            if (!string.Equals(e.CurrentValue, e.OldValue))
            {
                AfficherAvertissementFiltreModifie();
            }
        }

        private void NomProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, string> e)
        {
            if (!string.Equals(e.CurrentValue, e.OldValue))
            {
                AfficherAvertissementFiltreModifie();
            }
        }

        private void CollaRespProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, Guid?> e)
        {
            // Guid values are compared with GuidHelper, because the nullable values cannot go
            // through string.Equals like the text fields.
            if (!GuidHelper.IsEqual(e.CurrentValue, e.OldValue))
            {
                AfficherAvertissementFiltreModifie();
            }
        }

        private void CodeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, string> e)
        {
            if (!string.Equals(e.CurrentValue, e.OldValue))
            {
                AfficherAvertissementFiltreModifie();
            }
        }

        private void CodePostalProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, string> e)
        {
            if (!string.Equals(e.CurrentValue, e.OldValue))
            {
                AfficherAvertissementFiltreModifie();
            }
        }

        /// <summary>
        /// Méthode qui ne permet pas de valider la modale si on n'a pas sélectionné de dossiers lors du
        /// changement de contexte	
        /// </summary>
        private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            if (e.Command == UICommands.Ok)
            {
                // Blocks Ok only for a normal open request with no selection. Restore and no-file
                // actions set _choixUtilisateur beforehand, so they go through without a selected
                // row.
                if (_choixUtilisateur == TypeActionUtilisateurEntreeDossier.SelectionDossier && CurrentItems.CurrentItem == null)
                {
                    e.CanExecute = false;
                    DialogBox.Warning(ApplicationResources.Instance.GetString("ChoixEntreprise.ChoixEntrepriseLookup.AucunDossierSelectionne"),
                        MessageBoxButton.OK, MessageBoxButton.OK);
                }
            }
        }

        #region Remonter sauvegarde

        /// <summary>
        /// commande chargée de remonter une sauvegarde
        /// </summary>
        public ViewCommand RemonterSauvegardeCommand => GetValue(RemonterSauvegardeCommandProperty);

        /// <summary>
        /// définit la commande chargée de remonter une sauvegarde
        /// </summary>
        public static readonly ViewCommandProperty<ChoixEntreeDossierModule> RemonterSauvegardeCommandProperty =
            new ViewCommandProperty<ChoixEntreeDossierModule>("RemonterSauvegardeCommand",
                RemonterSauvegardeCommandProperty_Execute);

        /// <summary>
        ///  Méthode chargée de lancer la remontée d'une sauvegarde
        /// </summary>
        private static void RemonterSauvegardeCommandProperty_Execute(object sender,
            ViewCommandExecutedEventArgs<ChoixEntreeDossierModule> e)
        {
            //Pour pas ouvrir une porte de sortie, on remonte directement pour les pistes d'audits si le mode
            //n'est pas client.
            switch (ApplicationHelper.ModeFonctionnement)
            {
                // In NetMemoireGestionCommerciale mode the restore needs an extra code entered by
                // the user. A wrong or cancelled code does nothing. All other modes restore
                // straight away.
                case ModeFonctionnementApplication.NetMemoireGestionCommerciale:
                    DialogBox.ShowMessage("ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreeDossierForm.IsacodeRemonteeSauvegarde", MessageBoxButton.OK);
                    if (SavCodeForm.AskSavCode())
                    {
                        RemonterSauvegarde(e.EntityView);
                    }
                    break;
                default:
                    RemonterSauvegarde(e.EntityView);
                    break;
            }
        }

        /// <summary>
        /// méthode privée permettant de valider la modale avec une demande de remontée de sauvegarde
        /// </summary>
        /// <param name="choixEntreeDossierModule">module du ChoixEntreeDossierForm</param>
        private static void RemonterSauvegarde(ChoixEntreeDossierModule choixEntreeDossierModule)
        {
            choixEntreeDossierModule.ValideModale(TypeActionUtilisateurEntreeDossier.RemonteeDossier);
        }
        #endregion

        #region remonter contexte

        /// <summary>
        /// commande chargée d'ouvrir l'application hors dossier
        /// </summary>
        public ViewCommand ContexteHorsDossierCommand => GetValue(ContexteHorsDossierCommandProperty);

        /// <summary>
        /// définit la commande chargée d'ouvrir l'application hors dossier
        /// </summary>
        public static readonly ViewCommandProperty<ChoixEntreeDossierModule> ContexteHorsDossierCommandProperty =
            new ViewCommandProperty<ChoixEntreeDossierModule>("ContexteHorsDossierCommand",
                ContexteHorsDossierCommandProperty_Execute);

        /// <summary>
        ///  Méthode chargée de valider la modale pour une ouverture hors dossier
        /// </summary>
        private static void ContexteHorsDossierCommandProperty_Execute(object sender,
            ViewCommandExecutedEventArgs<ChoixEntreeDossierModule> e)
        {
            e.EntityView.ValideModale(TypeActionUtilisateurEntreeDossier.ContexteHorsDossier);
        }

        #endregion

        public event EventHandler<EventArgs> SimuleClicOk;

        private void OnSimuleClicOkExecuted()
        {
            if (SimuleClicOk != null)
            {
                SimuleClicOk(this, new EventArgs());
            }
        }

        /// <summary>
        /// méthode privée permettant de valider le clic sur ok
        /// </summary>
        /// <param name="typeActionUtilisateur">Type de l'action de l'utilisateur</param>
        private void ValideModale(TypeActionUtilisateurEntreeDossier typeActionUtilisateur)
        {
            _choixUtilisateur = typeActionUtilisateur;
            // Ok is simulated only when the module validates; otherwise the stored action waits
            // for the next Ok.
            if (Validate(CultureInfo.CurrentCulture))
            {
                OnSimuleClicOkExecuted();
            }
        }

        /// <summary>
        /// Affiche l'avertissement des filtres modifiés
        /// </summary>
        private void AfficherAvertissementFiltreModifie()
        {
            AfficherAvertissementFiltres = DataInformationBlockDisplayMode.Information;
        }

        #region Traitement demande mode utilisateur

        /// <summary>
        /// méthode permettant de traiter la demande de l'utilisateur
        /// </summary>
        /// <param name="mettreErreurSelectionDossier">Détermine si l'on met une erreur en cas de dossier non sélectionnable. Vrai : on met l'erreur. Faux : on n'affiche pas l'erreur
        /// </param>
        internal BusinessResult<bool> TraiteDemandeUtilisateur(bool mettreErreurSelectionDossier)
        {
            var br = new BusinessResult<bool>();
            TypeActionUtilisateurEntreeDossier actionUtilisateur;
            // Ok with no row selected is treated as a request to open the application outside any
            // file, not as an error.
            if (_choixUtilisateur == TypeActionUtilisateurEntreeDossier.SelectionDossier && CurrentItems.CurrentItem == null)
            {
                // Si on clique sur Ok sans avoir sélectionné une entreprise dans le lookup on est dans le cas par défaut
                actionUtilisateur = TypeActionUtilisateurEntreeDossier.ContexteHorsDossier;
            }
            else
            {
                actionUtilisateur = _choixUtilisateur;
            }

            switch (actionUtilisateur)
            {
                case TypeActionUtilisateurEntreeDossier.SelectionDossier:
                    // This is safe to dereference because a null current item was redirected to
                    // OuvrirContexteHorsDossier above.
                    var dossierId = CurrentItems.CurrentItem.Id;

                    // vérification que le dossier existe toujours dans la base
                    var brDossier = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(dossierId, NiveauContenuDossier.Entete);
                    br.Merge(brDossier);

                    // A successful load with a null value means the file was removed since the
                    // list was loaded; the error is shown and true is returned so the dialog stays
                    // open instead of opening a file that no longer exists.
                    if (brDossier.IsSuccess && brDossier.Value == null)
                    {
                        brDossier.AddError(BusinessErrorKindsCompta.Administrations.Dossiers.DossierInexistant, ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Dossier.DossierInexistant", dossierId.ToString()));
                        CheckBusinessResult(brDossier);
                        br.Value = true;
                        return br;
                    }

                    var brMdP = ControlerMdP(dossierId);
                    br.Merge(brMdP);
                    br.Value = brMdP.Value;
                    // The file is opened only when the password check neither failed nor was
                    // cancelled; br.Value true here means "stop the opening", false means "go on".
                    if (br.IsSuccess && !br.Value)
                    {
                        var brDossierOuvert = ChoixEntreeDossierHelper.OuvrirDossier(brDossier.Value);
                        // Each branch below sets br.Value to true when the dialog must stay open;
                        // leaving it false lets the caller close the dialog with the file open.
                        if (brDossierOuvert.HasViolations(COBusinessErrorKinds.Panne))
                        {
                            // A breakdown that still reports success is passed to the caller,
                            // except in NetMemoireMagasins mode, where it is shown at once and the
                            // opening is stopped.
                            if (brDossierOuvert.IsSuccess && ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.NetMemoireMagasins)
                            {
                                br.Merge(brDossierOuvert);
                            }
                            else
                            {
                                CheckBusinessResult(brDossierOuvert);
                                br.Value = true;
                            }
                        }
                        else if (brDossierOuvert.HasViolations(BusinessErrorKindsCompta.Common.DossierNonSelectionnable))
                        {
                            // When the caller asks for the error, it travels back in the result;
                            // otherwise it is shown here. In both cases the opening is stopped.
                            if (mettreErreurSelectionDossier)
                            {
                                br.Merge(brDossierOuvert);
                            }
                            else
                            {
                                CheckBusinessResult(brDossierOuvert);
                            }
                            br.Value = true;
                        }
                        else if (brDossierOuvert.HasViolations(COBusinessErrorKinds.TraitementEntreeDossier))
                        {
                            CheckBusinessResult(brDossierOuvert);
                            if (!brDossierOuvert.IsSuccess)
                            {
                                br.Value = true;
                            }
                        }
                        else if (brDossierOuvert.HasViolations(BusinessErrorKindsCompta.Common.DossierEtalonNonSelectionnable))
                        {
                            if (!brDossierOuvert.IsSuccess)
                            {
                                CheckBusinessResult(brDossierOuvert);
                                br.Value = true;
                            }
                        }
                        else if (brDossierOuvert.HasViolations(BusinessErrorKindsCompta.Common.DossierNonMoulinee) || brDossierOuvert.HasViolations(COBusinessErrorKinds.DossierNonMoulinee))
                        {
                            CheckBusinessResult(brDossierOuvert);
                            br.Value = true;
                        }
                        else
                        {
                            // Removable synchronisation errors are dropped so that they neither
                            // block the opening nor reach the caller.
                            if (brDossierOuvert.HasViolations(COBusinessErrorKinds.Echanges.Synchro.ErreurSupprimable))
                            {
                                brDossierOuvert.Clear(COBusinessErrorKinds.Echanges.Synchro.ErreurSupprimable);
                            }

                            // An invalid reference link is only a warning. If nothing else is
                            // blocking, the user is told and may go on. The Yes/No choice is
                            // offered only in BaseGestionCommerciale mode with a logged-in
                            // collaborator; otherwise only OK is offered, which always goes on.
                            if (brDossierOuvert.HasViolations(COBusinessErrorKinds.LienEtalonNonValide))
                            {
                                brDossierOuvert.Clear(COBusinessErrorKinds.LienEtalonNonValide);
                                if (!brDossierOuvert.HasViolations(BusinessViolationLevel.Error))
                                {
                                    MessageBoxResult resultMessageOuverture;
                                    if (ApplicationHelper.ModeFonctionnement.Equals(ModeFonctionnementApplication.BaseGestionCommerciale) && !Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.IdCollaborateur.IsNullOrEmpty())
                                    {
                                        resultMessageOuverture = DialogBox.ShowMessage("ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreeDossierForm.LienEtalonNonValide", MessageBoxButton.YesNo);
                                    }
                                    else
                                    {
                                        resultMessageOuverture = DialogBox.ShowMessage("ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreeDossierForm.LienNonValideIndiv", MessageBoxButton.OK);
                                    }
                                    // OK and Yes both mean "open anyway". No stops the opening.
                                    if (resultMessageOuverture.Equals(MessageBoxResult.Yes) || (resultMessageOuverture.Equals(MessageBoxResult.OK)))
                                    {
                                        if (br.IsSuccess)
                                        {
                                            br.Value = false;
                                        }
                                    }
                                    else
                                    {
                                        br.Value = true;
                                    }
                                }
                                else
                                {
                                    br.Merge(brDossierOuvert);
                                }
                            }
                            else
                            {
                                // Toutes les autres erreurs bloquantes
                                br.Merge(brDossierOuvert);
                            }

                            // The last opened file is saved only when the opening went through, so
                            // the next display preselects it.
                            if (br.IsSuccess)
                            {
                                // le dossier est bien sélectionnable
                                ParametresChoixEntreprise.Default.DernierDossierOuvert = CurrentItems.CurrentItem.Id.ToString();
                                ParametresChoixEntreprise.Default.Save();
                            }
                        }
                    }
                    break;
                case TypeActionUtilisateurEntreeDossier.ContexteHorsDossier:
                    br.Merge(ChoixEntreeDossierHelper.OuvrirContexteHorsDossier(true));
                    br.Value = false;
                    break;
                // The flag stays set for the life of the module, so the caller can tell a restore
                // was asked for even if it failed. The list is reloaded so a restored file appears
                // at once.
                case TypeActionUtilisateurEntreeDossier.RemonteeDossier:
                    _remonteeSauvegardeDemandee = true;
                    br.Merge(ChoixEntreeDossierHelper.RemonterDossier());
                    // A successful restore returns true, so the dialog stays open and the restored
                    // file can be chosen.
                    br.Value = br.IsSuccess;
                    AppliquerFiltre();
                    break;
                default:
                    br.Value = false;
                    break;
            }
            // The choice is reset after every request, so a later Ok with no explicit action goes
            // back to opening a file.
            _choixUtilisateur = TypeActionUtilisateurEntreeDossier.SelectionDossier;
            return br;
        }

        /// <summary>
        /// contrôle le mot de passe d'un dossier
        /// </summary>
        /// <param name="dossierId">id du dossier à contrôler</param>
        /// <returns>vrai si l'ouverture du dossier doit être interrompue</returns>
        private static BusinessResult<bool> ControlerMdP(Guid dossierId)
        {
            var br = new BusinessResult<bool>();
            var brEntreeDossier = ServiceProviderHelper<IChoixEntrepriseService>.Instance.ObtientEntiteChoixEntrepriseMotDePasse(dossierId, PasswordHelper.CryptPassword(string.Empty));
            if (!brEntreeDossier.IsSuccess)
            {
                if (brEntreeDossier.HasViolations(BusinessErrorKindsCompta.Common.DonneeIncorrecte))
                {
                    // This error is cleared because a password prompt replaces it; it is never
                    // passed back to the caller.
                    brEntreeDossier.Clear(BusinessErrorKindsCompta.Common.DonneeIncorrecte);
                    if (MotPasseDossierEtsFormProxy.Instance.ShowModal(dossierId) == null)
                    {
                        br.Value = true;
                    }
                }
                else
                {
                    br.Merge(brEntreeDossier);
                    br.Value = true;
                }
            }
            return br;
        }

        #endregion

        /// <summary>
        /// Méthode d'initialisation du module. Est appelée une seule fois lors de l'ouverture du choix d'entrée dans un dossier (cf <see cref="ChoixEntreeDossierForm.HandleLoaded"/>)
        /// </summary>
        /// <param name="parametres">Paramètres reçus lors de l'ouverture du choix d'entrée</param>
        internal void InitialiserModule(ChoixEntreeDossierParam parametres)
        {
            // Saved filter values are copied field by field inside an edit, so the later
            // CancelEdit in ReinitialiserFiltre can go back to the values that were committed.
            Filtres.BeginEdit();

            // Initialiser les filtres avec les filtres sauvegardés
            // Le filtre sauvegardé peut être nul la première fois qu'on ouvre le choix d'entrée dossier
            // (par exemple dans le cas d'une réception FIC)
            if (ChoixEntrepriseHelper.SauvegardeFiltre != null)
            {
                Filtres.Code = ChoixEntrepriseHelper.SauvegardeFiltre.Code;
                Filtres.CodePostal = ChoixEntrepriseHelper.SauvegardeFiltre.CodePostal;
                Filtres.CollaResp = ChoixEntrepriseHelper.SauvegardeFiltre.CollaResp;
                Filtres.Nom = ChoixEntrepriseHelper.SauvegardeFiltre.Nom;
                Filtres.Ville = ChoixEntrepriseHelper.SauvegardeFiltre.Ville;
                Filtres.VisibiliteEntreprises = ChoixEntrepriseHelper.SauvegardeFiltre.VisibiliteEntreprises;
                Filtres.VoirEntreprisesMasquees = ChoixEntrepriseHelper.SauvegardeFiltre.VoirEntreprisesMasquees;
                Filtres.VoirUniquementEtalons = ChoixEntrepriseHelper.SauvegardeFiltre.VoirUniquementEtalons;
                Filtres.TypeDossierACharger = ChoixEntrepriseHelper.SauvegardeFiltre.TypeDossierACharger;
            }

            // La case "Voir uniquement dossiers étalon" n’est pas visible sur Tortalia, il faut mettre à jour le filtre de type de dossier avant la requête
            if (Filtres.VoirUniquementEtalons.HasValue)
            {
                if (Filtres.VoirUniquementEtalons.Value)
                {
                    Filtres.TypeDossierACharger |= TypeDossierChoixEntreprise.Etalon;
                }
            }
            // These two values are forced on every opening, whatever the saved filter holds.
            Filtres.UniquementEntreprisesTenuesSurTortalia = true;
            Filtres.UniquementDossiersPresents = false;

            List<EntiteChoixEntreprise> entreprises = null;

            // A list passed in replaces the query only when it is not empty; a null or empty list
            // falls back to loading with the filters.
            if (parametres != null && !parametres.listeEntreprises.IsNullOrEmpty())
            {
                // On utilise la liste transmise en paramètre
                entreprises = parametres.listeEntreprises;
            }
            else
            {
                // On recharge la liste des dossiers affichés
                entreprises = ChargerListeFiltree();
            }
            CurrentEntities.LoadFrom(entreprises);

            CurrentItems.SortDescriptions.Add(new SortDescription(EntiteChoixEntrepriseView.CodeProperty.Name, ListSortDirection.Ascending));

            // Loading the saved filters has fired the Changed handlers, which turned on the
            // "filters modified" warning; it is turned off again because the list already matches
            // those filters.
            AfficherAvertissementFiltres = DataInformationBlockDisplayMode.None;

            // Sélectionner le dossier passé en paramètre, ou à défaut le dernier dossier ouvert
            if (parametres != null && !string.IsNullOrEmpty(parametres.CodeDossier))
            {
                var brDossier = InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierParCode(parametres.CodeDossier);
                if (brDossier.IsSuccess && brDossier.Value != null)
                {
                    var dossier = CurrentItems.Where(dossier2 => string.Equals(dossier2.Code, brDossier.Value.Code)).FirstOrDefault();
                    if (dossier != null)
                    {
                        CurrentItems.MoveCurrentTo(dossier);
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(ParametresChoixEntreprise.Default.DernierDossierOuvert))
                {
                    // Assumes the saved value is a valid Guid string as written after a successful
                    // opening; any other content makes the Guid constructor throw.
                    var idDossier = new Guid(ParametresChoixEntreprise.Default.DernierDossierOuvert);
                    var dossier = CurrentItems.Where(dossier2 => GuidHelper.IsEqual(dossier2.Id, idDossier)).FirstOrDefault();
                    if (dossier != null)
                    {
                        CurrentItems.MoveCurrentTo(dossier);
                    }
                }
            }
        }

        #region Filtre

        /// <summary>
        /// Méthode d'application du filtre
        /// </summary>
        protected override void AppliquerFiltre()
        {
            // La case à cocher "Voir uniquement les dossiers étalons" est remise à sa valeur par défaut au premier
            // chargement. Il faut mettre à jour le filtre sur le type de dossier à charger
            if (Filtres.VoirUniquementEtalons == true)
            {
                Filtres.TypeDossierACharger |= TypeDossierChoixEntreprise.Etalon;
            }
            else
            {
                Filtres.TypeDossierACharger = TypeDossierChoixEntreprise.Entreprise;
            }

            var entreprises = ChargerListeFiltree();
            CurrentEntities.LoadFrom(entreprises);
            // Once the list matches the filters, the "filters modified" warning is cleared.
            AfficherAvertissementFiltres = DataInformationBlockDisplayMode.None;
        }

        /// <summary>
        /// Méthode de chargement de la liste des entreprises correspondants au critère de filtres
        /// </summary>
        /// <returns>Liste des entreprises</returns>
        private List<EntiteChoixEntreprise> ChargerListeFiltree()
        {
            // Si l'utilisateur est un collaborateur et que le filtre ne comprend pas le poste ni l'idcollaborateur, c'est que c'est
            // l'ouverture du module. Les dossiers sont chargés par le collaborateur ouvrant la session
            // sinon c'est que c'est l'utilisateur qui saisit un poste et qui clique sur le bouton appliquer
            var brEntreprises = InstanceFor<IChoixEntrepriseDataProvider>(ChoixEntrepriseDataProviderHelper.ChoixEntrepriseDataProviderDescription)
                                                .LireListeEntiteChoixEntreprise(Filtres.UpdatingEntity, UIContextBase<EntreeComptaUIContext>.DefaultContext.DateJour, UIContextBase<EntreeComptaUIContext>.DefaultContext.IdCollaborateur);
            CheckBusinessResult(brEntreprises);
            // A failed, null or empty result shows the "too many data" message and returns an
            // empty list. The current list is then replaced, never kept.
            if (brEntreprises.IsSuccess && brEntreprises.Value != null && brEntreprises.Value.HasElement())
            {
                MessageTropDonneesRightType = RightType.None;

                var retour = brEntreprises.Value;

                // Supprimer de la liste les dossiers à exclure
                if (Filtres != null && Filtres.ListeAExclure != null && Filtres.ListeAExclure.HasElement())
                {
                    // Items in the exclusion list are removed from the results. An empty or null
                    // exclusion list removes nothing.
                    retour.RemoveWhere(entreprise => Filtres.ListeAExclure.Contains(entreprise.Id));
                }
                // Sorted by code to match the ascending sort added on CurrentItems in
                // InitialiserModule.
                retour = retour.OrderBy(entiteChoixEntreprise => entiteChoixEntreprise.Code).ToList();
                return retour;
            }
            else
            {
                MessageTropDonneesRightType = RightType.ReadOnly;
                // on renvoie une liste vide pour ne pas afficher des dossiers d'un autre collaborateur
                return new List<EntiteChoixEntreprise>();
            }
        }

        /// <summary>
        /// Méthode de réinitialisation du filtre
        /// </summary>
        protected override void ReinitialiserFiltre()
        {
            // Order matters: cancel the pending edit, refresh the view, then reload, so the query
            // uses the restored values.
            base.ReinitialiserFiltre();
            Filtres.CancelEdit();
            Filtres.Refresh();
            AppliquerFiltre();
        }

        #region Affichage message avertissement

        /// <summary>
        /// Définit la propriété indiquant si l'avertissement de filtres non appliqués doit être affiché
        /// </summary>
        public static readonly ViewValueProperty<ChoixEntreeDossierModule, DataInformationBlockDisplayMode> AfficherAvertissementFiltresProperty =
            new ViewValueProperty<ChoixEntreeDossierModule, DataInformationBlockDisplayMode>("AfficherAvertissementFiltres");

        /// <summary>
        /// Montre si l'avertissement de filtres non appliqués doit être affiché
        /// </summary>
        public DataInformationBlockDisplayMode AfficherAvertissementFiltres
        {
            get { return GetValue(AfficherAvertissementFiltresProperty); }
            set { SetValue(AfficherAvertissementFiltresProperty, value); }
        }

        /// <summary>
        /// Espèce de bouton qui permet d'appeler AppliquerFiltre()
        /// </summary>
        public ViewCommand AppliquerFiltreCommand => GetValue(AppliquerFiltreCommandProperty);

        /// <summary>
        /// Définit la commande qui applique les filtres au lookup des dossiers
        /// </summary>
        public static readonly ViewCommandProperty<ChoixEntreeDossierModule> AppliquerFiltreCommandProperty =
            new ViewCommandProperty<ChoixEntreeDossierModule>("AppliquerFiltreCommand",
                AppliquerFiltreCommandProperty_Execute);

        /// <summary>
        /// Méthode qui applique le filtre
        /// </summary>
        private static void AppliquerFiltreCommandProperty_Execute(object sender,
            ViewCommandExecutedEventArgs<ChoixEntreeDossierModule> e)
        {
            e.EntityView.AppliquerFiltre();
        }

        /// <summary>
        /// Espèce de bouton qui permet d'appeler ReinitialiserFiltre()
        /// </summary>
        public ViewCommand AnnulerFiltreCommand => GetValue(AnnulerFiltreCommandProperty);

        /// <summary>
        /// Définit la commande qui annule les filtres au lookup des dossiers
        /// </summary>
        public static readonly ViewCommandProperty<ChoixEntreeDossierModule> AnnulerFiltreCommandProperty =
            new ViewCommandProperty<ChoixEntreeDossierModule>("AnnulerFiltreCommand",
                AnnulerFiltreCommandProperty_Execute);

        /// <summary>
        /// Méthode qui réinitialise le filtre
        /// </summary>
        private static void AnnulerFiltreCommandProperty_Execute(object sender,
            ViewCommandExecutedEventArgs<ChoixEntreeDossierModule> e)
        {
            e.EntityView.ReinitialiserFiltre();
        }

        #endregion

        #endregion

        #endregion

        #region Etat des controles

        /// <summary>
        /// Définit la visibilité du bouton "Remonter dossier"
        /// </summary>
        public static readonly ViewValueProperty<ChoixEntreeDossierModule, Visibility> VisibilityRemonterDossierProperty =
            new ViewValueProperty<ChoixEntreeDossierModule, Visibility>("VisibilityRemonterDossier");

        /// <summary>
        /// Définit la visibilité du bouton "Hors dossier"
        /// </summary>
        public static readonly ViewValueProperty<ChoixEntreeDossierModule, Visibility> VisibilityContexteHorsDossierProperty =
            new ViewValueProperty<ChoixEntreeDossierModule, Visibility>("VisibilityContexteHorsDossier");

        /// <summary>
        /// Montre si le bouton "Remonter dossier" doit être visible
        /// </summary>
        public Visibility VisibilityRemonterDossier
        {
            get { return GetValue(VisibilityRemonterDossierProperty); }
            set { SetValue(VisibilityRemonterDossierProperty, value); }
        }

        /// <summary>
        /// Montre si le bouton "Hors dossier" doit être visible
        /// </summary>
        public Visibility VisibilityContexteHorsDossier
        {
            get { return GetValue(VisibilityContexteHorsDossierProperty); }
            set { SetValue(VisibilityContexteHorsDossierProperty, value); }
        }

        /// <summary>
        /// Montre si le filtre groupe doit être visible
        /// </summary>
        public RightType GroupeRightType
        {
            get
            {
                var br = _uiRules.DonnerDroitAffichageGroupe();
                return AffecterRightTypeEtAfficherBr(br);
            }
        }

        private RightType? _partiePrestataireRightType;

        /// <summary>
        /// Montre si le filtre site doit être visible
        /// </summary>
        public RightType SiteRightType
        {
            get
            {
                var br = _uiRules.DonnerDroitAffichageSite();
                return AffecterRightTypeEtAfficherBr(br);
            }
        }

        /// <summary>
        /// Montre si le filtre secteur doit être visible
        /// </summary>
        public RightType SecteurRightType
        {
            get
            {
                var br = _uiRules.DonnerDroitAffichageSecteur();
                return AffecterRightTypeEtAfficherBr(br);
            }
        }

        /// <summary>
        /// Montre si les filtres Partie prestataire doivent être visibles
        /// </summary>
        public RightType PartiePrestataireRightType
        {
            get
            {
                // The value is cached only after a successful call. A failure returns None and
                // shows the error again on every read until a call succeeds.
                if (_partiePrestataireRightType == null)
                {
                    var br = _uiRules.DonnerDroitPartiePrestataire();
                    CheckBusinessResult(br);

                    if (br.IsSuccess)
                    {
                        _partiePrestataireRightType = br.Value;
                    }
                    else
                    {
                        return RightType.None;
                    }
                }
                return _partiePrestataireRightType.Value;
            }
        }

        /// <summary>
        /// Méthode permettant d'affecter le right type et d'afficher le br
        /// </summary>
        /// <param name="brRightType">balise bussiness result contenant le type de droit ainsi que ses erreurs</param>
        /// <returns>IsVisible</returns>
        private RightType AffecterRightTypeEtAfficherBr(BusinessResult<RightType> brRightType)
        {
            CheckBusinessResult(brRightType);

            if (brRightType.IsSuccess)
            {
                return brRightType.Value;
            }
            else
            {
                return RightType.None;
            }
        }

        /// <summary>
        /// Définit la propriété du message de trop d'entreprises affichées
        /// </summary>
        public static readonly ViewValueProperty<ChoixEntreeDossierModule, RightType> MessageTropDonneesRightTypeProperty =
            new ViewValueProperty<ChoixEntreeDossierModule, RightType>("MessageTropDonneesRightType");

        /// <summary>
        /// Montre si le message de trop d'entreprises affichées doit être visible
        /// </summary>
        public RightType MessageTropDonneesRightType
        {
            get { return GetValue(MessageTropDonneesRightTypeProperty); }
            set { SetValue(MessageTropDonneesRightTypeProperty, value); }
        }

        /// <summary>
        /// Visibilité du groupe de filtre
        /// </summary>
        public Visibility VisibiliteFiltre => ApplicationHelper.EstModeFAH  ? Visibility.Collapsed : Visibility.Visible;

        /// <summary>
        /// Libellé du groupe de filtre
        /// </summary>
        public string GroupeLibelle
        {
            get
            {
                var br = _uiRules.DonnerLibelleGroupe();
                return AffecterLibelleEtAfficherBr(br, ApplicationResources.Instance.GetStringByLanguage("ChoixEntreprise.ChoixEntrepriseLookup.MonGroupe", CultureInfo.CurrentCulture));
            }
        }

        /// <summary>
        /// Libellé du site de filtre
        /// </summary>
        public string SiteLibelle
        {
            get
            {
                var br = _uiRules.DonnerLibelleSite();
                return AffecterLibelleEtAfficherBr(br, ApplicationResources.Instance.GetStringByLanguage("ChoixEntreprise.ChoixEntrepriseLookup.MonSite", CultureInfo.CurrentCulture));
            }
        }

        /// <summary>
        /// Libellé du secteur de filtre
        /// </summary>
        public string SecteurLibelle
        {
            get
            {
                var br = _uiRules.DonnerLibelleSecteur();
                return AffecterLibelleEtAfficherBr(br, ApplicationResources.Instance.GetStringByLanguage("ChoixEntreprise.ChoixEntrepriseLookup.MonSecteur", CultureInfo.CurrentCulture));
            }
        }

        /// <summary>
        /// Méthode permettant d'affecter le libellé et d'afficher le br
        /// </summary>
        /// <param name="br">balise bussiness result contenant le libellé ainsi que ses erreurs</param>
        /// <param name="valeurParDefaut">valeur du libellé par défaut si le résultat du br est vide ou null </param>
        /// <returns>valeur du libellé</returns>
        private string AffecterLibelleEtAfficherBr(BusinessResult<string> br, string valeurParDefaut)
        {
            CheckBusinessResult(br);

            if (br.IsSuccess && !string.IsNullOrEmpty(br.Value))
            {
                return br.Value;
            }
            else
            {
                return valeurParDefaut;
            }
        }

        /// <summary>
        /// Afficher la colonne version clé01-> version Groupe Magasins
        /// </summary>
        public static RightType ColonneVersionRightType
        {
            get
            {
                if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.BaseGestionCommerciale)
                {
                    return RightType.Update;
                }
                else
                {
                    return RightType.None;
                }
            }
        }

        /// <summary>
        /// Définit la propriété d'expansion du groupe de filtres
        /// </summary>
        public static readonly ViewValueProperty<ChoixEntreeDossierModule, bool> IsFilterExpandedProperty =
            new ViewValueProperty<ChoixEntreeDossierModule, bool>("IsFilterExpanded");

        /// <summary>
        /// Définit l'état d'expansion du groupe de filtres, et donc sa visibilité
        /// </summary>
        public bool IsFilterExpanded
        {
            get { return GetValue(IsFilterExpandedProperty); }
            set { SetValue(IsFilterExpandedProperty, value); }
        }

        private static void IsFilterExpandedProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<EntiteChoixEntreprise>, ChoixEntreeDossierModule, bool> e)
        {
            _isFilterExpandedSav = e.CurrentValue;
        }

        /// <summary>
        /// Skips a forced re-initialisation so that a recreated instance keeps its own filter
        /// expansion instead of taking the saved one; every other initialisation restores the last
        /// expansion state shared by all instances.
        /// </summary>
        private static void ChoixEntreeDossierModuleInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ListOfEntities<EntiteChoixEntreprise>, ChoixEntreeDossierModule> e)
        {
            // Correction VSTS 306113 : En cas d'initialisation forcée
            // Lors de l'erreur data BR, on perd le contexte de la session et lors de l'appel suivant, l'instance est forcée 
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }
            e.EntityView.IsFilterExpanded = _isFilterExpandedSav;
        }

        #endregion
    }
}
