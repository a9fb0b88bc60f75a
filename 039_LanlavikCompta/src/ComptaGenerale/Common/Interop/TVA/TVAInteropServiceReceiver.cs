/*
 * Handles commands sent by a native caller through CallFromNativeWorld, choosing the branch with
 * an exact, case-sensitive match on e.Command; an unknown command leaves e.Result unset and
 * returns an empty result. Each branch merges its service results into one BusinessResult, which
 * is always assigned to e.BusinessResult at the end. The closing command deserializes a SOAP
 * string and runs a chain of steps: load the fiscal years, check closing, load the declaration,
 * maybe generate a regularisation entry, teletransmit, maybe validate definitively, close, then
 * freeze the parametrised data. Each step runs only while the accumulated result still succeeds.
 * One lazily created ObjectContext supplies the data providers and the current-file context to
 * every step.
 */
namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.TVA
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.ComponentModel;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
    using Lanlavik.Compta.Common.Interop;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Common.CumulMouvement.Interop;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Interop;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Classe pour la gestion des requêtes envoyées depuis VB6 pour les méthodes concernant le module TVA.
    /// </summary>
    public class TVAInteropServiceReceiver : CONativeObjectBase
    {
        /// <summary>
        /// Backing field de la propriété <see cref="Context"/>.
        /// </summary>
        private ObjectContext _context;

        /// <summary>
        /// Obtient le context.
        /// </summary> 
        private ObjectContext Context
        {
            get
            {
                // The context is created on first use and then kept, so every InstanceFor lookup
                // made by this receiver instance resolves against the same ObjectContext.
                if (this._context == null)
                {
                    this._context = new ObjectContext(null);
                }
                return this._context;
            }
        }

        /// <summary>
        /// Permet d'appeler les méthodes d'objets natifs (C++, COM, VB6, ...)
        /// </summary>
        /// <param name="sender">L'objet natif appelant la méthode (C++, COM, VB6, ...).</param> 
        /// <param name="e">Informations sur les paramètres et la méthode à appeler.</param> 
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            // Starts empty so each command branch can merge into it. The closing branch replaces
            // it with the result of its own chain instead of merging.
            BusinessResult businessResult = new BusinessResult();
            // Created once per call before dispatch, even though only the migration and closing
            // branches use it; it is passed down so those steps work with the same
            // parametrised-values object.
            UtiliserValeursClient utiliserDonneesParametrees = UtiliserValeursClient.Creer();

            // Ordinal comparison is case-sensitive, so a command sent with a different letter case
            // falls through every branch and nothing is executed.
            if (string.Equals(e.Command, "VerifDeClotureDeclarationTVA", StringComparison.Ordinal))
            {
                BusinessResult<DeclarationTVA> declarationTVA = ServiceProviderHelper<IDeclarationTVAService>.Instance.RecupererDeclarationPourDecloture(EntreeComptaUIContext.DefaultContext.DossierId);

                // The reply is the declaration date formatted by ToShortDateString, so its format
                // follows the current culture.
                if (declarationTVA.IsSuccess && declarationTVA.Value != null)
                {
                    e.Result = declarationTVA.Value.DateDeclaration.ToShortDateString();
                }
                else
                {
                    // An empty string means either that the lookup failed or that no declaration
                    // can be reopened; only the business result tells these two cases apart.
                    e.Result = string.Empty;
                }

                // Merged even on failure so the retrieval errors reach the caller.
                businessResult.Merge(declarationTVA);
            }
            else if (string.Equals(e.Command, "DeClotureDeclarationTVA", StringComparison.Ordinal))
            {
                BusinessResult<DeclarationTVA> declarationTVARecuperation = ServiceProviderHelper<IDeclarationTVAService>.Instance.RecupererDeclarationPourDecloture(EntreeComptaUIContext.DefaultContext.DossierId);

                if (declarationTVARecuperation.IsSuccess && declarationTVARecuperation.Value != null)
                {
                    // Reopening happens only when a declaration was found, and its outcome is
                    // merged into the retrieval result. When nothing was found, only the retrieval
                    // result is returned.
                    declarationTVARecuperation.Merge(DeclotureTVAManager.DecloturereDeclaration(declarationTVARecuperation.Value));
                }

                businessResult.Merge(declarationTVARecuperation);
            }
            else if (string.Equals(e.Command, "MoulinetteDicosTVA", StringComparison.Ordinal))
            {
                BusinessResult<bool> businessResultMoulinette = new MoulinetteDicosTVAVersDonneesParametrees().Mouliner(EntreeComptaUIContext.DefaultContext.DossierId, utiliserDonneesParametrees);
                businessResult.Merge(businessResultMoulinette);
                // The reply uses three codes: "1" when the migration returned true, "0" when it
                // returned false, "2" when it failed. The errors themselves travel in the business
                // result.
                if (businessResultMoulinette.IsSuccess)
                {
                    e.Result = businessResultMoulinette.Value ? "1" : "0";
                }
                else
                {
                    e.Result = "2";
                }
            }
            else if (string.Equals(e.Command, "ClotureDeclarationTVA", StringComparison.Ordinal))
            {
                TVAInteropDmdTvx entiteInterop;
                // The arguments arrive as a SOAP-serialized TVAInteropDmdTvx that carries the
                // dossier and the period dates used by the closing chain.
                Lanlavik.Runtime.InteropServices.Serialization.SoapFormater.DeserializeString(e.Arguments, out entiteInterop);
                businessResult = this.CloturerTVADmdeTravaux(entiteInterop, utiliserDonneesParametrees);
            }

            e.BusinessResult = businessResult;
        }

        /// <summary>
        /// Clôture la déclaration TVA.
        /// </summary>
        /// <param name="entiteInterop">L'entité interopérable.</param>
        /// <param name="utiliserDonneesParametrees">L'objet permettant d'utiliser les données paramétrées.</param>
        /// <returns>Le résultat de l'opération.</returns>
        private BusinessResult CloturerTVADmdeTravaux(TVAInteropDmdTvx entiteInterop, UtiliserValeursBase utiliserDonneesParametrees)
        {
            BusinessResult businessResult = new BusinessResult();
            // Starts with an empty value so the validation step further down can tell whether the
            // regularisation branch already loaded the TVA settings.
            BusinessResult<CO_PrefTVA> parametrageTVA = new BusinessResult<CO_PrefTVA>();

            // Uses the dossier id from the request, not the one from the UI context used by the
            // other commands.
            BusinessResult<List<Exercice>> listeExercice = this.Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(entiteInterop.DossierId);
            businessResult.Merge(listeExercice);
            if (businessResult.IsSuccess && listeExercice.Value != null)
            {
                Guid? declarationTVAId;
                DateTime? dateValidationFinContrôles;
                // Besides the yes/no answer, the controls return through out parameters the id of
                // the declaration to close and the end-of-controls date. Both are read later with
                // GetValueOrDefault.
                BusinessResult<bool> clotureDeclarationTVA = ServiceProviderHelper<IDeclarationTVAService>.Instance.ControlerClotureDeclarationTVA(entiteInterop.DossierId, entiteInterop.DateDebutPeriode, entiteInterop.DateFinPeriode, this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateReferenceTVA, listeExercice.Value, out declarationTVAId, out dateValidationFinContrôles);
                businessResult.Merge(clotureDeclarationTVA);

                // Closing continues only if the service call succeeded and the controls allow it.
                // When they return false, the method returns the current result without closing
                // anything.
                if (businessResult.IsSuccess && clotureDeclarationTVA.Value)
                {
                    BusinessResult<DeclarationTVA> declarationTVA = ServiceProviderHelper<IDeclarationTVAService>.Instance.ChargerDeclarationTVA(entiteInterop.DossierId, declarationTVAId.GetValueOrDefault(), NiveauContenuDeclarationTVA.SansDetailMax);
                    businessResult.Merge(declarationTVA);

                    if (businessResult.IsSuccess)
                    {
                        // A regularisation entry is generated only when the declaration has none
                        // yet and the rules allow one for its state and calculation mode.
                        // Otherwise the chain goes straight to teletransmission.
                        if (!declarationTVA.Value.EcriRegulId.HasValue && ClotureDeclarationTVARules.EstPossibleGenererEcriRegul(declarationTVA.Value.EtatDecl, declarationTVA.Value.ModeCalcul))
                        {
                            BusinessResult<Exercice> exerciceDeLaDeclaration = this.Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(entiteInterop.DossierId, declarationTVA.Value.DateDeclaration);
                            businessResult.Merge(exerciceDeLaDeclaration);

                            if (businessResult.IsSuccess)
                            {
                                parametrageTVA = this.Context.InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.TVAPrefDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.TVAPrefDataProvider.Description).ChargerSynthese(entiteInterop.DossierId);
                                businessResult.Merge(parametrageTVA);

                                // A blank default regularisation journal code skips generation
                                // silently, without an error, and the chain goes on.
                                if (businessResult.IsSuccess && !string.IsNullOrWhiteSpace(parametrageTVA.Value.JournalDefautEcriRegul))
                                {
                                    BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> journal = this.Context.InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalDataProvider.Description).ChargerJournal(entiteInterop.DossierId, exerciceDeLaDeclaration.Value.Id, parametrageTVA.Value.JournalDefautEcriRegul);
                                    businessResult.Merge(journal);

                                    if (businessResult.IsSuccess)
                                    {
                                        // The journal must pass the rule check before the entry is
                                        // generated. A failure here stops every later step.
                                        businessResult.Merge(DeclarationTVARules.ControlerJournalPourGenerationEcritureRegularisation(journal.Value));

                                        if (businessResult.IsSuccess)
                                        {
                                            businessResult.Merge(
                                                ServiceProviderHelper<IDeclarationTVAService>.Instance.GenererEcritureRegulTVA(
                                                    EntreeComptaUIContext.DefaultContext.CodeCollaborateur,
                                                    entiteInterop.DossierId,
                                                    journal.Value.Id,
                                                    declarationTVAId.GetValueOrDefault(),
                                                    this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte));
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Teletransmission runs whether or not the regularisation branch ran, provided
                    // that nothing has failed so far.
                    if (businessResult.IsSuccess)
                    {
                        businessResult.Merge(TeletransmissionTvaServiceManager.Teletransmettre(declarationTVA.Value.Id, declarationTVA.Value.ModeCalcul));
                    }

                    if (businessResult.IsSuccess)
                    {
                        // Both flags default to false, so a missing permanent file means no
                        // definitive validation is done.
                        bool doitJournalisation = false;
                        bool declarationEstCandidateAValidation = false;

                        BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.DPEntreprise> dossierPermanent = ServiceProviderHelper<Lanlavik.Compta.Common.DonneeParametrees.IDonneeParametreeDPEtContexteService>.Instance.ChargerDPEntreprise(declarationTVA.Value.DossierId);
                        businessResult.Merge(dossierPermanent);

                        if (businessResult.IsSuccess && dossierPermanent.Value != null)
                        {
                            declarationEstCandidateAValidation = ClotureDeclarationTVARules.EstDeclarationTVACandidateAValidation(declarationTVA.Value.ModeCalcul, dossierPermanent.Value.CodeRegimeFiscal);
                        }

                        if (declarationEstCandidateAValidation)
                        {
                            // The TVA settings are reused when the regularisation branch already
                            // loaded them. They are loaded here only when they were not.
                            if (parametrageTVA.Value == null)
                            {
                                parametrageTVA = this.Context.InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.TVAPrefDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.TVAPrefDataProvider.Description).ChargerSynthese(entiteInterop.DossierId);
                                businessResult.Merge(parametrageTVA);
                            }

                            if (businessResult.IsSuccess && parametrageTVA.Value != null)
                            {
                                // Whether definitive validation is required depends on the
                                // candidacy, the settings flag (a missing flag counts as its
                                // default) and the declaration's definitive validation date.
                                doitJournalisation = ClotureDeclarationTVARules.EstValidationDefinitiveTVAObligatoire(declarationEstCandidateAValidation, parametrageTVA.Value.ValidationDefEcrTVA.GetValueOrDefault(), declarationTVA.Value.DtValidationDefinitive);
                            }

                            // Definitive validation is skipped when the declaration is already
                            // definitively validated, so it is not done twice.
                            if (doitJournalisation && !declarationTVA.Value.EstValidationDefinitive)
                            {
                                businessResult.Merge(ServiceProviderHelper<IDeclarationTVAService>.Instance.ValiderDefinitivementEcrituresDeclarationTVA(declarationTVA.Value.DossierId, declarationTVA.Value.Id, (int)this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte));
                            }
                        }
                    }

                    if (businessResult.IsSuccess)
                    {
                        // Closing uses the id and end-of-controls date returned by the controls; a
                        // null date becomes default(DateTime).
                        businessResult.Merge(ServiceProviderHelper<IDeclarationTVAService>.Instance.CloturerDeclarationTVA(entiteInterop.DossierId, declarationTVAId.GetValueOrDefault(), dateValidationFinContrôles.GetValueOrDefault()));

                        if (businessResult.IsSuccess)
                        {
                            // Parametrised data is frozen only after the close succeeded, using
                            // the declaration loaded before closing.
                            businessResult.Merge(FigerDonneesParametreesApresCloture(declarationTVA.Value, utiliserDonneesParametrees));
                        }
                    }
                }
            }

            // Because every step is gated on IsSuccess, the first failure stops the chain and its
            // errors are what the caller receives.
            return businessResult;
        }

        /// <summary>
        /// Fige les données paramétrées après clôture d'une déclaration TVA.
        /// </summary>
        /// <param name="declarationTVA">La déclaration TVA.</param>
        /// <param name="utiliserDonneesParametrees">Permet d'utiliser les données paramétrées.</param>
        /// <returns>Le résultat de l'opération.</returns>
        private static BusinessResult FigerDonneesParametreesApresCloture(DeclarationTVA declarationTVA, UtiliserValeursBase utiliserDonneesParametrees)
        {
            BusinessResult businessResult = new BusinessResult();

            // The freezing work context is built from the current client domain and the closed
            // declaration.
            ContexteTravail contexteFigeage = DonneesParametreesTVARules.ContexteTravailDecl(
              Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId,
              declarationTVA);

            // The context is stamped with the collaborator, the current date, the application name
            // and version, and the program path before it is sent to the service.
            DonneesParametreesTVARules.MettreAJourContexteApplication(
                contexteFigeage,
                codeCollaborateur: EntreeComptaUIContext.DefaultContext.CodeCollaborateur,
                dateDuJour: EntreeComptaUIContext.DefaultContext.DateJour,
                nomApplication: EntreeComptaUIContext.DefaultContext.NomApplication,
                versionApplication: Lanlavik.Progiciel.Windows.Application.Current.ApplicationVersion.ToString(),
                programPath: ApplicationHelper.ProgramPath);

            BusinessResult<Lanlavik.Compta.Common.Contexte.DonneeParamCTXComptaMetierNonRequete> donneesParamCTXComptaMetier =
                          ServiceProviderHelper<Lanlavik.Compta.Common.GestionContexte.IDestinataireEDIService>.Instance.MettreAJourContexteTravailPourDossierPermanent(contexteFigeage);
            businessResult.Merge(donneesParamCTXComptaMetier);

            // Only this call's own success is checked here. On failure nothing more is done and
            // its errors are returned.
            if (donneesParamCTXComptaMetier.IsSuccess)
            {
                // The business data returned for the permanent file must be stored in the edition
                // context before the period is updated and the context is initialised, since both
                // of those steps read contexteFigeage.
                contexteFigeage.ContexteEdition.ContexteComptaMetier = donneesParamCTXComptaMetier.Value;

                DonneesParametreesTVARules.MettreAJourContextePeriode(contexteFigeage);

                // The parametrised-values object must be initialised with the work context before
                // freezing; its result is merged so that a failure prevents the freeze.
                BusinessResult<IDisposable> initialiserContexte = utiliserDonneesParametrees.InitialiserContexte(contexteFigeage);

                businessResult.Merge(initialiserContexte);

                if (businessResult.IsSuccess)
                {
                    // Freezes the process for the TVA menu id, passing false and null for the
                    // other two arguments.
                    businessResult.Merge(utiliserDonneesParametrees.FigerProcessusPourMenuId(DonneesParametreesTVARules.CstMENUTVA, false, null));
                }
            }

            return businessResult;
        }
    }
}
