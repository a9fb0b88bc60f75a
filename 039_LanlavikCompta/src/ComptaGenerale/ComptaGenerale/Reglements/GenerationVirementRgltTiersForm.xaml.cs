/*
 * Drives a screen that generates a SEPA credit-transfer file for one lot of third-party payments
 * and then records the transfer on that lot. The form only creates the module. InitialiserContexte
 * loads the dossier's transfer preferences and the transfer lots for the dossier and target
 * third-party type, then positions on a lot. Each later change of current lot resets the lot
 * number and the two dates. Saving runs Manager_SaveExecuted, a chain of steps that each run only
 * while the shared BusinessResult is successful and e.Success is still true: validation,
 * confirmations, folder creation, streamed file download and saving the lot.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Lanlavik.Compta;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Views;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.IO;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    public partial class GenerationVirementRgltTiersForm : ContexteFormBase
    {
        /// <summary>
        /// Typed access to the module that InitializeModule stores in InternalModule; the cast
        /// fails if a module of another type is stored there.
        /// </summary>
        public GenerationVirementRgltTiersModule Module
        {
            get { return (GenerationVirementRgltTiersModule)InternalModule; }
        }

        public GenerationVirementRgltTiersForm()
        {
            InitializeComponent();
            InitializeModule();
        }

        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<GenerationVirementRgltTiersModule>();
        }
    }

    /// <summary>
    /// Lists ReglementTiersLot entities through ReglementTiersLotView rows and holds the editable
    /// lot number and dates for the current lot. A caller passes the dossier, target tiers type and
    /// optional lot through InitialiserContexte.
    /// </summary>
    public class GenerationVirementRgltTiersModule : UIListModule<ReglementTiersLot, ReglementTiersLotView>, IContexteInitialiseur<ParamGenerationVirementRglTiersUI>
    {
        /// <summary>
        /// Prefix for every resource key below; each message key is this prefix followed by one of
        /// the suffix constants, e.g. CstResourcesContext + CstErreurAucunLotVirement.
        /// </summary>
        private const string CstResourcesContext = "ComptaGenerale.ComptaGenerale.Reglements.GenerationVirementRgltTiersForm";

        private const string CstLibelleFichierGenere = ".LibelleFichierGenere";
        private const string CstErreurDtVirementObligatoire = ".ErreurDtVirementObligatoire";
        private const string CstErreurDtExecutionObligatoire = ".ErreurDtExecutionObligatoire";
        private const string CstErreurDtExecutionAnterieureDtVirement = ".ErreurDtExecutionAnterieureDtVirement";
        private const string CstErreurNumeroLotObligatoire = ".ErreurNumeroLotObligatoire";
        private const string CstErreurAucunLotVirement = ".ErreurAucunLotVirement";
        private const string CstMsgConfirmRegenerationVirement = ".MsgConfirmRegenerationVirement";
        private const string CstMsgRegenerationVirement = ".MsgRegenerationVirement";
        private const string CstMsgConfirmEcraserFichierSEPA = ".MsgConfirmEcraserFichierSEPA";
        private const string CstMsgGenerationVirementTerminee = ".MsgGenerationVirementTerminee";
        private const string CstErreurPreferenceRepertoireSEPA = ".ErreurPreferenceRepertoireSEPA";
        private const string CstErreurAccesRepertoireSEPA = ".ErreurAccesRepertoireSEPA";
        private const string CstErreurEcritureFichierSEPA = ".ErreurEcritureFichierSEPA";

        /// <summary>
        /// View properties backing NumeroLot, DateVirement and DateExecution; they are created in
        /// the static constructor.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<ReglementTiersLot>>.ViewValueProperty<GenerationVirementRgltTiersModule, String> NumeroLotProperty; 
        public static readonly ViewBase<ListOfEntities<ReglementTiersLot>>.ViewValueProperty<GenerationVirementRgltTiersModule, DateTime?> DateVirementProperty; 
        public static readonly ViewBase<ListOfEntities<ReglementTiersLot>>.ViewValueProperty<GenerationVirementRgltTiersModule, DateTime?> DateExecutionProperty;

        /// <summary>
        /// False while InitialiserContexte runs, so CurrentItemsProperty_CurrentItemChange does not
        /// show the regeneration warning during the initial positioning. InitialiserContexte
        /// reports that case through its own result instead, and its finally block sets the flag
        /// back to true even if loading throws.
        /// </summary>
        private bool _estInitialise;

        /// <summary>
        /// Dossier transfer preferences; null until InitialiserContexte loads them. While null, the
        /// file name label is empty and saving stops at its first step.
        /// </summary>
        private CO_PrefRgltFrs PrefRgltFrs { get; set; }

        private Guid DossierId { get; set; }

        private ReglementTypeTiers TypeTiersCible { get; set; }

        /// <summary>
        /// Lot requested by the caller; afterwards overwritten with the Id of each new current lot.
        /// </summary>
        private Guid? LotReglementId { get; set; }

        public string NumeroLot
        {
            get { return GetValue(NumeroLotProperty); }
            set { SetValue(NumeroLotProperty, value); }
        }
        public DateTime? DateVirement
        {
            get { return GetValue(DateVirementProperty); }
            set { SetValue(DateVirementProperty, value); }
        }
        public DateTime? DateExecution
        {
            get { return GetValue(DateExecutionProperty); }
            set { SetValue(DateExecutionProperty, value); }
        }

        /// <summary>
        /// Droit de positionnement sur l'écran permettant de générer le fichier de virement SEPA, toujours en consultation.
        /// Le droit d'exécution de la tâche de la génération du fichier de virement SEPA est controlé dans l'UI, lorsque l'utilisateur clique sur "Enregistrer".
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public RightType GenerationRightType
        {
            // Depends only on whether a lot is current; the lot's status and generation state play
            // no part here.
            get
            {
                if (CurrentItems.CurrentItem == null)
                    return RightType.None;
                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Retourne le nom du fichier SEPA.
        /// </summary>
        [DependOn("NumeroLot")]
        [DependOn("CurrentItems.CurrentPosition")]
        public string LibelleNomFichierSEPA
        {
            get
            {
                // Empty text unless preferences, their folder path and a current lot all exist.
                // The file name uses the dossier code, the lot's account and NumeroLot, which is
                // why the property is refreshed on NumeroLot and position changes.
                if (PrefRgltFrs != null && !PrefRgltFrs.CheminFichierVirt.IsNullOrEmpty() && CurrentItems.CurrentItem != null)
                {
                    return ApplicationResources.Instance.GetString(
                        CstResourcesContext + CstLibelleFichierGenere,
                        PrefRgltFrs.CheminFichierVirt + GenerationVirementSEPARules.ObtenirNomFichierSepa(PrefRgltFrs, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Code, CurrentItems.CurrentItem.Compte.CompteInfosBase.Compte, NumeroLot));
                }
                return String.Empty;
            }
        }

        static GenerationVirementRgltTiersModule()
        {
            NumeroLotProperty = new ViewBase<ListOfEntities<ReglementTiersLot>>.ViewValueProperty<GenerationVirementRgltTiersModule, string>("NumeroLot", ViewPropertyOptions.NeedEdit);
            DateVirementProperty = new ViewBase<ListOfEntities<ReglementTiersLot>>.ViewValueProperty<GenerationVirementRgltTiersModule, DateTime?>("DateVirement", ViewPropertyOptions.NeedEdit);
            DateExecutionProperty = new ViewBase<ListOfEntities<ReglementTiersLot>>.ViewValueProperty<GenerationVirementRgltTiersModule, DateTime?>("DateExecution", ViewPropertyOptions.NeedEdit);

            // Lot number input is limited to 8 characters; ValiderSaisieNumeroDates checks its
            // content separately.
            NumeroLotProperty.MaxLength = 8;
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe 
        /// <see cref="GenerationVirementRgltTiersModule"/>.
        /// </summary>
        public GenerationVirementRgltTiersModule()
        {
            // Behaviour is event-driven: saving runs Manager_SaveExecuted, creation of the list
            // view adds the sort order, and each change of current lot refreshes the lot number
            // and dates.
            Manager.SaveExecuted += Manager_SaveExecuted;
            CurrentItemsProperty.Created += CurrentItemsProperty_Created;
            CurrentItemsProperty.CurrentItemChange += CurrentItemsProperty_CurrentItemChange;
        }

        /// <summary>
        /// Initialise le module.
        /// </summary>
        /// <param name="contexte"></param>
        public void InitialiserContexte(ParamGenerationVirementRglTiersUI contexte)
        {
            try
            {
                _estInitialise = false;
                if (contexte != null)
                {
                    DossierId = contexte.DossierId;
                    TypeTiersCible = contexte.TypeTiersCible;
                    LotReglementId = contexte.LotReglementId;
                    BusinessResult resultat = new BusinessResult();

                    // Charger les préférences de virement SEPA du dossier.
                    var resultPref = InstanceFor<RgltFrsPrefDataProvider>(RgltFrsPrefDataProvider.Description).ChargerSynthese(contexte.DossierId);

                    // Merging into resultat lets the single CheckBusinessResult at the end report
                    // whichever step failed. If the preferences come back null without an error,
                    // no lots are loaded and no message is added.
                    resultat.Merge(resultPref);
                    if (resultat.IsSuccess && resultPref.Value != null)
                    {
                        PrefRgltFrs = resultPref.Value;

                        // Charger les lots de virements.
                        resultat.Merge(ChargerLots());
                        if (resultat.IsSuccess)
                        {
                            if (LotReglementId != null)
                            {
                                // Positionner l'affichage sur le lot de règlement demandé.
                                var rglt = CurrentItems.FirstOrDefault(i => GuidHelper.IsEqual(i.Id, LotReglementId.Value));
                                // If the requested lot exists but the view refuses to move to it,
                                // the request is dropped. If it is not in the list at all, the
                                // position stays wherever loading left it.
                                if (rglt != null && !CurrentItems.MoveCurrentTo(rglt))
                                    LotReglementId = null;
                            }
                            else
                            {
                                // Positionner l'affichage sur le premier dû non généré.
                                PositionnementPremierReglement();
                            }

                            if (CurrentItems.CurrentItem != null)
                            {
                                // Opening directly on an already generated lot reports the
                                // regeneration message through the result, since _estInitialise
                                // suppresses the handler's own message at this point.
                                if (CurrentItems.CurrentItem.EstVirementGenere())
                                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, CstResourcesContext + CstMsgRegenerationVirement);
                            }
                        }
                    }

                    CheckBusinessResult(resultat);
                }
            }
            finally
            {
                _estInitialise = true;
            }
        }

        /// <summary>
        /// Positionner l'affichage sur le premier dû non généré.
        /// </summary>
        private void PositionnementPremierReglement()
        {
            // Prefers the first lot, in view order, whose status is Du and whose transfer has not
            // been generated; otherwise it falls back to the first lot.
            var rglt = CurrentItems.FirstOrDefault(i => i.StatutReglement.Equals(StatutReglementEcheance.Du) && !i.EstVirementGenere());
            if (rglt != null)
                CurrentItems.MoveCurrentTo(rglt);
            else
                CurrentItems.MoveCurrentToFirst();
        }

        private void CurrentItemsProperty_Created(object sender, ListPropertyEventArgs<ReglementTiersLotView> e)
        {
            // The sort order added here decides which lot PositionnementPremierReglement and
            // MoveCurrentToFirst find first.
            e.ListView.SortDescriptions.AddRange(ReglementTiersLotView.DonnerTris());
        }

        private void CurrentItemsProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<ReglementTiersLotView> e)
        {
            // With no new current lot, all three values end up null.
            DateTime? dtVirement = null;
            DateTime? dtExecution = null;
            string numLot = null;
            if (e.NewCurrentItem != null)
            {
                LotReglementId = e.NewCurrentItem.Id;
                // Default dates are today's date from the UI context, with the time part dropped.
                dtVirement = EntreeComptaUIContext.DefaultContext.DateJour.Date;
                dtExecution = dtVirement;

                if (e.NewCurrentItem.EstVirementGenere())
                {
                    if(_estInitialise)
                        CheckBusinessError(COBusinessErrorKinds.DonneeIncorrecte, CstResourcesContext + CstMsgRegenerationVirement);

                    // For a generated lot already marked Regle, the stored transfer and execution
                    // dates replace the defaults. A generated lot with any other status keeps
                    // today's date.
                    if (e.NewCurrentItem.StatutReglement == StatutReglementEcheance.Regle)
                    {
                        dtVirement = e.NewCurrentItem.DateVirement;
                        dtExecution = e.NewCurrentItem.DateExecutionVirement;
                    }
                }

                numLot = NumeroLot;
                // The lot number is carried over from the previous lot when both share the same
                // CompteReglementId. On the first selection or a change of account it is reloaded
                // from the service for that account and payment type. If that call fails the
                // previous number is kept; if it succeeds with no value the number becomes null.
                if(e.OldCurrentItem == null || !GuidHelper.IsEqual(e.NewCurrentItem.CompteReglementId, e.OldCurrentItem.CompteReglementId))
                {
                    //Pour le premier lot modulé, on recherche le dernier numéro de lot utilisé pour un règlement de ce compte tiers avec le même type de règlement.
                    var result = ServiceProviderHelper<IReglementService>.Instance.ChargerReglementTiersCptTypeRglt(e.NewCurrentItem.DossierId, e.NewCurrentItem.CompteReglementId, e.NewCurrentItem.TypeReglement);
                    if (e.ListView.Module.CheckBusinessResult(result))
                        numLot = result.Value?.NumeroLotVirement;
                }
            }

            // The three properties are registered with NeedEdit, so an edit is opened before they
            // are assigned.
            if (!IsEditing)
                this.BeginEdit();

            DateVirement = dtVirement;
            DateExecution = dtExecution;
            NumeroLot = numLot;
        }

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            BusinessResult resultat = new BusinessResult();

            // Without a current lot or loaded preferences the save is marked failed and every
            // later step is skipped, with no message.
            e.Success = CurrentItems.CurrentItem != null && PrefRgltFrs != null;

            // Validation des saisies.
            if (e.Success)
                resultat.Merge(ValiderSaisieNumeroDates());

            if (resultat.IsSuccess && e.Success)
            {
                // A lot whose entity already has a DateVirement was generated before, so the user
                // must confirm regeneration. Answering No sets e.Success to false and the
                // remaining steps are skipped silently.
                if (CurrentItems.CurrentItem.DateVirement != null)
                    e.Success = MessageBoxResult.Yes == DialogBox.ShowMessage(CstResourcesContext + CstMsgConfirmRegenerationVirement, MessageBoxButton.YesNo);
            }

            if (resultat.IsSuccess && e.Success)
                resultat.Merge(CreerRepertoireFichierVirement());

            string nomFichierVirementSEPA = null;
            string nomFichierComplet = null;
            if(resultat.IsSuccess && e.Success)
            {
                nomFichierVirementSEPA = GenerationVirementSEPARules.ObtenirNomFichierSepa(PrefRgltFrs, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Code, CurrentItems.CurrentItem.Compte.CompteInfosBase.Compte, NumeroLot);
                nomFichierComplet = Path.Combine(PrefRgltFrs.CheminFichierVirt, nomFichierVirementSEPA);
            }

            // CreerFichierResultatVirementSEPA opens the file with FileMode.CreateNew, which fails
            // if the file exists. An existing file is therefore deleted here once the user agrees;
            // refusing cancels the save.
            if (resultat.IsSuccess && e.Success && File.Exists(nomFichierComplet))
            {
                if (MessageBoxResult.Yes == DialogBox.ShowMessage(CstResourcesContext + CstMsgConfirmEcraserFichierSEPA, MessageBoxButton.YesNo, nomFichierComplet))
                {
                    try
                    {
                        File.Delete(nomFichierComplet);
                    }
                    catch (Exception ex)
                    {
                        // A failed delete becomes a business error, which stops the chain before
                        // generation.
                        resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, CstResourcesContext + CstErreurEcritureFichierSEPA, PrefRgltFrs.CheminFichierVirt, ex.Message); 
                    }
                }
                else
                    e.Success = false;
            }

            if (resultat.IsSuccess && e.Success)
                resultat.Merge(CreerFichierResultatVirementSEPA(nomFichierComplet));

            // The lot is saved only after the file was written, so a failed download leaves the
            // lot unsaved.
            if (resultat.IsSuccess && e.Success)
                resultat.Merge(EnregistrerReglementTiersLot());

            // CheckBusinessResult reports any collected error. The completion message shows only
            // the file name, not the folder.
            if (CheckBusinessResult(resultat) && e.Success)
                DialogBox.ShowMessage(CstResourcesContext + CstMsgGenerationVirementTerminee, MessageBoxButton.OK, nomFichierVirementSEPA);
        }

        private BusinessResult CreerRepertoireFichierVirement()
        {
            BusinessResult resultat = new BusinessResult();

            // A null, empty or whitespace-only path is rejected before any file-system call.
            if (PrefRgltFrs.CheminFichierVirt == null || PrefRgltFrs.CheminFichierVirt.Trim().IsEmpty())
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, CstResourcesContext + CstErreurPreferenceRepertoireSEPA);
            else
            {
                try
                {
                    // CreateDirectory also succeeds when the folder already exists, so this step
                    // only ensures it is there. The listed path and access exceptions become a
                    // business error carrying the path and the exception text; other exceptions
                    // propagate.
                    Directory.CreateDirectory(PrefRgltFrs.CheminFichierVirt);
                }
                catch (Exception ex) when ((ex is IOException) || (ex is UnauthorizedAccessException) || (ex is ArgumentException)
                    || (ex is ArgumentNullException) || (ex is PathTooLongException) || (ex is DirectoryNotFoundException) || (ex is NotSupportedException))
                {
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, CstResourcesContext + CstErreurAccesRepertoireSEPA, PrefRgltFrs.CheminFichierVirt, ex.Message);
                }
            }

            return resultat;
        }

        private BusinessResult CreerFichierResultatVirementSEPA(string nomFichierComplet)
        {
            // Lancer la génération du fichier de virement SEPA.
            BusinessResult resultat = new BusinessResult();

            IReglementStreamingService service = ServiceProviderHelper<IReglementStreamingService>.Instance;
            try
            {
                // DateVirement.Value and DateExecution.Value are non-null here because
                // ValiderSaisieNumeroDates ran earlier in the save chain.
                using (StreamResponse stream = service.GenererVirementSEPA(new ParamGenerationVirementSEPA
                                                                                   {
                                                                                       DossierId = CurrentItems.CurrentItem.DossierId,
                                                                                       LotReglementId = CurrentItems.CurrentItem.Id,
                                                                                       NumeroLot = NumeroLot,
                                                                                       DateVirement = DateVirement.Value,
                                                                                       DateExecution = DateExecution.Value,
                                                                                   }))
                {
                    // The service's BusinessResult travels with the stream, and the file is
                    // written only if it reports success.
                    resultat.Merge(stream.Br);
                    if (resultat.IsSuccess)
                    {
                        try
                        {
                            // Any exception while creating the file or copying into it becomes an
                            // error naming the folder and the exception text.
                            using (FileStream newFile = new FileStream(nomFichierComplet, FileMode.CreateNew))
                            {
                                StreamHelper.CopyStream(stream.Stream, newFile);
                            }
                        }
                        catch (Exception ex)
                        {
                            resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, CstResourcesContext + CstErreurEcritureFichierSEPA, PrefRgltFrs.CheminFichierVirt, ex.Message); 
                        }
                    }
                }
            }
            finally
            {
                // The streaming service is released in every case, including when the generation
                // call itself throws.
                ServiceStreamingHelper.LibererServiceStreaming(service);
            }

            return resultat;
        }

        private BusinessResult EnregistrerReglementTiersLot()
        {
            // Dates are written onto the current entity itself. Manager_SaveExecuted later reads
            // that DateVirement to ask for regeneration confirmation.
            var rglt = CurrentItems.CurrentItem.Entity;
            rglt.DateVirement = DateVirement;
            rglt.DateExecutionVirement = DateExecution;
            // Passes the incremented lot number as NoLotVirement, not the number just used.
            // ValiderSaisieNumeroDates has already required NumeroLot to end with a digit before
            // IncrementerNumero is called, and the null check leaves NoLotVirement null when no
            // number is set.
            return ServiceProviderHelper<IReglementService>.Instance.EnregistrerReglementTiersLot(
                new ReglementTiersLotAEnregistrer { Reglement = rglt, Parametres = new ParametresReglementTiersCptTypeRglt { NoLotVirement = NumeroLot == null ? null : NumeroReglementRules.IncrementerNumero(NumeroLot), EstComptabilisationEnCours = false } });
        }

        /// <summary>
        /// Charger les lots des règlements.
        /// </summary>
        private BusinessResult ChargerLots()
        {
            BusinessResult resultat = new BusinessResult();

            // Only transfer payments of the dossier and the target tiers type are loaded.
            var filtre = new FiltreReglementTiersLot
            {
                DossierId = DossierId,
                TypeTiersCible = TypeTiersCible,
                ListeTypeReglement = new List<CFGIP.General.Reglements.TypeReglement> { CFGIP.General.Reglements.TypeReglement.Virement }
            };

            var resultFiltre = ServiceProviderHelper<IReglementService>.Instance.ChargerListeReglementTiersLot(filtre);

            resultat.Merge(resultFiltre);

            if (resultat.IsSuccess)
            {
                // An empty or null list is reported as an error and nothing is loaded into the
                // view; otherwise the returned entities fill the list.
                if (resultFiltre.Value.IsNullOrEmpty())
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, CstResourcesContext + CstErreurAucunLotVirement);
                else
                    CurrentEntities.LoadFrom(resultFiltre.Value);
            }

            return resultat;
        }

        /// <summary>
        /// Validation des champs : N° lot, date virement et date exécution
        /// </summary>
        private BusinessResult ValiderSaisieNumeroDates()
        {
            BusinessResult resultat = new BusinessResult();

            // Checks stop at the first failure, so only one error is reported at a time. The lot
            // number must be non-empty and end with a digit: "LOT12" passes, "LOT12A" fails.
            if (NumeroLot.IsNullOrEmpty() || !char.IsDigit(NumeroLot[NumeroLot.Length - 1]))
                resultat.AddError<string>(() => NumeroLot, COBusinessErrorKinds.DonneeIncorrecte, CstResourcesContext + CstErreurNumeroLotObligatoire);

            if (resultat.IsSuccess)
            {
                // A missing transfer date is rejected, as is one before today's date from the UI
                // context.
                if (DateVirement == null || DateVirement.Value.IsLessThan(EntreeComptaUIContext.DefaultContext.DateJour))
                    resultat.AddError<DateTime?>(() => DateVirement, COBusinessErrorKinds.DonneeIncorrecte, CstResourcesContext + CstErreurDtVirementObligatoire);
            }

            if (resultat.IsSuccess)
            {
                // Execution may not be before today or after the transfer date. With today the
                // 10th and the transfer on the 12th, execution on the 11th or the 12th passes and
                // on the 13th fails.
                if (DateExecution == null || DateExecution.Value.IsLessThan(EntreeComptaUIContext.DefaultContext.DateJour))
                    resultat.AddError<DateTime?>(() => DateExecution, COBusinessErrorKinds.DonneeIncorrecte, CstResourcesContext + CstErreurDtExecutionObligatoire);
                else if (DateExecution != null && DateVirement != null && DateExecution.Value.IsGreaterThan(DateVirement.Value))
                    resultat.AddError<DateTime?>(() => DateExecution, COBusinessErrorKinds.DonneeIncorrecte, CstResourcesContext + CstErreurDtExecutionAnterieureDtVirement);
            }

            return resultat;
        }
    }
}
