/*
 * Provides a table editor for the chart of accounts of the current dossier and exercice, built on
 * SaisiePlanComptableTableauModuleBase. The constructor and OnInitialized attach handlers to
 * view-wide property Changing and Changed events and to lookup Initialize events; each handler
 * reads the row being edited from CurrentItems. The EstTableauEnModification flag switches the
 * table between Update and ReadOnly rights, and turning it off while rows are being edited first
 * asks whether to save, cancel or stay in edit mode. BrancherVueModule must be called to hook the
 * grid layout, which comes from the saved format state or a built-in default. Commands handle
 * printing, opening the chart settings form, copying a label and toggling edit mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Lanlavik;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Compta.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Transverses;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.Constantes;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
using CompteInfosBaseView = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.CompteInfosBaseView;
using CompteInfosComplView = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.CompteInfosComplView;
using CompteParamSaisieView = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.CompteParamSaisieView;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Categories.Listes;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Reporting.Windows;
using Lanlavik.Reporting.Rendering;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data.FormatState;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    public partial class SaisiePlanComptableTableauModule : SaisiePlanComptableTableauModuleBase, IVueModule
    {
        /// <summary>
        /// Becomes IdForm of the default main format state built in CreerFormatStateParDefaut.
        /// </summary>
        private const string CodeIdForm = "SaisiePlanComptableUIFormatStateManager";
        /// <summary>
        /// Name given to the grid format state in the default layout built by
        /// CreerFormatStateParDefaut.
        /// </summary>
        private const string NomFormatStateGridComptes = "xDataGridCptTableau";

        #region Variables Locales

        /// <summary>
        /// Stays null until the ImprimerCommand getter first reads it, then holds the created
        /// command.
        /// </summary>
        private DelegateCommand _imprimerCommand;

        #endregion Variables Locales

        #region Variables de propriete uniquement
        /// <summary>
        /// Within this file the counter is only ever set to 0: once in the constructor and again
        /// after each executed save.
        /// </summary>
        public int NoOrdreMax { get; set; }
        #endregion

        #region Constructeurs

        /// <summary>
        /// The handlers are attached to view-level properties and lookup tables rather than to one
        /// entity, so they run for whichever row is edited through those views and take that row
        /// from CurrentItems.
        /// </summary>
        public SaisiePlanComptableTableauModule()
        {
            // Runs the full account validation each time a SaisieParametragePCCompteUI instance is
            // validated.
            SaisieParametragePCCompteUIView.SaisieParametragePCCompteUIViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView>>(SaisieParametragePCCompteUIViewInstance_Validating);
            Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);

            // Checks that the alpha code stays unique among the rows held in CurrentEntities.
            CompteInfosBaseView.CodeAlphaProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<CompteInfosBase, CompteInfosBaseView, string>>(CodeAlphaProperty_Changing);

            CompteInfosComplView.CompteLieIdProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<CompteInfosCompl, CompteInfosComplView, Guid?>>(CompteLieIdProperty_Changing);
            // The debit and credit associated accounts share one handler, which compares the
            // proposed value with the current row as a whole.
            CompteParamSaisieView.CompteAssocieCreditProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<CompteParamSaisie, CompteParamSaisieView, string>>(CompteAssocieDebitCreditProperty_Changing);
            CompteParamSaisieView.CompteAssocieDebitProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<CompteParamSaisie, CompteParamSaisieView, string>>(CompteAssocieDebitCreditProperty_Changing);

            // Lookup events are keyed by the edited property, so two fields that use the same
            // lookup module (debit and credit) each get their own initialisation.
            CompteLookupModule.LookupEvents[CompteInfosComplView.CompteLieIdProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<CompteLookupParams>>(CompteLieId_Initialize);
            CompteIntervalleLookupModule.LookupEvents[CompteParamSaisieView.CompteAssocieCreditProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<CompteLookupParams>>(CompteAssocieDebitCredit_Initialize);
            CompteIntervalleLookupModule.LookupEvents[CompteParamSaisieView.CompteAssocieDebitProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<CompteLookupParams>>(CompteAssocieDebitCredit_Initialize);
            CompteLookupModule.LookupEvents[CompteInfosComplView.CompteCentralisateurIdProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<CompteLookupParams>>(CompteCentralisateurId_Initialize);
            ModeReglementLookupModule.LookupEvents[CompteParamSaisieView.ModeReglementIdProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<ModeReglementLookupParams>>(ModeReglementId_Initialize);

            NoOrdreMax = 0;
        }
        #endregion Constructeurs

        /// <summary>
        /// The order matters: the module owner is set up before base.OnInitialized, and the edit
        /// flag is given its starting value before its Changing handler is attached, so that first
        /// assignment never opens the save prompt.
        /// </summary>
        public override void OnInitialized()
        {
            VueModule.InitializeModuleOwner(this, null, true, true);

            // The table starts read-only, because DroitModificationTableau returns ReadOnly while
            // this flag is false.
            EstTableauEnModification = false;
            EstTableauEnModificationProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<ListOfEntities<SaisieParametragePCCompteUI>, SaisiePlanComptableTableauModule, bool>>(EstTableauEnModificationProperty_Changing);

            // This uses Changed rather than Changing, so the handler runs after the new
            // centralising account is stored and cannot reject it.
            CompteInfosComplView.CompteCentralisateurIdProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<CompteInfosCompl, CompteInfosComplView, Guid?>>(CompteCentralisateurIdProperty_Changed);

            base.OnInitialized();

            // The category lookup hook is attached only after base initialisation has run, unlike
            // the lookup hooks attached in the constructor.
            CategorieLookupModule.LookupEvents[CompteInfosComplView.CategorieIdProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<CategorieLookupParams>>(CategorieId_Initialize);
        }

        #region Propriétés de Fournisseur
        /// <summary>
        /// Resolved through InstanceFor on every access; this property keeps no reference of its
        /// own.
        /// </summary>
        private FournisseurDonneesParametresGeneraux FournisseurDonneesParametresGeneraux
        {
            get { return this.InstanceFor<FournisseurDonneesParametresGeneraux>(FournisseurDonneesParametresGeneraux.Description); }
        }

        /// <summary>
        /// Used for the linked-account check and for the existence test of associated debit and
        /// credit accounts.
        /// </summary>
        private FournisseurDonneesComptes FournisseurDonneesComptes
        {
            get { return this.InstanceFor<FournisseurDonneesComptes>(FournisseurDonneesComptes.DefaultDescription); }
        }

        #endregion

        #region Gestions des validations

        /// <summary>
        /// gestion de l'initialisation du numero d'Ordre
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Raised after the manager's save runs; the counter goes back to 0 each time.
            this.NoOrdreMax = 0;
        }

        /// <summary>
        /// validation Vue PlanComptableSaisieParam
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaisieParametragePCCompteUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView> e)
        {
            // The direct cast throws InvalidCastException if the row's account is not a Compte.
            Compte compteSaisieParam = (Compte)e.EntityView.UpdatingEntity.SaisieCompte.Compte;

            // Passes the account number from CompteInfosBase, the dossier's account-number and
            // third-party radical sizes, and a last flag that is true when the account has no Id
            // yet, which means it is being created.
            BusinessResult businessResult = CompteRules.ValiderNouvelleSaisieCompte(compteSaisieParam,
                    this.DossierId,
                    this.Exercice.Id,
                    compteSaisieParam.CompteInfosBase.Compte,
                    this.FournisseurDonneesParametresGeneraux,
                    this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte,
                    this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleRadicalTiers,
                    compteSaisieParam.Id.IsNullOrEmpty());
            // Merging keeps any result already on the event and adds the rule's errors to it.
            e.BusinessResult.Merge(businessResult);
        }

        #endregion

        #region Validating

        /// <summary>
        /// A cleared value (null) is accepted without any check; only a proposed linked account is
        /// tested against the current row's account.
        /// </summary>
        private void CompteLieIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CompteInfosCompl, CompteInfosComplView, Guid?> e)
        {
            if (e.ProposedValue.HasValue)
            {
                BusinessResult<Boolean> result = CompteRules.EstCompteLieCompteCourant(
                        this.CurrentItems.CurrentItem.SaisieCompte.Compte.Id,
                        e.ProposedValue.Value,
                        this.DossierId,
                        this.Exercice.Id,
                        this.FournisseurDonneesComptes);

                // The rule's errors become errors of the proposed value.
                e.BusinessResult.Merge(result);
            }
        }

        /// <summary>
        /// Handles both the debit and the credit field. A non-empty value that passes the identity
        /// rule is then checked for existence. An empty value is accepted once the identity rule
        /// passes.
        /// </summary>
        private void CompteAssocieDebitCreditProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CompteParamSaisie, CompteParamSaisieView, string> e)
        {
            BusinessResult result = CompteUIRules.EstCompteAssocieDebitCreditIdentique(e.ProposedValue, this.CurrentItems.CurrentItem);
            e.BusinessResult.Merge(result);

            // The existence query runs only when the identity rule left no error.
            if (e.BusinessResult.IsSuccess && !string.IsNullOrEmpty(e.ProposedValue))
            {
                BusinessResult<Boolean> result2 = this.FournisseurDonneesComptes.CompteExiste(this.DossierId, this.Exercice.Id, e.ProposedValue);
                e.BusinessResult.Merge(result2);

                // The prompt appears only if the existence query itself succeeded and reported the
                // account as missing; a failed query shows no prompt.
                if (CheckBusinessResult(result2) && !result2.Value)
                {
                    // Cancel rejects the typed value. Any other answer keeps it, so an account
                    // number that does not exist can still be stored after confirmation.
                    if (DialogBox.Confirm("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.CompteInexistantConfirmSaisie") == MessageBoxResult.Cancel)
                    {
                        e.CancelValue = true;
                    }
                }
            }
        }

        /// <summary>
        /// IsNullOrWhiteSpace already covers empty strings, so blank or whitespace-only codes skip
        /// the check entirely.
        /// </summary>
        private void CodeAlphaProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CompteInfosBase, CompteInfosBaseView, string> e)
        {
            if (!string.IsNullOrEmpty(e.ProposedValue) && !string.IsNullOrWhiteSpace(e.ProposedValue))
            {
                // The comparison ignores case: proposing "ABC" when a loaded row already has "abc"
                // adds the CodeAlphaExistant error.
                if (CurrentEntities.FindAll(saisieParamatragePC => StringHelper.EqualsIgnoreCase(saisieParamatragePC.SaisieCompte.Compte.CompteInfosBase.CodeAlpha, e.ProposedValue)).Count > 0)
                {
                    // The error is attached to the CodeAlpha property, with the rejected value as
                    // its argument.
                    e.BusinessResult.AddError(() => e.EntityView.CodeAlpha, BusinessErrorKindsCompta.Common.DonneeIncorrecte, ComptesErrorsCodes.CodeAlphaExistant, e.ProposedValue);
                }
            }
        }

        /// <summary>
        /// Acts only when the flag is about to leave true, that is when edit mode is being switched
        /// off, and only if rows are being edited.
        /// </summary>
        private void EstTableauEnModificationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ListOfEntities<SaisieParametragePCCompteUI>, SaisiePlanComptableTableauModule, bool> e)
        {
            if (e.CurrentValue)
            {
                if (CurrentItems.IsEditing)
                {
                    switch (DialogBox.ShowApplyUpdates())
                    {
                        // Yes saves the pending edits and lets the table become read-only.
                        case MessageBoxResult.Yes:
                            Manager.SaveExecutedDefault(sender);
                            break;
                        // No discards the pending edits and lets the table become read-only.
                        case MessageBoxResult.No:
                            Manager.CancelExecutedDefault(sender);
                            break;
                        // Any other answer cancels the change, so the table stays in edit mode
                        // with its edits kept.
                        default:
                            e.CancelValue = true;
                            break;
                    }
                }
            }
        }

        #endregion Validating

        #region Changed

        /// <summary>
        /// Associe une catégorie à un compte auxiliaire (client ou fournisseur) sur un nouveau numéro de compte centralisateur
        /// </summary>
        /// <param name="sender">Le UIModule</param>
        /// <param name="e">Les informations du changement</param>
        private void CompteCentralisateurIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CompteInfosCompl, CompteInfosComplView, Guid?> e)
        {
            // Clearing the centralising account does nothing. A new id is handed to the rule
            // together with the row's account and this module, and any failure is surfaced through
            // CheckBusinessResult.
            if (e.CurrentValue != null)
            {
                CheckBusinessResult(CompteUIRules.AssocierCategorieCompteCentralisateur(e.CurrentValue.Value, this.CurrentItems.CurrentItem.SaisieCompte.Compte, DossierId, Exercice.Id, this));
            }
        }

        #endregion Changed
        #region Titre

        /// <summary>
        /// The title is a localized format string filled with the alpha code of the current
        /// dossier's default exercice, formatted with the current UI culture.
        /// </summary>
        public override string TitreFenetre
        {
            get
            {
                return String.Format(CultureInfo.CurrentUICulture,
                        ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisiePlanComptableTVA.TitreFenetre", CultureInfo.CurrentUICulture),
                        this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).CodeAlphaExerciceParDefaut);
            }
        }

        #endregion Titre

        #region Accepting

        #region IsTableauEnModif

        /// <summary>
        /// Setting this value raises the Changing event handled in
        /// EstTableauEnModificationProperty_Changing, which can cancel the change.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<SaisieParametragePCCompteUI>>.ViewValueProperty<SaisiePlanComptableTableauModule, bool> EstTableauEnModificationProperty = new ViewBase<ListOfEntities<SaisieParametragePCCompteUI>>.ViewValueProperty<SaisiePlanComptableTableauModule, bool>("EstTableauEnModification");
        public bool EstTableauEnModification
        {
            get { return this.GetValue(EstTableauEnModificationProperty); }
            set { this.SetValue(EstTableauEnModificationProperty, value); }
        }

        /// <summary>
        /// Returns Update while the table is in edit mode and ReadOnly otherwise; the DependOn
        /// attribute ties it to EstTableauEnModification.
        /// </summary>
        [DependOn("EstTableauEnModification")]
        public RightType DroitModificationTableau
        {
            get { return this.EstTableauEnModification ? RightType.Update : RightType.ReadOnly; }
        }
        #endregion IsTableauEnModif

        /// <summary>
        /// The dossier is loaded again on every read, using the dossier id of the default
        /// EntreeComptaUIContext. The result is false unless the load succeeds and the dossier is
        /// flagged EstEtalon.
        /// </summary>
        public bool EstDossierEtalon
        {
            get
            {
                var result = InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);

                if (CheckBusinessResult(result) && result != null && result.Value != null && result.Value.EstEtalon)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Each read loads the dossier through EstDossierEtalon. A failed load gives Collapsed.
        /// </summary>
        public Visibility VisibiliteFavori
        {
            get
            {
                if (EstDossierEtalon)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Same test as VisibiliteFavori, returned as a bool.
        /// </summary>
        public bool DroitFavoriOrdre
        {
            get
            {
                if (EstDossierEtalon)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }

        #endregion

        #region Init Lookup

        /// <summary>
        /// Initialiser les paramètres du lookup Compte
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompteCentralisateurId_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            // The lookup lists only accounts of this module's exercice and dossier.
            e.Params.Filtres.FiltreCompte.ExerciceId = this.Exercice.Id;
            e.Params.Filtres.FiltreCompte.DossierId = this.DossierId;
            // On affiche uniquement les comptes centralisateurs
            e.Params.FiltrePersoLookup = compte => compte.CompteInfosBase.TypeCompte == Enumerations.TypeCompte.Centralisateur;
            // The same centralising-account filter is applied to etalon entries, whose TypeCompte
            // sits directly on the item.
            e.Params.FiltrePersoLookupEtalon = compte => compte.TypeCompte == Enumerations.TypeCompte.Centralisateur;
            // Automatic creation is allowed here, while manual creation from the lookup is not.
            e.Params.AutoriseCreationAutomatique = true;
            e.Params.AutoriseCreationManuelle = false;
            e.Params.ActiverGestionEtalon = true;
        }

        /// <summary>
        /// Initialiser les paramètres du lookup Compte
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompteLieId_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            e.Params.Filtres.FiltreCompte.ExerciceId = this.Exercice.Id;
            e.Params.Filtres.FiltreCompte.DossierId = this.DossierId;
            // On interdit la création automatique
            e.Params.AutoriseCreationAutomatique = false;
            // Manual creation is refused as well, so only existing accounts can be chosen as the
            // linked account.
            e.Params.AutoriseCreationManuelle = false;
        }

        /// <summary>
        /// Initialiser les paramètres du lookup Compte
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompteAssocieDebitCredit_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            e.Params.Filtres.FiltreCompte.ExerciceId = this.Exercice.Id;
            e.Params.Filtres.FiltreCompte.DossierId = this.DossierId;
            // A number not found in the lookup can still be typed;
            // CompteAssocieDebitCreditProperty_Changing then asks for confirmation.
            e.Params.AutoriseSaisieInexistant = true;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = false;
            e.Params.AutoriseCreationManuelle = false;
        }

        /// <summary>
        /// Initialiser les paramètres du lookup Mode de règlement
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModeReglementId_Initialize(object sender, InitializeLookupModuleEventArgs<ModeReglementLookupParams> e)
        {
            // Payment modes are limited to the current dossier and exercice.
            e.Params.DossierId = DossierId;
            e.Params.ExerciceId = Exercice.Id;
        }

        /// <summary>
        /// Paramètre du lookup CategorieId
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CategorieId_Initialize(object sender, InitializeLookupModuleEventArgs<CategorieLookupParams> e)
        {
            e.Params.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId; // Affichage en consultation quel que soit le dossier sélectionné
            e.Params.EstCategorieConsultation = true;
            // Unlike the associated-account lookups, an unknown category cannot be typed here,
            // although automatic creation stays enabled.
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
        }

        #endregion Init Lookup

        #region IVueModule

        /// <summary>
        /// Resolved through InstanceFor on each access.
        /// </summary>
        public VueModule VueModule { get { return this.InstanceFor<VueModule>(VueModule.DefaultDescription); } }

        public string CodeFenetre
        {
            // The window code returned for this screen.
            get { return CstVueCodeFenetre.SaisiePlanComptableTableau; }
        }

        /// <summary>
        /// Until this is called, ConstruireMainFormatState is not handled here and no default
        /// layout is supplied. Each call adds one more subscription.
        /// </summary>
        public void BrancherVueModule(UIForm uiFormMetier)
        {
            VueModule.ActualiserUIFormMetier(uiFormMetier);
            VueModule.ConstruireMainFormatState += VueModule_ConstruireMainFormatState;
        }

        /// <summary>
        /// Uses the layout extracted from the serialized value; when extraction returns null, the
        /// built-in default layout is used instead.
        /// </summary>
        private void VueModule_ConstruireMainFormatState(object sender, MainFormatStateApresChargementEventArgs e)
        {
            MainFormatState mainFormatState = VueHelper.ExtraireFormatState(e.ValeurSerialisee);


            if (mainFormatState == null)
            {
                mainFormatState = CreerFormatStateParDefaut();
            }

            e.FormatState = mainFormatState;
        }

        /// <summary>
        /// Builds a layout with one grid of 34 columns: x01 to x12 are Visible and x13 to x34 are
        /// Favori. The grid is sorted by account number.
        /// </summary>
        private static MainFormatState CreerFormatStateParDefaut()
        {
            MainFormatState result = new MainFormatState() { FormatStates = new List<FormatStateElementBase>(), IdForm = CodeIdForm };
            #region Creation du format state de la grid des comptes

            ExtendedDataGridFormatState formatStateGrid = new ExtendedDataGridFormatState();
            formatStateGrid.Name = NomFormatStateGridComptes;
            formatStateGrid.ColumnFormatStates = new List<ExtendedDataGridColumnFormatState>();


            // The account-column width comes from the application resource
            // xKeyDataGridLengthCompte, parsed as an invariant-culture integer. FindResource
            // throws if the key is missing, and int.Parse throws if the text is not an integer.
            int tailleMaximiseeCompte = int.Parse(System.Windows.Application.Current.FindResource("xKeyDataGridLengthCompte").ToString(), CultureInfo.InvariantCulture);

            #region Ajout de la liste des colonnes
            // Each entry gives a column name, a visibility and a width. The five account columns
            // (x01, x06, x11, x12, x15) use the resource width; the others use fixed widths.
            formatStateGrid.ColumnFormatStates.Add("x01ColCompte",                  EnumVisibiliteColonne.Visible, tailleMaximiseeCompte);
            formatStateGrid.ColumnFormatStates.Add("x02ColLibelleCompte",           EnumVisibiliteColonne.Visible, 250);
            formatStateGrid.ColumnFormatStates.Add("x03ColCodeAlphaCompte",         EnumVisibiliteColonne.Visible, 80);
            formatStateGrid.ColumnFormatStates.Add("x04ColLibelleReprisEnSaisie",   EnumVisibiliteColonne.Visible, 250);
            formatStateGrid.ColumnFormatStates.Add("x05ColTypeCompte",              EnumVisibiliteColonne.Visible, 80);
            formatStateGrid.ColumnFormatStates.Add("x06ColCompteCentralisateur",    EnumVisibiliteColonne.Visible, tailleMaximiseeCompte);
            formatStateGrid.ColumnFormatStates.Add("x07ColLettrableManuel",         EnumVisibiliteColonne.Visible, 80);
            formatStateGrid.ColumnFormatStates.Add("x08ColLettrageAuto",            EnumVisibiliteColonne.Visible, 80);
            formatStateGrid.ColumnFormatStates.Add("x09ColDetailANNonLettres",      EnumVisibiliteColonne.Visible, 80);
            formatStateGrid.ColumnFormatStates.Add("x10ColComptePointable",         EnumVisibiliteColonne.Visible, 80);
            formatStateGrid.ColumnFormatStates.Add("x11ColCompteAssocieDebit",      EnumVisibiliteColonne.Visible, tailleMaximiseeCompte);
            formatStateGrid.ColumnFormatStates.Add("x12ColCompteAssocieCredit",     EnumVisibiliteColonne.Visible, tailleMaximiseeCompte);
            // From here on, columns are created with Favori visibility rather than Visible.
            formatStateGrid.ColumnFormatStates.Add("x13ColCentralisationGL",        EnumVisibiliteColonne.Favori,  80);
            formatStateGrid.ColumnFormatStates.Add("x14ColSensSaisie",              EnumVisibiliteColonne.Favori,  80);
            formatStateGrid.ColumnFormatStates.Add("x15ColCompteLie",               EnumVisibiliteColonne.Favori,  tailleMaximiseeCompte);
            formatStateGrid.ColumnFormatStates.Add("x16ColModeReglement",           EnumVisibiliteColonne.Favori,  80);
            formatStateGrid.ColumnFormatStates.Add("x17ColDelaiApresDtFacture",     EnumVisibiliteColonne.Favori,  80);
            formatStateGrid.ColumnFormatStates.Add("x18ColTypeReglement",           EnumVisibiliteColonne.Favori,  80);
            formatStateGrid.ColumnFormatStates.Add("x19ColDelaiApresFinDecade",     EnumVisibiliteColonne.Favori,  80);
            formatStateGrid.ColumnFormatStates.Add("x20ColUniteDelaiReglement",     EnumVisibiliteColonne.Favori,  80);
            formatStateGrid.ColumnFormatStates.Add("x21ColQuantite1EstSaisie",      EnumVisibiliteColonne.Favori,  80);
            formatStateGrid.ColumnFormatStates.Add("x22ColQuantite1Libelle",        EnumVisibiliteColonne.Favori,  120);
            formatStateGrid.ColumnFormatStates.Add("x23ColQuantite1Unite",          EnumVisibiliteColonne.Favori,  80);
            formatStateGrid.ColumnFormatStates.Add("x24ColQuantite2EstSaisie",      EnumVisibiliteColonne.Favori,  80);
            formatStateGrid.ColumnFormatStates.Add("x25ColQuantite2Libelle",        EnumVisibiliteColonne.Favori,  120);
            formatStateGrid.ColumnFormatStates.Add("x26ColQuantite2Unite",          EnumVisibiliteColonne.Favori,  80);
            formatStateGrid.ColumnFormatStates.Add("x27ColNumeroEstSaisi",          EnumVisibiliteColonne.Favori,  80);
            formatStateGrid.ColumnFormatStates.Add("x28ColNumeroLibelle",           EnumVisibiliteColonne.Favori,  120);
            formatStateGrid.ColumnFormatStates.Add("x29ColDate1EstSaisie",          EnumVisibiliteColonne.Favori,  80);
            formatStateGrid.ColumnFormatStates.Add("x30ColDate1Libelle",            EnumVisibiliteColonne.Favori,  120);
            formatStateGrid.ColumnFormatStates.Add("x31ColDate2EstSaisie",          EnumVisibiliteColonne.Favori,  80);
            formatStateGrid.ColumnFormatStates.Add("x32ColDate2Libelle",            EnumVisibiliteColonne.Favori,  120);
            formatStateGrid.ColumnFormatStates.Add("x33Commentaire",                EnumVisibiliteColonne.Favori,  250);
            formatStateGrid.ColumnFormatStates.Add("x34BeneficiaireDas2",           EnumVisibiliteColonne.Favori,  80);
            #endregion

            // Find returns null when no column has that name, so the name must match the x01 entry
            // added above. The grid then sorts on that column first, in ascending order.
            ExtendedDataGridColumnFormatState comptexFormatSate = formatStateGrid.ColumnFormatStates.Find(p => p.Name.Equals("x01ColCompte"));
            comptexFormatSate.SortOrder = 0;
            comptexFormatSate.SortDirection = System.ComponentModel.ListSortDirection.Ascending;

            result.FormatStates.Add(formatStateGrid);
            #endregion

            return result;
        }

        #endregion IVueModule

        //Permet de spécifier les state que l'on charge par defaut sur la liste des comptes du plan comptable TVA
        protected override void InitialiserFiltreDefaut(FiltrePlanComptable filtrePC)
        {
            // Base defaults are applied first. Then Mouvementes is set to false and auxiliary and
            // centralising accounts are turned on, replacing whatever base set for those three.
            base.InitialiserFiltreDefaut(filtrePC);
            filtrePC.Mouvementes = false;
            filtrePC.ComptesAuxiliaires = true;
            filtrePC.ComptesCentralisateurs = true;
        }

        protected override FiltrePlanComptable CreerFiltreEntity()
        {
            return base.CreerFiltreEntity();
        }

        #region Commandes

        public DelegateCommand ImprimerCommand
        {
            get
            {
                // The command is created on the first read and the same instance is returned
                // afterwards.
                if (_imprimerCommand == null)
                    _imprimerCommand = new DelegateCommand("ImprimerCommand", typeof(SaisiePlanComptableTVAModule), ImprimerCommand_Execute);
                return _imprimerCommand;
            }
        }

        private void ImprimerCommand_Execute(object parameter)
        {
            // A parameter that is not an ExtendedDataGrid is ignored and nothing is shown.
            ExtendedDataGrid dataGridCtrl = parameter as ExtendedDataGrid;
            if (dataGridCtrl != null)
            {
                ExtendedDataGridReportHelper.ShowDialog(dataGridCtrl);
            }
        }

        /// <summary>
        /// Builds a report manager over the grid, calls ExportToPDF with null, then opens the
        /// report dialog.
        /// </summary>
        public static void ImprimerDataGrid(ExtendedDataGrid dataDrid)
        {
            ExtendedDataGridReportManager reportManager = new ExtendedDataGridReportManager(dataDrid);
            reportManager.ExportToPDF(null);
            reportManager.ShowDialog();
        }

        /// <summary>
        /// La commande OuvrirParametragePlanComptableCommand permet d'ouvrir la fenêtre de paramétrage du plan comptable.
        /// </summary>
        public ViewCommand OuvrirParametragePlanComptableCommand
        {
            get { return this.GetValue(OuvrirParametragePlanComptableCommandProperty); }
        }

        public static readonly ViewCommandProperty<SaisiePlanComptableTableauModule> OuvrirParametragePlanComptableCommandProperty = new ViewCommandProperty<SaisiePlanComptableTableauModule>("OuvrirParametragePlanComptableCommand", OuvrirParametragePlanComptableCommandProperty_Execute);
        private static void OuvrirParametragePlanComptableCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisiePlanComptableTableauModule> e)
        {
            // Without the chart-of-accounts settings right, only an error message is shown.
            if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Parametres.ParametresPlanComptable))
            {
                // With no view or no current row, the settings form opens without an account.
                // Otherwise it opens on the current row's account number.
                if (e.EntityView == null || e.EntityView.CurrentItems.CurrentItem == null)
                    UIFormProxy<SaisieParametragePCFormProxy>.Instance.Show();
                else
                    UIFormProxy<SaisieParametragePCFormProxy>.Instance.Show(e.EntityView.CurrentItems.CurrentItem.SaisieCompte.Compte.CompteInfosBase.Compte);
            }
            else
            {
                DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationJournalForm.MsgErreurDroit", MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// La commande RecopierLibelleSurLibelleEnSaisieCommand permet de recopier le libellé sur le libellé repris en saisie.
        /// </summary>
        public ViewCommand RecopierLibelleSurLibelleEnSaisieCommand
        {
            get { return this.GetValue(RecopierLibelleSurLibelleEnSaisieCommandProperty); }
        }

        public static readonly ViewCommandProperty<SaisiePlanComptableTableauModule> RecopierLibelleSurLibelleEnSaisieCommandProperty = new ViewCommandProperty<SaisiePlanComptableTableauModule>("RecopierLibelleSurLibelleEnSaisieCommand", RecopierLibelleSurLibelleEnSaisieCommandProperty_Execute);
        private static void RecopierLibelleSurLibelleEnSaisieCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisiePlanComptableTableauModule> e)
        {
            // A null exercice label leaves the entry label unchanged. The command needs a current
            // row.
            if (e.EntityView.CurrentItems.CurrentItem.SaisieCompte.Compte.CompteInfosExercice.Libelle != null)
            {
                // An edit is started on CompteParamSaisie first if none is open, so the copied
                // label becomes part of an edit that can later be saved or cancelled.
                if (!(e.EntityView.CurrentItems.CurrentItem.SaisieCompte.Compte.CompteParamSaisie.IsEditing))
                {
                    e.EntityView.CurrentItems.CurrentItem.SaisieCompte.Compte.CompteParamSaisie.BeginEdit();
                }

                e.EntityView.CurrentItems.CurrentItem.SaisieCompte.Compte.CompteParamSaisie.Libelle = e.EntityView.CurrentItems.CurrentItem.SaisieCompte.Compte.CompteInfosExercice.Libelle;
            }
        }

        /// <summary>
        /// La commande ModifierTableauCommand permet modifier le tableau.
        /// </summary>
        public ViewCommand ModifierTableauCommand
        {
            get { return this.GetValue(ModifierTableauCommandProperty); }
        }

        public static readonly ViewCommandProperty<SaisiePlanComptableTableauModule> ModifierTableauCommandProperty = new ViewCommandProperty<SaisiePlanComptableTableauModule>("ModifierTableauCommand", ModifierTableauCommandProperty_Execute);
        private static void ModifierTableauCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisiePlanComptableTableauModule> e)
        {
            // The flag is toggled only when the command is called without a parameter; with any
            // parameter nothing happens. Switching the flag off still goes through the save prompt
            // in EstTableauEnModificationProperty_Changing.
            if(e.Parameter==null)
                e.EntityView.EstTableauEnModification = !e.EntityView.EstTableauEnModification;
        }
        #endregion

        /// <summary>
        /// Asks the base class for the All level of account content.
        /// </summary>
        protected override Enumerations.NiveauContenuCompte DonnerNiveauContenuCompte()
        {
            return Enumerations.NiveauContenuCompte.All;
        }
    }
}
