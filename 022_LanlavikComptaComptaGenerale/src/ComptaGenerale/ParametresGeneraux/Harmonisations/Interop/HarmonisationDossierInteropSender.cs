/*
 * Bridges the harmonization workflow to a native-side receiver: each public method turns its
 * inputs into a command name and one string payload, passes them to the inherited
 * ExecuteToNativeWorld, and returns the BusinessResult from that call. The lock and fault commands
 * send the dossier code as plain text, while the harmonization commands send an interop object
 * serialized through SoapFormater. AutoriserHarmonisationGC and DonnerListeComptesHarmoGC first
 * gather data through services and reach the native side only when that step succeeds. The class
 * adds no fields of its own beyond constants.
 */
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Harmoniseurs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Interop;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Interop
{
    public class HarmonisationDossierInteropSender : CONativeObjectBase
    {

        #region Constructeurs

        public HarmonisationDossierInteropSender() : base("THarmoDossierInteropReceiver")
        {
        }

        #endregion Constructeurs


        #region -------------------------------------> Methodes publiques

        /// <summary>
        /// Value is true only when the native call succeeds and returns exactly "1" under ordinal
        /// comparison, so output such as "1 " or "true" counts as false; on failure Value is not
        /// assigned and the errors arrive through the merge.
        /// </summary>
        public BusinessResult<bool> PoserVerrou(string codeDossier)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            BusinessResult innerResult;

            string executionResult = ExecuteToNativeWorld(CST_COMMAND_POSER_VERROU, codeDossier, out innerResult);
            result.Merge(innerResult);
            if (innerResult.IsSuccess)
            {
                result.Value = string.Equals(executionResult, "1", StringComparison.Ordinal);
            }
            return result;
        }

        /// <summary>
        /// Sends only the dossier code and returns the native call's result as is; the text output
        /// is ignored, which is the same for LeverPanne.
        /// </summary>
        public BusinessResult LeverVerrou(string codeDossier)
        {
            BusinessResult innerResult;

            ExecuteToNativeWorld(CST_COMMAND_LEVER_VERROU, codeDossier, out innerResult);

            return innerResult;
        }

        /// <summary>
        /// The payload joins both arguments with a semicolon, so dossier "D01" and path "S" give
        /// "D01;S"; a semicolon inside either value cannot be told apart from the separator.
        /// </summary>
        public BusinessResult PoserPanne(string codeDossier, string cheminSvgSecurite)
        {
            BusinessResult innerResult;

            ExecuteToNativeWorld(CST_COMMAND_POSER_PANNE, codeDossier + ";" + cheminSvgSecurite, out innerResult);

            return innerResult;
        }

        public BusinessResult LeverPanne(string codeDossier)
        {
            BusinessResult innerResult;

            ExecuteToNativeWorld(CST_COMMAND_LEVER_PANNE, codeDossier, out innerResult);

            return innerResult;
        }

        /// <summary>
        /// The payload always carries the dossier, scenario and mode; it gets TVA mappings and
        /// rates only when the scenario enables TVA code harmonization and has mappings, and the
        /// native command is sent only if that preparation leaves the result successful.
        /// </summary>
        public BusinessResult AutoriserHarmonisationGC(ParametresExecutionHarmo paramExecutionHarmo)
        {
            BusinessResult result = new BusinessResult();
            HarmoAutorisationGcInterop harmoAutorisationGc = new HarmoAutorisationGcInterop()
            {
                CodeDossier = paramExecutionHarmo.CodeDossier,
                CodeScenario = paramExecutionHarmo.Scenario.Code,
                EstModeAutomatique = paramExecutionHarmo.EstModeAutomatique,
                ListeCodeValeurTauxTVA = new List<CodeValeurTauxTVAInterop>(),
                ListeCorrespondanceTva = new List<HarmoCorrespondanceInterop>()
            };
            // The ?. combined with == false also skips the block when the mapping list is null,
            // because null?.IsNullOrEmpty() yields null, which is not equal to false.
            if (paramExecutionHarmo.Scenario.EstActiverHarmoCodeTVA && paramExecutionHarmo.Scenario.ListeCorrespondanceTVA?.IsNullOrEmpty() == false)
            {
                // ToList materializes the filtered list because the same list is both copied into
                // the payload and passed to PreparerDemandeAutorisationGC.
                List<CorrespondanceTVA> listeCorrespondanceTva = HarmoniseurConceptRules.PurgerCorrespSansNouveauCodeEtDoublon(paramExecutionHarmo.Scenario.ListeCorrespondanceTVA).ToList();

                foreach (CorrespondanceTVA correspTva in listeCorrespondanceTva)
                {
                    harmoAutorisationGc.ListeCorrespondanceTva.Add(new HarmoCorrespondanceInterop()
                    {
                        AncienCode = correspTva.AncienCode,
                        NouveauCode = correspTva.NouveauCode
                    });
                }
                // If the filter removed every mapping, the service is not called and the payload
                // is sent with both lists empty.
                if (harmoAutorisationGc.ListeCorrespondanceTva.Count > 0)
                {
                    var resultCodeValeurTauxTVA = ServiceProviderHelper<IHarmonisationDossierService>.Instance.PreparerDemandeAutorisationGC(paramExecutionHarmo.DossierId, listeCorrespondanceTva);
                    result.Merge(resultCodeValeurTauxTVA);

                    // Nothing is added when the service fails or returns no codes, and a failure
                    // also stops the native call below.
                    if (result.IsSuccess && !resultCodeValeurTauxTVA.Value.IsNullOrEmpty())
                    {
                        CodeValeurTauxTVAInterop codeValeurTva = null;
                        foreach (CodeValeurTauxTVA codeValTauxTva in resultCodeValeurTauxTVA.Value)
                        {
                            codeValeurTva = new CodeValeurTauxTVAInterop()
                            {
                                Code = codeValTauxTva.Code,
                                ListeValeurTaux = new List<ValeurTauxTVAInterop>()
                            };
                            // Each official period becomes one interop rate, and a null Taux is
                            // sent as 0 through GetValueOrDefault.
                            foreach (Administrations.ParametragesStandards.TVAs.ValeurTauxTVA valeurTva in codeValTauxTva.ListeValeurTauxTVA)
                            {
                                codeValeurTva.ListeValeurTaux.Add(new ValeurTauxTVAInterop()
                                {
                                    DateDebut = valeurTva.DateDebutOfficielle,
                                    DateFin = valeurTva.DateFinOfficielle,
                                    Taux = valeurTva.Taux.GetValueOrDefault()
                                });
                            }
                            harmoAutorisationGc.ListeCodeValeurTauxTVA.Add(codeValeurTva);
                        }
                    }
                }
            }

            if (result.IsSuccess)
            {
                // The out parameter replaces result, so only the native call's outcome is
                // returned; anything merged from the service step is not carried into it.
                string paramHarmo = SoapFormater.Serialize(harmoAutorisationGc);
                ExecuteToNativeWorld(CST_COMMAND_AUTORISERHARMONISATION_GC, paramHarmo, out result);
            }
            return result;
        }

        /// <summary>
        /// HarmoniserJournauxGc, HarmoniserTvaGc, HarmoniserActivitesGc and HarmoniserQuantitesGc
        /// share this shape: each serializes the same HarmoGcInterop, sends it under its own
        /// command and returns the native result without reading the text output.
        /// </summary>
        public BusinessResult HarmoniserComptesGc(HarmoGcInterop parametresHarmo)
        {
            BusinessResult result;

            string param = SoapFormater.Serialize(parametresHarmo);
            ExecuteToNativeWorld(CST_COMMAND_HARMONISERCOMPTES_GC, param, out result);

            return result;
        }

        public BusinessResult HarmoniserJournauxGc(HarmoGcInterop parametresHarmo)
        {
            BusinessResult result;

            string param = SoapFormater.Serialize(parametresHarmo);
            ExecuteToNativeWorld(CST_COMMAND_HARMONISERJOURNAUX_GC, param, out result);

            return result;
        }

        public BusinessResult HarmoniserTvaGc(HarmoGcInterop parametresHarmo)
        {
            BusinessResult result;

            string param = SoapFormater.Serialize(parametresHarmo);
            ExecuteToNativeWorld(CST_COMMAND_HARMONISERTVA_GC, param, out result);

            return result;
        }

        public BusinessResult HarmoniserActivitesGc(HarmoGcInterop parametresHarmo)
        {
            BusinessResult result;

            string param = SoapFormater.Serialize(parametresHarmo);
            ExecuteToNativeWorld(CST_COMMAND_HARMONISERACTIVITES_GC, param, out result);

            return result;
        }

        public BusinessResult HarmoniserQuantitesGc(HarmoGcInterop parametresHarmo)
        {
            BusinessResult result;

            string param = SoapFormater.Serialize(parametresHarmo);
            ExecuteToNativeWorld(CST_COMMAND_HARMONISERQUANTITES_GC, param, out result);

            return result;
        }

        /// <summary>
        /// If loading the open exercises fails or finds none, the native side is not asked and
        /// Value stays an empty list.
        /// </summary>
        public BusinessResult<List<string>> DonnerListeComptesHarmoGC(Dossier dossier)
        {
            var businessResult = new BusinessResult<List<string>>() { Value = new List<string>() };
            var resultLstExoOuvert = ServiceProviderHelper<IExerciceService>.Instance.ChargerListeExerciceOuvert(dossier.Id);
            businessResult.Merge(resultLstExoOuvert);
            if (businessResult.IsSuccess && !resultLstExoOuvert.Value.IsNullOrEmpty())
            {
                // Only the dossier code and the exercises are set, so CodeScenario stays null and
                // EstModeAutomatique stays false in this request.
                var parametreHarmoGC = new HarmoGcInterop() { CodeDossier = dossier.Code };
                foreach (Exercice exo in resultLstExoOuvert.Value)
                {
                    // EstClos is true only for exercises whose state is EtatExercice.Clos.
                    parametreHarmoGC.ListeHarmoExercice.Add(new HarmoExerciceInterop()
                    {
                        CodeExo = exo.Code,
                        CodeAlpha = exo.CodeAlpha,
                        DtDebut = exo.DtDeb,
                        DtFin = exo.DtFin,
                        EstClos = exo.EtatExerciceId == EtatExercice.Clos,
                    });
                }

                var paramHarmoSoap = Lanlavik.Runtime.InteropServices.Serialization.SoapFormater.Serialize(parametreHarmoGC);
                var resultListeComptesHamoGc = ExecuteToNativeWorld(CST_COMMAND_DONNERLISTECOMPTESHARMOGC, paramHarmoSoap, out BusinessResult innerResult);
                businessResult.Merge(innerResult);
                if (businessResult.IsSuccess)
                {
                    // The output is split on single spaces: "401 411" gives two entries, an empty
                    // output gives one empty string, and double spaces give empty entries, since
                    // empty entries are not removed.
                    string[] listeComptes = resultListeComptesHamoGc.Split(' ');
                    businessResult.Value.AddRange(listeComptes);
                }
            }

            return businessResult;
        }

        #endregion

        #region Constantes

        /// <summary>
        /// Command names passed verbatim as the first argument of ExecuteToNativeWorld, one for
        /// each public method.
        /// </summary>
        private const string CST_COMMAND_POSER_VERROU = "PoserVerrou";
        private const string CST_COMMAND_LEVER_VERROU = "LeverVerrou";
        private const string CST_COMMAND_POSER_PANNE = "PoserPanne";
        private const string CST_COMMAND_LEVER_PANNE = "LeverPanne";
        private const string CST_COMMAND_AUTORISERHARMONISATION_GC = "AutoriserHarmonisationGC";
        private const string CST_COMMAND_HARMONISERCOMPTES_GC = "HarmoniserComptesGC";
        private const string CST_COMMAND_HARMONISERJOURNAUX_GC = "HarmoniserJournauxGC";
        private const string CST_COMMAND_HARMONISERTVA_GC = "HarmoniserTvaGC";
        private const string CST_COMMAND_HARMONISERACTIVITES_GC = "HarmoniserActivitesGC";
        private const string CST_COMMAND_HARMONISERQUANTITES_GC = "HarmoniserQuantitesGC";
        private const string CST_COMMAND_DONNERLISTECOMPTESHARMOGC = "DonnerListeComptesHarmoGC";

        #endregion Constantes
    }
}
