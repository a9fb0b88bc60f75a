/*
 * Receives named commands from the native side and runs fiscal-year operations for a dossier:
 * closing a year, definitively validating its entries, and creating the following year.
 * CallFromNativeWorld dispatches on the command string, deserializes the SOAP-formatted argument
 * string into a parameter object, calls one of the private operations and merges each
 * BusinessResult into the one handed back through the event arguments. The combined command chains
 * a closing of the first open year and a year creation, and runs the creation only while the
 * merged result is still successful. Closing builds a ClotureParam and a ParamContexteCloture,
 * then hands both to a ClotureManager that shares this instance's ObjectContext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Preferences;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Interop
{
    /// <summary>
    /// Native-facing entry point for year closing and creation; its instance state is limited to
    /// one ObjectContext that is reused across calls.
    /// </summary>
    public class ClotureInteropServiceReceiver : CONativeObjectBase
    {
        /// <summary>
        /// Shared context from which the journal provider is resolved and which is passed to every
        /// ClotureManager this instance creates.
        /// </summary>
        private ObjectContext _contexte = new ObjectContext();

        /// <summary>
        /// Commands are compared ordinally, so case must match exactly; an unrecognized command
        /// merges nothing and returns the result exactly as it was created.
        /// </summary>
        protected override void CallFromNativeWorld(object sender, Lanlavik.ComponentModel.CallBackEventArgs e)
        {
            BusinessResult businessResult = new BusinessResult();

            try
            {
                if (string.Equals(e.Command, "ClotureExerciceDmdeTx", StringComparison.Ordinal))
                {
                    //Récupération du paramètre passé via string
                    ParamClotureExerciceInterop paramClotureExerciceInterop;
                    SoapFormater.DeserializeString(e.Arguments, out paramClotureExerciceInterop);

                    var businessResultLocal = this.CloturerExerciceParDemandeDeTravaux(paramClotureExerciceInterop);

                    businessResult.Merge(businessResultLocal);
                }
                else if (string.Equals(e.Command, "ValidationDefEcritureDmdeTx", StringComparison.Ordinal))
                {
                    ParamValidationDefEcriInterop paramValidationDefEcri;
                    // The validation command uses its own parameter type, so its arguments must be
                    // serialized from ParamValidationDefEcriInterop rather than the closing
                    // parameters.
                    SoapFormater.DeserializeString(e.Arguments, out paramValidationDefEcri);

                    var businessResultLocal = ValidationDefinitiveEcritureParDemandeDeTravaux(paramValidationDefEcri);

                    businessResult.Merge(businessResultLocal);
                }
                else if (string.Equals(e.Command, "CreationExerciceInterfSpecifique", StringComparison.Ordinal))
                {
                    //Récupération du paramètre passé via string
                    ParamClotureExerciceInterop paramClotureExerciceInterop;
                    SoapFormater.DeserializeString(e.Arguments, out paramClotureExerciceInterop);

                    var businessResultLocal = CreerExerciceParInterfSpecifique(paramClotureExerciceInterop);

                    businessResult.Merge(businessResultLocal);
                }
                else if (string.Equals(e.Command, "ClotureExerciceInterfSpecifique", StringComparison.Ordinal))
                {
                    //Récupération du paramètre passé via string
                    ParamClotureExerciceInterop paramClotureExerciceInterop;
                    SoapFormater.DeserializeString(e.Arguments, out paramClotureExerciceInterop);

                    // The year to close is not taken from the caller but looked up as the first
                    // open year of the dossier.
                    var exoPourDateFin = ServiceProviderHelper<IExerciceService>.Instance.DonnerPremierExerciceOuvert(paramClotureExerciceInterop.DossierId);
                    businessResult.Merge(exoPourDateFin);

                    //<-- Obtention code exercice à clôturé
                    if (exoPourDateFin.IsSuccess && exoPourDateFin.Value != null)
                    {
                        // Overwrites whatever code the caller sent, so
                        // CloturerExerciceParDemandeDeTravaux closes the year just found; passing
                        // true forces automatic backup off for this closing.
                        paramClotureExerciceInterop.CodeExercice = exoPourDateFin.Value.Code;
                        var businessResultLocal = this.CloturerExerciceParDemandeDeTravaux(paramClotureExerciceInterop, true);

                        businessResult.Merge(businessResultLocal);
                    }

                    // Also reached when the lookup succeeded but found no open year; nothing is
                    // closed then, and creation still runs if no error was merged.
                    if (businessResult.IsSuccess)
                    {
                        var businessResultLocal = CreerExerciceParInterfSpecifique(paramClotureExerciceInterop);
                        businessResult.Merge(businessResultLocal);
                    }

                    // Caches are cleared after the close-and-create sequence whether or not it
                    // succeeded, but not when an exception escapes.
                    CacheHelper.ClearAllCache();
                }
            }
            catch (Exception ex)
            {
                // The error is recorded and the exception is rethrown, so the caller sees both the
                // exception and, through the finally block, a result carrying this error.
                businessResult.AddError(BusinessErrorKindsApplicationParametree.ConstructionRequeteIncorrect,
                                   ex.Message);
                throw;
            }
            finally
            {
                // Runs on every path, including a rethrown exception, so the event arguments
                // always carry the accumulated result.
                e.BusinessResult = businessResult;
            }
        }

        /// <summary>
        /// Creates the next year after the single open year; the returned result is the year-list
        /// load merged with the creation result, if creation ran.
        /// </summary>
        private static BusinessResult CreerExerciceParInterfSpecifique(ParamClotureExerciceInterop paramClotureExerciceInterop)
        {
            var businessResultLocal = ServiceProviderHelper<IExerciceService>.Instance.ChargerListeExercice(paramClotureExerciceInterop.DossierId);

            if (businessResultLocal.IsSuccess && businessResultLocal.Value != null)
            {
                // Open years are counted among all years loaded for the dossier.
                var listExerciceOuvert = businessResultLocal.Value.Where(exo => exo.EtatExerciceId == EtatExercice.Ouvert).ToList();
                // Si il n'y a qu'un exercice à l'état ouvert, on peut initialiser l'exercice N+1
                if (listExerciceOuvert.Count == 1)
                {
                    // The new year starts the day after the open year ends: an open year ending on
                    // day D gives a start of D plus one day. A null DateFinExercice yields the
                    // default DateTime as the end date.
                    var exercice = new Exercice { DtDeb = listExerciceOuvert[0].DtFin.AddDays(1), DtFin = paramClotureExerciceInterop.DateFinExercice.GetValueOrDefault() };

                    exercice = ExerciceRules.InitialiserExerciceN1(paramClotureExerciceInterop.DossierId, listExerciceOuvert[0], exercice);
                    // Balances are carried into the new year using the SoldeCO report mode.
                    var businessResultExercice = ExerciceServiceManager.CreerExercice(paramClotureExerciceInterop.DossierId, listExerciceOuvert[0], exercice, TypeReportValeur.SoldeCO);

                    businessResultLocal.Merge(businessResultExercice);
                }
            }

            return businessResultLocal;
        }

        /// <summary>
        /// Validates every entry of the coded year from its start date up to the date supplied by
        /// the caller, provided the year is open.
        /// </summary>
        private static BusinessResult ValidationDefinitiveEcritureParDemandeDeTravaux(ParamValidationDefEcriInterop args)
        {
            var businessResult = new BusinessResult();                       
            var exercice = ServiceProviderHelper<IExerciceService>.Instance.DonnerExerciceParCode(args.DossierId, args.CodeExercice);

            businessResult.Merge(exercice);

            // This checks the year itself, so a successful lookup with no year skips the state
            // test below.
            if (businessResult.IsSuccess && exercice.Value != null)
            {
                //Si l’exercice dont la date de fin correspond à la date en paramètre n’a pas l’état "Ouvert", l’appel retourne une erreur.
                if (exercice.Value.EtatExerciceId != EtatExercice.Ouvert)
                {
                    // The message is passed as a resource key rather than as display text.
                    businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Exercices.Erreurs.ValidationImpossibleExoPasActif");
                }
                else
                {
                    //Les écritures de l'exercice sont toutes validées
                    businessResult.Merge(ServiceProviderHelper<IEcritureService>.Instance.ValiderEcritures(args.DossierId, exercice.Value.Id, exercice.Value.DtDeb, args.DateFin, null, false, true));
                }
            }

            return businessResult;
        }

        /// <param name="forcerDesactivationSvgAuto">Permet de forcer la désactivation de la sauvegarde automatique</param>
        private BusinessResult CloturerExerciceParDemandeDeTravaux(ParamClotureExerciceInterop args, bool forcerDesactivationSvgAuto = false)
        {
            // Closes the year identified by CodeExercice; later steps run only while the merged
            // result stays successful.
            var result = new BusinessResult();

            var exercice = ServiceProviderHelper<IExerciceService>.Instance.DonnerExerciceParCode(args.DossierId, args.CodeExercice);

            result.Merge(exercice);

            if (result.IsSuccess && exercice.Value != null)
            {
                var exerciceId = exercice.Value.Id;
                var listeCptAN = new List<string>();

                // Selects the dossier's AN and Extourne journals for this year.
                var parametreJournalFilter = new JournalQueryFilter
                {
                    DossierId = args.DossierId,
                    ExerciceId = exerciceId,
                    ListeTypesJournaux = new List<TypeJournal> { TypeJournal.AN, TypeJournal.Extourne }
                };

                var listeJnlExtourne = JournalDataProvider.ObtenirListeJournauxFiltree(parametreJournalFilter);
                result.Merge(listeJnlExtourne);

                if (result.IsSuccess)
                {
                    if (!EnumerableHelper.IsNullOrEmpty(listeJnlExtourne.Value))
                    {
                        // Only the journal codes are kept; when the query returns null or nothing,
                        // the list stays empty.
                        listeCptAN.AddRange(listeJnlExtourne.Value.Select(jnl => jnl.Code));
                    }

                    // The collected journal codes go into the fourth parameter, ListeJnlExtourne,
                    // while null is passed for ListeCptAN.
                    var paramCloture = InitialisationParamCloture(args, exerciceId, null, listeCptAN, forcerDesactivationSvgAuto);
                    var derExosOpened = ServiceProviderHelper<IExerciceService>.Instance.DonnerDernierExerciceOuvert(args.DossierId);
                    result.Merge(derExosOpened);

                    // Assumes a following year already exists unless the year being closed is the
                    // last open one.
                    var existuneExoSuivant = true;

                    // When the last open year is the one being closed, the next year is derived
                    // from its end date and prepared as ExerciceN1 so that closing also creates
                    // it.
                    if (result.IsSuccess && derExosOpened.Value.Id.IsEqual(exerciceId))
                    {
                        existuneExoSuivant = false;
                        var exoN1 = ExerciceServiceManager.DonnerExerciceSuivantGI(args.DossierId, exercice.Value.DtFin);

                        result.Merge(exoN1);
                        //<-- Initialisation de l'exercice à ouvrir 
                        if (result.IsSuccess)
                        {
                            paramCloture.ClotureParamComplement.ExerciceN1 = ExerciceRules.InitialiserExerciceN1(args.DossierId, exercice.Value, exoN1.Value);
                        }
                    }
                    // Every closing step is requested; new-year creation and the
                    // existing-next-year flag are mutually exclusive and both come from
                    // existuneExoSuivant, and FEC generation depends on the closing rules for the
                    // current application mode.
                    var paramContextCloture = new ParamContexteCloture
                    {
                        DossierId = args.DossierId,
                        ExerciceId = exerciceId,
                        EstArreteMensuel = true,
                        EstClotureEmpruntContrats = true,
                        EstClotureExercice = true,
                        EstClotureImmos = true,
                        EstClotureProvisoire = true,
                        EstClotureStocks = true,
                        EstCreationNouvelExcercice = !existuneExoSuivant,
                        EstValidationDefinitiveEcriture = true,
                        ExisteExerciceSuivant = existuneExoSuivant,
                        EstGenerationFichierFEC = ClotureRules.EstGenerationFichierFECPossible(ApplicationHelper.EstModeFAH)
                    };
                    // The manager shares _contexte and receives a fresh FEC exporter for each
                    // closing.
                    var clotManager = new ClotureManager(_contexte, args.DossierId, exerciceId, paramContextCloture, paramCloture, new ExportateurFichierFEC());
                    var businessClotureResult = clotManager.LancerClotureExercice();

                    result.Merge(businessClotureResult);
                }
            }

            return result;
        }

        /// <summary>
        /// Copies the caller's closing options into a ClotureParam; result allocation may then be
        /// switched off by the closing rules.
        /// </summary>
        private static ClotureParam InitialisationParamCloture(ParamClotureExerciceInterop args, Guid exerciceId, List<string> listeCptAN, List<string> listeJnlExtourne, bool forcerDesactivationSvgAuto)
        {
            var parametreCloture = new ClotureParam
            {
                DossierId = args.DossierId,
                ExerciceId = exerciceId,
                EstReportAN = args.EstReportAN,
                CodeJournalAN = args.CodeJournalAN,
                EstReportQtes = args.EstReportQtes,
                EstDetailMvtNonLettres = args.EstDetailMvtNonLettres,
                EstDetailMvtNonPointes = args.EstDetailMvtNonPointes,
                EstSupprCptesNonUtilises = args.EstSupprCptesNonUtilises,
                EstSupprActisNonUtilisees = args.EstSupprActisNonUtilisees,
                EstPassageExtournes = args.EstPassageExtournes,
                EstAffectationResultat = args.EstAffectationResultat,
                CodeJournalResultatMixte = args.CodeJournalResultatMixte,
                CodeJournalResultatFiscal = args.CodeJournalResultatFiscal,
                CodeJournalResultatGestion = args.CodeJournalResultatGestion,
                EstReportValeursQteAna = args.EstReportValeursQteAna,
                EstReportRepartAna = args.EstReportRepartAna,
                EstReportVEC = args.EstReportVEC,
                EstRecopieParamStocks = args.EstRecopieParamStocks,
                ListeCptAN = listeCptAN,
                ListeJnlExtourne = listeJnlExtourne,
                ClotureParamComplement =
                 new ClotureParamComplement
                 {
                     ListeJournalId = new List<Guid>(),
                     // Permet de forcer la désactivation de la sauvegarde automatique
                     ForcerDesactivationSvgAuto = forcerDesactivationSvgAuto
                 }
            };

            // Only a request for result allocation is re-checked; a false value is never switched
            // on here.
            if (parametreCloture.EstAffectationResultat)
            {
                // Closing preferences are read through a new ObjectContext, not the shared
                // _contexte.
                var infosAffectationResultat = new ObjectContext().InstanceFor<PrefClotureDataProvider>(PrefClotureDataProvider.Description).ChargerSynthese(parametreCloture.DossierId);
                if (infosAffectationResultat.IsSuccess && infosAffectationResultat.Value != null)
                {
                    // Without a readable company description, the company type stays at Societe.
                    var typeEntreprise = TypeDenomination.Societe;
                    var businessResultEntreprise = ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.IEntrepriseService>.Instance.LireEntreprise(parametreCloture.DossierId);

                    if (businessResultEntreprise.IsSuccess && businessResultEntreprise.Value != null && businessResultEntreprise.Value.Description != null)
                    {
                        typeEntreprise = businessResultEntreprise.Value.Description.TypeEntreprise;
                    }

                    // The candidate check receives a minimal context holding only the dossier and
                    // the year-closing flag; if the preferences synthesis cannot be loaded, the
                    // caller's choice is kept.
                    var paramCloture = new ParamContexteCloture { DossierId = parametreCloture.DossierId, EstClotureExercice = true };
                    parametreCloture.EstAffectationResultat = ClotureRules.EstEtapeCandidateProcessCloture(EtapeProcessusCloture.AffectationResultats, paramCloture, infosAffectationResultat.Value, typeEntreprise);
                }
            }

            return parametreCloture;
        }

        private JournalDataProvider JournalDataProvider
        {
            // Resolved from the shared context on every access rather than stored in a field.
            get { return _contexte.InstanceFor<JournalDataProvider>(JournalDataProvider.Description); }
        }
    }
}
