/*
 * Drives the individual-send variant of the provider exchange wizard. The constructor subscribes
 * to wizard navigation events and to property-changing and default-value events, and the handlers
 * pick the next step and keep dependent fields consistent. On Next from the recipient choice step,
 * the destination type is derived from the recipient and the wizard jumps either to
 * PageDestination or to the other-software setup step. On Next from PageDestination, the rules are
 * checked before the jump to the comments step. Each handled step also sets SignetEchange to an
 * online-help resource string, and three right properties tell the view whether their controls are
 * hidden or editable.
 */
using System;
using System.Data;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIRules;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using IW = Lanlavik.Windows;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class AssistantEnvoiIndivEchangePrestModule
        : AssistantEnvoiEchangePrestModuleBase
    {
        /// <summary>
        /// Two of these handlers are attached to static members of the view types (the view
        /// instance and the property descriptors) rather than to this module's item, and the other
        /// two to this module's WizardManager.
        /// </summary>
        public AssistantEnvoiIndivEchangePrestModule()
            :
            base()
        {
            WizardManager.NextExecuted += new EventHandler(WizardManager_NextExecuted);
            WizardManager.AfterPrevious +=new EventHandler(WizardManager_AfterPrevious);
            EchangesPrestUIView.EchangesPrestUIViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<EchangesPrestUI, EchangesPrestUIView>>(EchangesPrestUIViewInstance_SetDefaultValues);
            ModulesComplementairesEchangesPrestUIView.EstDocumentsAssociesCocheProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, Nullable<bool>>>(EstDocumentsAssociesCocheProperty_Changing);
            EchangesPrestUIView.TypeDestinationEchangeProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EchangesPrestUI, EchangesPrestUIView, TypeDestinationEchange>>(TypeDestinationEchangeProperty_Changing);
        }

        #region public

        /// <summary>
        /// The base initialisation runs before the item is added through Manager.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();

            // chargement par defaut des destinataires connus
            this.Manager.Add();
        }

        /// <summary>
        /// Page d'identification de la page vers laquelle on se dirige
        /// </summary>
        public static readonly WizardStepId PageDestination = new WizardStepId("PageDestination");

        /// <summary>
        /// Gives Update only when the current item and its modules exist, the current folder loads
        /// successfully and is not EstEtalon, and the associated documents box is ticked; every
        /// other case gives Hidden.
        /// </summary>
        [DependOn("CurrentItem.ModulesComplementaires.EstDocumentsAssociesCoche")]
        public RightType DocumentsAssociesRightType
        {
            get
            {
                RightType result = RightType.Hidden;

                if (this.CurrentItem != null && this.CurrentItem.ModulesComplementaires != null)
                {
                    // The folder is reloaded from the data provider on each read of this property,
                    // using the folder id from the default context.
                    var dossier = this.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(EntreeComptaUIContext.DefaultContext.DossierId);

                    if (dossier.IsSuccess && dossier.Value != null && !dossier.Value.EstEtalon)
                    {
                        result = this.CurrentItem.ModulesComplementaires.EstDocumentsAssociesCoche.Value ? RightType.Update : RightType.Hidden;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Update when EstEchangeAvec1260 is true, Hidden otherwise.
        /// </summary>
        public RightType ChoixExerciceRightType
        {
            get
            {
                RightType result = RightType.Hidden;

                if (this.EstEchangeAvec1260)
                {
                    result = RightType.Update;
                }

                return result;
            }
        }

        /// <summary>
        /// Editable by default and hidden only when the current folder is flagged EstEtalon; the
        /// load result goes through CheckBusinessResult before its Value is read.
        /// </summary>
        public RightType SynchroWebRightType
        {
            get
            {
                RightType result = RightType.Update;

                var retResult = this.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(EntreeComptaUIContext.DefaultContext.DossierId);
                this.CheckBusinessResult(retResult);

                if (retResult.Value.EstEtalon)
                {
                    result = RightType.Hidden;
                }

                return result;
            }
        }

        #endregion

        #region protected

        /// <summary>
        /// Builds the format definition from the entity being edited, handing this module and the
        /// EstEchangeAvec1260 flag to the rules.
        /// </summary>
        protected override Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.DefinitionFormatV13EchangePrest InitialiserDefinitionFormatWWZ()
        {
            return EnvoiEchangePrestUIRules.InitialiserDefinitionFormatWWZDepuisIndiv(this.CurrentItem.UpdatingEntity, this, this.EstEchangeAvec1260);
        }

        /// <summary>
        /// Resource key of the message shown by the base class's prior bank account check, specific
        /// to the individual send.
        /// </summary>
        protected override string ObtenirIdMessageControlePrealableComptesBancaires()
        {
            return "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.ControleDoublonCompteBancaireIndiv";
        }

        #endregion

        #region private

        /// <summary>
        /// Runs after Next has executed and redirects the wizard according to the step now current;
        /// nothing happens when there is no item or no entity being edited, or when the step is
        /// neither of the two handled here.
        /// </summary>
        private void WizardManager_NextExecuted(object sender, EventArgs e)
        {
            WizardStep currentStep = this.WizardManager.CurrentStep;

            // initialiser les filtres des criteres a partir de vpd
            if (this.CurrentItem != null && this.CurrentItem.UpdatingEntity != null)
            {
                EchangesPrestUI vpdUI = this.CurrentItem.UpdatingEntity;

                if (currentStep.Id == AssistantEnvoiEchangePrestModuleBase.PageChoixDestinataire)
                {
                    // Initialiser le type de destination a partir du destinataire
                    EnvoiEchangePrestUIRules.InitialiserTypeDestination(vpdUI, this.CurrentItem.Destinataire);

                    // Copies the entity being edited, now carrying the derived destination type,
                    // back into CurrentItem.
                    this.CurrentItem.SetValues(vpdUI, false);

                    // Si le destinataire est libre alors on emmene l'utilisateur sur la page de destination
                    if (this.CurrentItem.Destinataire == TypeDestinataireEchange.Libre)
                    {
                        // For example, a Libre recipient lands on PageDestination with the
                        // destination help bookmark, while any other recipient skips that page and
                        // goes to the other-software setup step.
                        this.WizardManager.GotoStep(AssistantEnvoiIndivEchangePrestModule.PageDestination);

                        this.SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Indiv_Signet_envoi_destination");
                    }
                    else
                    {
                        this.WizardManager.GotoStep(AssistantEnvoiEchangePrestModuleBase.PageEtapeParametrageAutresLogiciels);

                        this.SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Indiv_Signet_envoi_autrelogiciel");
                    }
                }
                else if (currentStep.Id == AssistantEnvoiIndivEchangePrestModule.PageDestination)
                {
                    // Controler
                    if (this.CheckBusinessResult(EnvoiEchangePrestUIRules.ControlerChangementPageAssistant(vpdUI, this, currentStep, AssistantEnvoiEchangePrestModuleBase.FiltreExercice, this)))
                    {
                        // The jump to the comments step needs the rules to accept the page change;
                        // a Synchro destination must also pass ControlerSynchroEstPossible, while
                        // any other destination passes straight through. If a check fails, no jump
                        // is made.
                        bool testPasseCommentaires = true;

                        if (vpdUI.TypeDestinationEchange == TypeDestinationEchange.Synchro)
                        {
                            testPasseCommentaires = false;
                            if (this.ControlerSynchroEstPossible(vpdUI))
                            {
                                // on repasse le test ici pour verifier que le chargement de la section destinataire est correctement positionnee par la rule ControlerChangementPageAssistant
                                testPasseCommentaires = true;
                            }
                        }

                        if (testPasseCommentaires)
                        {
                            // Préchargement des filtres de sélections
                            // Dans le vpd pour vite-vite les retrouver plus tard lors de la sélection des documents à extraire

                            this.CurrentItem.CriteresSelectionFiltres.SetValues(vpdUI.CriteresSelectionFiltres, true);

                            // The filters are copied before this jump so that the later document
                            // selection finds them on CurrentItem.
                            this.WizardManager.GotoStep(AssistantEchangePrestModuleBase.PageCommentaires);

                            this.SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Indiv_Signet_envoi_comm");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Going back only restores the help bookmark: the recipient choice step and
        /// PageDestination each get their own, and any other step leaves SignetEchange unchanged.
        /// </summary>
        void WizardManager_AfterPrevious(object sender, EventArgs e)
        {
            WizardStep currentStep = this.WizardManager.CurrentStep;

            if (currentStep.Id == AssistantEnvoiEchangePrestModuleBase.PageChoixDestinataire)
            {
                this.SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Indiv_Signet_envoi_destinataire");
            }
            else if (currentStep.Id == PageDestination)
            {
                this.SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Indiv_Signet_envoi_destination");
            }
        }

        /// <summary>
        /// Unticking the associated documents box resets DocumentsAssocies to Aucun before the
        /// change is applied; ticking it, or a null proposal, leaves the current choice as it is.
        /// </summary>
        void EstDocumentsAssociesCocheProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, Nullable<bool>> e)
        {
            if (e.ProposedValue != null)
            {
                if (e.ProposedValue == false)
                {
                    this.CurrentItem.DocumentsAssocies = TypeDocumentsAssocies.Aucun;
                }
            }
        }

        /// <summary>
        /// Defaults for a new entity come from the rules, fed with the folder id, the default
        /// exercise id of the current folder context, this module, the current recipient and the
        /// installed licence modules; the result is checked on the entity's own view rather than on
        /// this module.
        /// </summary>
        void EchangesPrestUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<EchangesPrestUI, EchangesPrestUIView> e)
        {
            e.EntityView.CheckBusinessResult(EnvoiEchangePrestUIRules.InitialiserVPDIndivEchangePrestUI(e.NewEntity, EntreeComptaUIContext.DefaultContext.DossierId, this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut, this, this.CurrentItem.Destinataire, ClientContext.Current.InstalledLicence.Modules));
        }

        /// <summary>
        /// EmailInformation is cleared whenever the proposed destination is anything but Synchro,
        /// so it can only keep a value while Synchro is chosen.
        /// </summary>
        void TypeDestinationEchangeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EchangesPrestUI, EchangesPrestUIView, TypeDestinationEchange> e)
        {
            if (e.ProposedValue != TypeDestinationEchange.Synchro)
            {
                e.EntityView.EmailInformation = false;
            }
        }

        #endregion
    }
}
