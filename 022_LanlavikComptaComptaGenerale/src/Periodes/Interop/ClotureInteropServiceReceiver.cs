/*
 * Handles four native commands for year-end work on a dossier, dispatched by exact case-sensitive
 * name: closing a given fiscal year, definitively validating entries, creating the next year, and
 * closing the first open year followed by creating the next one. Arguments arrive as SOAP strings
 * and are deserialized into parameter objects. Each step merges its result into one
 * BusinessResult, which is assigned to e.BusinessResult in a finally block, even when an exception
 * is rethrown. The receiver's single ObjectContext is shared by JournalDataProvider and
 * ClotureManager.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Interop;
using System;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ServiceModel;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.ServiceModel.Configuration;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Interop
{
    public class ClotureInteropServiceReceiver : CONativeObjectBase
    {
        #region Champs

        /// <summary>
        /// One context per receiver instance, created without a parent. Journal queries and the
        /// closure manager both resolve their objects from it.
        /// </summary>
        private ObjectContext _contexte = new ObjectContext(null);

        #endregion

        #region Proprietes privees

        /// <summary>
        /// Resolved from _contexte on each access rather than stored in a field.
        /// </summary>
        private JournalDataProvider JournalDataProvider
        {
            get { return _contexte.InstanceFor<JournalDataProvider>(JournalDataProvider.Description); }
        }

        #endregion

        #region Methodes privees

        /// <summary>
        /// Commands that match none of the four names still receive the empty businessResultGlobal
        /// through the finally block.
        /// </summary>
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            var businessResultGlobal = new BusinessResult();
            try
            {
                if (string.Equals(e.Command, "ClotureExerciceDmdeTx", StringComparison.Ordinal))
                {
                    //1.Clôture paramétrée pour un exercice précis demandé par la demande de travaux.
                    SoapFormater.DeserializeString(e.Arguments, out ParamClotureExerciceInterop paramClotureExerciceInterop);
                    var businessResult = CloturerExerciceParDemandeDeTravaux(paramClotureExerciceInterop);
                    businessResultGlobal.Merge(businessResult);
                }
                else if (string.Equals(e.Command, "ValidationDefEcritureDmdeTx", StringComparison.Ordinal))
                {
                    //2.Validation d'écriture sur un exercice précis réalisée dans une demande de travaux.
                    SoapFormater.DeserializeString(e.Arguments, out ParamValidationDefEcriInterop paramValidationDefEcriInterop);
                    var businessResult = ValidationDefinitiveEcritureParDemandeDeTravaux(paramValidationDefEcriInterop);
                    businessResultGlobal.Merge(businessResult);
                }
                else if (string.Equals(e.Command, "CreationExerciceInterfSpecifique", StringComparison.Ordinal))
                {
                    //3. Création d'exercice : récupère les infos permettant de créer l'exercice N+1.

                    SoapFormater.DeserializeString(e.Arguments, out ParamClotureExerciceInterop paramCloture);
                    var businessResult = CreerExerciceParInterfSpecifique(paramCloture);
                    businessResultGlobal.Merge(businessResult);
                }
                else if (string.Equals(e.Command, "ClotureExerciceInterfSpecifique", StringComparison.Ordinal))
                {
                    //4. Clôture de dossier

                    SoapFormater.DeserializeString(e.Arguments, out ParamClotureExerciceInterop paramCloture);
                    // The first open year's code replaces any CodeExercice sent by the caller, so
                    // the closure always targets that year.
                    var businessResultExercice = ServiceProviderHelper<IExerciceService>.Instance.DonnerPremierExerciceOuvert(paramCloture.DossierId);
                    businessResultGlobal.Merge(businessResultExercice);
                    // When no open year is found, the closure is skipped, but creation below still
                    // runs if no error was merged.
                    if (businessResultExercice.IsSuccess && businessResultExercice.Value != null)
                    {
                        paramCloture.CodeExercice = businessResultExercice.Value.Code;
                        // Passing forcerDesactivationSvgAuto as true reaches
                        // ClotureParamComplement.ForcerDesactivationSvgAuto. Only this command
                        // sets it.
                        var businessResultCloturerExercice = CloturerExerciceParDemandeDeTravaux(paramCloture, forcerDesactivationSvgAuto: true);
                        businessResultGlobal.Merge(businessResultCloturerExercice);
                    }

                    // The next year is created only if neither the lookup nor the closure merged
                    // an error.
                    if (businessResultGlobal.IsSuccess)
                    {
                        //Création d'exercice après la clôture d'exercice
                        var businessResultCreationExercice = CreerExerciceParInterfSpecifique(paramCloture);
                        businessResultGlobal.Merge(businessResultCreationExercice);
                    }

                    // The cache is cleared after this command whatever its outcome, but not when
                    // an exception skips this line.
                    CacheHelper.ClearAllCache();
                }
            }
            catch (Exception ex)
            {
                // The message is recorded so the finally block hands it to the native side before
                // the exception propagates.
                businessResultGlobal.AddError(BusinessErrorKindsApplicationParametree.ConstructionRequeteIncorrect, ex.Message);
                throw;
            }
            finally
            {
                e.BusinessResult = businessResultGlobal;
            }
        }

        /// <summary>
        /// Créer exercice N+1 à partir de l'exercice ouvert.
        /// </summary>
        private static BusinessResult CreerExerciceParInterfSpecifique(ParamClotureExerciceInterop paramClotureExerciceInterop)
        {
            // Creation happens only when exactly one year is open. With zero or several open
            // years, the loaded list result is returned unchanged.
            var businessResult = ServiceProviderHelper<IExerciceService>.Instance.ChargerListeExercice(paramClotureExerciceInterop.DossierId);

            if (businessResult.IsSuccess && businessResult.Value != null)
            {
                List<Exercice> exercices = businessResult.Value.Where(exo => exo.EtatExerciceId == EtatExercice.Ouvert).ToList();
                if (exercices.Count == 1)
                {
                    // The new year starts the day after the open year ends: an open year ending on
                    // 31 December gives a start of 1 January. When DateFinExercice is null, DtFin
                    // is default(DateTime), which is DateTime.MinValue, before
                    // InitialiserExerciceN1 receives the draft.
                    Exercice exerciceN1 = new Exercice
                    {
                        //L'exercice N+1 est crée par défaut après la clôture de l'exercice en cours.
                        DtDeb = exercices[0].DtFin.AddDays(1),
                        DtFin = paramClotureExerciceInterop.DateFinExercice ?? default
                    };
                    // The object returned by InitialiserExerciceN1 replaces the draft, so later
                    // code uses its values.
                    exerciceN1 = ExerciceRules.InitialiserExerciceN1(paramClotureExerciceInterop.DossierId, exercices[0], exerciceN1);
                    var businessResultCreationExercice = ExerciceServiceManager.CreerExercice(paramClotureExerciceInterop.DossierId, exercices[0],
                        exerciceN1, TypeReportValeur.EcritureDirecte);

                    businessResult.Merge(businessResultCreationExercice);
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Valider les écritures d'un exercice de manière définitive.
        /// </summary>
        private static BusinessResult ValidationDefinitiveEcritureParDemandeDeTravaux(ParamValidationDefEcriInterop args)
        {
            var businessResult = new BusinessResult();
            var businessResultCodeExercice =
                ServiceProviderHelper<IExerciceService>.Instance.DonnerExerciceParCode(args.DossierId, args.CodeExercice);
            businessResult.Merge(businessResultCodeExercice);
            // Validation runs only on a year in state Ouvert. Any other state adds the
            // ValidationImpossibleExoPasActif error and nothing is validated.
            if (businessResult.IsSuccess && businessResultCodeExercice?.Value != null)
            {
                if (businessResultCodeExercice.Value.EtatExerciceId != EtatExercice.Ouvert)
                {
                    businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Exercices.Erreurs.ValidationImpossibleExoPasActif");
                }
                else
                {
                    // Entries are validated from the year's start date up to args.DateFin, not up
                    // to the year's own end date.
                    var businessResultValidationEcriture = ServiceProviderHelper<IEcritureService>.Instance.ValiderEcritures(args.DossierId,
                        businessResultCodeExercice.Value.Id, businessResultCodeExercice.Value.DtDeb, args.DateFin, null, false, true);
                    businessResult.Merge(businessResultValidationEcriture);
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Clôturer un exercice précis avec les paramètres transmis par la demande de travaux.
        /// </summary>
        private BusinessResult CloturerExerciceParDemandeDeTravaux(ParamClotureExerciceInterop args, bool forcerDesactivationSvgAuto = false)
        {
            var businessResult = new BusinessResult();
            var businessResultExercice =
                ServiceProviderHelper<IExerciceService>.Instance.DonnerExerciceParCode(args.DossierId, args.CodeExercice);
            businessResult.Merge(businessResultExercice);
            // If the year code is not found, the result is returned with only the lookup outcome.
            if (businessResult.IsSuccess && businessResultExercice.Value != null)
            {
                Guid exerciceId = businessResultExercice.Value.Id;
                var listeJnlExtourne = new List<string>();
                // Extourne and Situation journals of this year are collected by code and passed as
                // ListeJnlExtourne.
                var filtreJournaux = new JournalQueryFilter
                {
                    DossierId = args.DossierId,
                    ExerciceId = exerciceId,
                    ListeTypesJournaux = new List<TypeJournal> { TypeJournal.Extourne, TypeJournal.Situation }
                };
                var businessResultJournaux = JournalDataProvider.ObtenirListeJournauxFiltree(filtreJournaux);
                businessResult.Merge(businessResultJournaux);
                // A failed journal query stops the closure. An empty or null list just leaves
                // listeJnlExtourne empty.
                if (businessResult.IsSuccess)
                {
                    if (!EnumerableHelper.IsNullOrEmpty(businessResultJournaux.Value))
                    {
                        listeJnlExtourne.AddRange(businessResultJournaux.Value.Select(jnl => jnl.Code));
                    }

                    // ListeCptAN is passed as null, so no account list is provided for the opening
                    // balances.
                    ClotureParam clotureParam = InitialisationParamCloture(args, exerciceId, null, listeJnlExtourne, forcerDesactivationSvgAuto);
                    var businessResultDernierExercice = ServiceProviderHelper<IExerciceService>.Instance.DonnerDernierExerciceOuvert(args.DossierId);
                    businessResult.Merge(businessResultDernierExercice);
                    // The flag starts at true and becomes false only when the year being closed is
                    // also the last open year.
                    bool existeExerciceSuivant = true;
                    // When the year being closed is the last open one, no following year exists.
                    // ExerciceN1 is then built from the year after its DtFin, so the closure can
                    // create it.
                    if (businessResult.IsSuccess && GuidHelper.IsEqual(businessResultDernierExercice.Value.Id, exerciceId))
                    {
                        //Dernier exercice ouvert : l'exercice N+1 doit être créé pendant la clôture.
                        existeExerciceSuivant = false;
                        var businessResultExerciceSuivant = ExerciceServiceManager.DonnerExerciceSuivantGI(args.DossierId, businessResultExercice.Value.DtFin);
                        businessResult.Merge(businessResultExerciceSuivant);
                        if (businessResult.IsSuccess)
                        {
                            clotureParam.ClotureParamComplement.ExerciceN1 =
                                ExerciceRules.InitialiserExerciceN1(args.DossierId, businessResultExercice.Value, businessResultExerciceSuivant.Value);
                        }
                    }

                    // All closure steps are requested. EstCreationNouvelExcercice and
                    // ExisteExerciceSuivant are always opposites.
                    var paramContexteCloture = new ParamContexteCloture
                    {
                        DossierId = args.DossierId,
                        ExerciceId = exerciceId,
                        EstArreteMensuel = true,
                        EstClotureEmpruntContrats = true,
                        EstClotureExercice = true,
                        EstClotureImmos = true,
                        EstClotureProvisoire = true,
                        EstClotureStocks = true,
                        EstCreationNouvelExcercice = !existeExerciceSuivant,
                        EstValidationDefinitiveEcriture = true,
                        ExisteExerciceSuivant = existeExerciceSuivant
                    };
                    // The manager receives the shared _contexte, so it works in the same context
                    // as JournalDataProvider.
                    var clotureManager = new ClotureManager(_contexte, args.DossierId, exerciceId, paramContexteCloture, clotureParam);
                    var businessResultCloture = clotureManager.LancerClotureExercice();
                    businessResult.Merge(businessResultCloture);
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Construit les paramètres de clôture à partir des paramètres de la demande de travaux.
        /// </summary>
        private static ClotureParam InitialisationParamCloture(ParamClotureExerciceInterop args, Guid exerciceId, List<string> listeCptAN,
            List<string> listeJnlExtourne, bool forcerDesactivationSvgAuto)
        {
            // Every flag and journal code is copied straight from the request, and ListeJournalId
            // starts empty. Only EstAffectationResultat may be changed afterwards.
            var clotureParam = new ClotureParam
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
                ClotureParamComplement = new ClotureParamComplement
                {
                    ListeJournalId = new List<Guid>(),
                    ForcerDesactivationSvgAuto = forcerDesactivationSvgAuto
                }
            };

            // A requested profit allocation is kept only if ClotureRules finds that step is a
            // candidate for this dossier. If the closing preferences cannot be loaded, the
            // requested value stays as sent.
            if (clotureParam.EstAffectationResultat)
            {
                //L'affectation du résultat n'est conservée que si l'étape est candidate pour le dossier.
                var businessResultPrefCloture = new ObjectContext(null)
                    .InstanceFor<PrefClotureDataProvider>(PrefClotureDataProvider.Description)
                    .ChargerSynthese(clotureParam.DossierId);
                if (businessResultPrefCloture.IsSuccess && businessResultPrefCloture.Value != null)
                {
                    // Societe is used when the company, or its description, cannot be read.
                    TypeDenomination typeEntreprise = TypeDenomination.Societe;
                    var businessResultEntreprise = ServiceProviderHelper<IEntrepriseService>.Instance.LireEntreprise(clotureParam.DossierId);
                    if (businessResultEntreprise.IsSuccess && businessResultEntreprise.Value != null && businessResultEntreprise.Value.Description != null)
                    {
                        typeEntreprise = businessResultEntreprise.Value.Description.TypeEntreprise;
                    }

                    // The context carries only the dossier and EstClotureExercice, which is all
                    // the step check receives besides preferences and company type.
                    var paramContexteCloture = new ParamContexteCloture
                    {
                        DossierId = clotureParam.DossierId,
                        EstClotureExercice = true
                    };
                    clotureParam.EstAffectationResultat = ClotureRules.EstEtapeCandidateProcessCloture(EtapeProcessusCloture.AffectationResultat,
                        paramContexteCloture, businessResultPrefCloture.Value, typeEntreprise);
                }
            }

            return clotureParam;
        }
        #endregion

    }
}
