namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
    using Lanlavik.Data;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    /// <summary>
    /// Stateless validation and defaulting rules for harmonisation scenarios and their old-to-new
    /// code mappings. Each validator returns a BusinessResult; callers merge results and check
    /// IsSuccess rather than catching exceptions.
    /// </summary>
    public static class ScenarioHarmonisationRules
    {
        /// <summary>
        /// Resource base name for the error messages; each error key is appended to it, so renaming
        /// a key here means renaming it in the resource file as well.
        /// </summary>
        private const string RESX_Errors = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.HarmonisationErrors";

        /// <summary>
        /// Vérifie que le code du scénario d'harmonisation est renseigné.
        /// </summary>
        /// <param name="scenarioHarmonisationCode">le code du scénario d'harmonisation</param>
        /// <returns>true si le code du scénario est renseigné, false sinon</returns>   
        public static bool EstCodeScenarioRenseigne(string scenarioHarmonisationCode)
        {
            // Whitespace-only codes count as missing, so "  " returns false just like null or an
            // empty string.
            return !string.IsNullOrWhiteSpace(scenarioHarmonisationCode) ? true : false;
        }

        /// <summary>
        /// Vérifie que le code du scénario est unique
        /// </summary>
        /// <param name="code">le code du scénario</param>
        /// <param name="perimetreId">le périmètre du scénario</param>
        /// <param name="scenarioHarmonisationListe">la liste des scénarios d'harmonisation déjà existants</param>
        /// <returns>le résultat de la validation</returns>
        public static BusinessResult VerifierCodeUniqueScenario(string code, Guid perimetreId, List<ScenarioHarmonisation> scenarioHarmonisationListe)
        {
            var result = new BusinessResult();

            // Uniqueness is checked only for a filled-in code. A blank code gets the "required"
            // error instead, so one call never reports both errors.
            if (!string.IsNullOrWhiteSpace(code))
            {
                // A code is a duplicate only within the same perimeter, so the same code under
                // another PerimetreId passes. The comparison is ordinal and case-sensitive: "ABC"
                // and "abc" are treated as different codes.
                if (scenarioHarmonisationListe != null &&
                    scenarioHarmonisationListe.Exists(s => string.Equals(s.Code, code) && s.PerimetreId.IsEqual(perimetreId)))
                {
                    result.AddError(() => code, Lanlavik.Compta.Common.COBusinessErrorKinds.UniciteCode, RESX_Errors + ".CodeScenarioUnique");
                }
            }
            else if (code != null)
            {
                // A whitespace-only string still has a property path to attach the error to. A
                // null code takes the branch below and gets a general error with no path.
                result.AddError(() => code, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire, RESX_Errors + ".CodeScenarioObligatoire");
            }
            else
            {
                result.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire, RESX_Errors + ".CodeScenarioObligatoire");
            }

            return result;

        }

        /// <summary>
        /// Vérifie qu'il y a au moins 1 paramétrage actif lorsque le scénario d'harmonisation est planifié récurrent ou déclenché à l'ouverture
        /// </summary>
        /// <param name="scenarioHarmonisation">le scénario d'harmonisation</param>
        /// <returns>le résultat de la validation</returns>
        public static BusinessResult VerifierActivationParametre(ScenarioHarmonisation scenarioHarmonisation)
        {
            var result = new BusinessResult();

            // Manual scenarios are exempt. Only the scheduled and on-open modes need at least one
            // harmonisation type switched on, because they run without anyone there to pick one.
            if ((scenarioHarmonisation.ModeExecution == ModeExecutionScenario.RecurrentPlanifie ||
                scenarioHarmonisation.ModeExecution == ModeExecutionScenario.DeclencheOuvertureDossier) &&

                !scenarioHarmonisation.EstActiverHarmoComptes && !scenarioHarmonisation.EstActiverHarmoJournaux &&

                !scenarioHarmonisation.EstActiverHarmoCodeTVA && !scenarioHarmonisation.EstActiverHarmoQuantitesAna &&

                !scenarioHarmonisation.EstActiverHarmoActivitesAna)
            {
                // The error is attached to the accounts flag so the UI has a field to highlight,
                // even though any of the five flags would satisfy the rule.
                result.AddError(() => scenarioHarmonisation.EstActiverHarmoComptes, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire, RESX_Errors + ".ParametreActifObligatoire");
            }

            return result;
        }

        /// <summary>
        /// Vérifie que pour le PSI WIN (10 caractères), l'ancien et le nouveau comptes ne dépassent pas 10 caractères.
        /// </summary>
        /// <param name="scenarioHarmonisation">le scénario d'harmonisation</param>
        /// <returns>le résultat de la validation</returns>
        public static BusinessResult VerifierTailleCompte10Caracteres(ScenarioHarmonisation scenarioHarmonisation)
        {
            var result = new BusinessResult();

            // A null or empty mapping list passes. Null or empty codes are filtered out below, so
            // only a code longer than 10 characters on either side fails.
            if (scenarioHarmonisation.ListeCorrespondanceComptes.IsNotNullOrEmpty())
            {
                var nouveauList = scenarioHarmonisation.ListeCorrespondanceComptes.Select(c => c.NouveauCode).Where(c => c.IsNotNullOrEmpty() && c.Length > 10);
                var ancienList = scenarioHarmonisation.ListeCorrespondanceComptes.Select(c => c.AncienCode).Where(c => c.IsNotNullOrEmpty() && c.Length > 10);

                // A single error covers the whole list, however many codes are too long and on
                // whichever side they are.
                if (nouveauList.IsNotNullOrEmpty() || ancienList.IsNotNullOrEmpty())
                {
                    result.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, RESX_Errors + ".MsgImportImpossibleLimitationCompte10");
                }
            }

            return result;
        }

        /// <summary>
        /// Matches a scenario against the four-part key Code, DossierId, DomaineId and PerimetreId.
        /// The casts assume the key holds these four entries with exactly these types; a missing
        /// entry or a different boxed type fails at run time instead of returning false.
        /// </summary>
        public static bool IsKeyEqual(ScenarioHarmonisation scenario, EntityKey key)
        {
            return scenario.Code == (string)key["Code"] && scenario.DossierId == (Guid)key["DossierId"] &&
                   scenario.DomaineId == (int)key["DomaineId"] && scenario.PerimetreId == (Guid)key["PerimetreId"];
        }


        /// <summary>
        /// Checks shared by every mapping type: the old code is required, and old and new codes
        /// must differ. A missing new code is allowed here.
        /// </summary>
        private static BusinessResult ValiderCorrespondanceCommun(CorrespondanceHarmo correspondance)
        {
            var result = new BusinessResult();

            if (string.IsNullOrWhiteSpace(correspondance.AncienCode))
            {
                result.AddError(() => correspondance.AncienCode, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire, RESX_Errors + ".AncienCodeObligatoire");
            }

            // The equality check runs only once the old code is known to be present, which avoids
            // a second error on the same field.
            if (result.IsSuccess)
            {
                result.Merge(VerifierEgaliteCodes(() => correspondance.AncienCode, correspondance.AncienCode, correspondance.NouveauCode));
            }

            return result;
        }

        /// <summary>
        /// An empty or null code passes, so requiredness has to be enforced separately. The
        /// permitted characters are placed inside a regex character class. For example, with
        /// tailleMax 3 and "A-Z", "AB" passes, "ABCD" fails on length, and "a" fails the pattern.
        /// </summary>
        private static bool ValiderFormatCode(string code, int tailleMax, string caracteresAutorises)
        {
            if (!string.IsNullOrEmpty(code))
            {
                if (code.Length > tailleMax)
                {
                    return false;
                }

                // The timeout bounds regex evaluation time. Characters such as ']' or '-' in
                // caracteresAutorises would change the meaning of the class.
                Regex regexCodeActivite = new Regex("^[" + caracteresAutorises + "]*$", RegexOptions.None, Constants.RegexDefaultMatchTimeout);
                return regexCodeActivite.IsMatch(code);
            }

            return true;
        }

        /// <summary>
        /// Vérifie que les anciens et nouveaux codes sont differents
        /// </summary>
        /// <param name="errorPath"></param>
        /// <param name="ancienCode">l'ancien code</param>
        /// <param name="nouveauCode">le nouveau code</param>
        /// <returns></returns>
        public static BusinessResult VerifierEgaliteCodes(System.Linq.Expressions.Expression<Func<string>> errorPath, string ancienCode, string nouveauCode)
        {
            var result = new BusinessResult();

            // Both codes must be filled in before they are compared, so a blank new code never
            // raises "identical". The comparison is case-sensitive.
            if (!string.IsNullOrWhiteSpace(ancienCode) && !string.IsNullOrWhiteSpace(nouveauCode)
                && string.Equals(ancienCode, nouveauCode))
            {
                result.AddError(errorPath, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, RESX_Errors + ".NouveauCodeIdentique", ancienCode);
            }

            return result;
        }

        /// <summary>
        /// Vérifier que les nouveaux codes des correspondances n'ont pas des anciens correspondant deja saisi. Sinon emmet un warning car potentiellement incohérent.
        /// </summary>
        /// <param name="listeCorrespondances">liste des correspondances</param>
        /// <param name="nouveauCode">le nouveau code</param>
        /// <param name="ordre">ordre actuelle de ressaisie</param>
        /// <returns></returns>
        public static BusinessResult<bool> VerifierOrdonnancementCorrespondances(List<CorrespondanceHarmo> listeCorrespondances, string nouveauCode, int ordre)
        {
            var result = new BusinessResult<bool>();
            result.Value = false;
            // Sets a warning, not an error, when the new code appears as the old code of a mapping
            // with a higher Ordre. For example, mapping A to B at order 1 followed by B to C at
            // order 2 would chain A toward C. The returned Value lets the caller act on it.
            if (!string.IsNullOrWhiteSpace(nouveauCode) && listeCorrespondances.IsNotNullOrEmpty())
            {
                result.Value = listeCorrespondances.Any(item => item.AncienCode != null && item.AncienCode.Equals(nouveauCode) && item.Ordre > ordre);

                if (result.Value)
                {
                    result.AddWarning(() => nouveauCode, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, RESX_Errors + ".NouveauCodeCoherenceCorrespondances", nouveauCode);
                }
            }

            return result;
        }

        /// <summary>
        /// Defaults shared by all mapping types: the old code is always marked for deletion.
        /// </summary>
        private static void InitialiserNouvelleCorrespondance(CorrespondanceHarmo correspondance)
        {
            //Le suppression au final est tout le temps a true.
            // Le cas de conservation n'a jamais été implémenté dans COMPTAWEB
            correspondance.EstSupprimerAncienCode = true;
        }

        /// <summary>
        /// Valider l'ajout/modification d'une correspondance de journal
        /// </summary>
        /// <param name="correspondanceJournaux">La correspondance à valider</param>
        /// <returns></returns>
        public static BusinessResult ValiderCorrespondanceJournal(CorrespondanceJournaux correspondanceJournaux)
        {
            var result = new BusinessResult();

            result.Merge(ValiderCorrespondanceCommun(correspondanceJournaux));

            // Format checks run only after the common checks pass, and the new code is checked
            // only if the old one is valid, so at most one format error is reported.
            if (result.IsSuccess)
            {
                //vérifier ancien code correspond aux masques des journaux (code alphanumerique)
                if (!ValiderFormatCode(correspondanceJournaux.AncienCode, JournalRules.CodeLongueurMaximale, JournalRules.CaracteresAlphaNumeriques))
                {
                    result.AddError(() => correspondanceJournaux.AncienCode, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, RESX_Errors + ".CodeAlphanumerique");
                }

                if (result.IsSuccess)
                {
                    //vérifier nouveau code correspond aux masques des journaux (code alphanumerique)
                    if (!ValiderFormatCode(correspondanceJournaux.NouveauCode, JournalRules.CodeLongueurMaximale, JournalRules.CaracteresAlphaNumeriques))
                    {
                        result.AddError(() => correspondanceJournaux.NouveauCode, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, RESX_Errors + ".CodeAlphanumerique");
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Initialiser les propriétés d'une correspondance d'un journaux.
        /// </summary>
        /// <param name="correspondance">la correspondance du journal</param>
        public static void InitialiserNouvelleCorrespondanceJournaux(CorrespondanceJournaux correspondance)
        {
            InitialiserNouvelleCorrespondance(correspondance);
            // New journal mappings carry over the label and the counterpart account by default.
            correspondance.EstRepriseLibelle = true;
            correspondance.EstRepriseCompteContrepartie = true;
        }

        /// <summary>
        /// Valider l'ajout/modification d'une correspondance d'un compte
        /// </summary>
        /// <param name="correspondance">La correspondance à valider</param>
        /// <returns></returns>
        public static BusinessResult ValiderCorrespondanceCompte(CorrespondanceComptes correspondance)
        {
            var result = new BusinessResult();

            result.Merge(ValiderCorrespondanceCommun(correspondance));

            if (result.IsSuccess)
            {
                result.Merge(ValiderSaisieCompte(() => correspondance.AncienCode, correspondance.AncienCode));

                if (result.IsSuccess)
                {
                    result.Merge(ValiderSaisieCompte(() => correspondance.NouveauCode, correspondance.NouveauCode));
                }

                // A wildcard in the new code must be matched by one in the old code; otherwise
                // there is no prefix for the wildcard to carry over.
                if (result.IsSuccess && EstCodeContientJoker(correspondance.NouveauCode) && !EstCodeContientJoker(correspondance.AncienCode))
                {
                    result.AddError(() => correspondance.AncienCode, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire,
                        RESX_Errors + ".JokerAncienParametreNonPresent", correspondance.AncienCode);
                }
            }

            return result;
        }

        /// <summary>
        /// Valider le format du compte à afficher.
        /// </summary>
        /// <param name="errorPath">errorpath de l'erreur</param>
        /// <param name="compteAValider">le compte à valider</param>
        /// <returns>le résultat de la validation</returns>
        public static BusinessResult ValiderSaisieCompte(System.Linq.Expressions.Expression<Func<string>> errorPath, string compteAValider)
        {
            var result = new BusinessResult();
            // Null skips every check and passes. An empty string still goes through the account
            // format check.
            if (compteAValider != null)
            {
                result.Merge(CompteRules.VerifierFormatCompte(compteAValider));

                if (result.IsSuccess)
                {
                    // Wildcard rules apply only after the account format check has accepted the
                    // code: at most one '*', and it must be the last character.
                    if (!EstJokerUnique(compteAValider))
                    {
                        result.AddError(errorPath, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, RESX_Errors + ".JokerUnique");
                    }

                    // Reports only the first wildcard problem. For example, "4**" fails the
                    // single-wildcard rule and is not also reported for position.
                    if (result.IsSuccess && !EstJokerEnDernierePosition(compteAValider))
                    {
                        result.AddError(errorPath, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, RESX_Errors + ".JokerDernierePosition");
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Initialiser les propriétés d'une correspondance d'un compte.
        /// </summary>
        /// <param name="correspondance">la correspondance du compte</param>
        public static void InitialiserNouvelleCorrespondanceComptes(CorrespondanceComptes correspondance)
        {
            InitialiserNouvelleCorrespondance(correspondance);
            // New account mappings start with all optional treatments switched off.
            correspondance.EstInverserQuantites = false;
            correspondance.EstReportAnaPlanComptable = false;
            correspondance.EstTraitementCptAuxiliaires = false;
        }

        /// <summary>
        /// Valider l'ajout/modification d'une correspondance d'une TVA
        /// </summary>
        /// <param name="correspondance">La correspondance à valider</param>
        /// <returns></returns>
        public static BusinessResult ValiderCorrespondanceTVA(CorrespondanceTVA correspondance)
        {
            var result = new BusinessResult();

            result.Merge(ValiderCorrespondanceCommun(correspondance));

            if (result.IsSuccess)
            {
                //vérifier ancien code correspond aux masques des TVA (code alphanumerique)
                if (!ValiderFormatCode(correspondance.AncienCode, TVARules.CodeLongueurMaximale, ParametrageTVARules.CaracteresAlphaNumeriques))
                {
                    result.AddError(() => correspondance.AncienCode, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, RESX_Errors + ".CodeAlphanumerique");
                }

                // Same staged order as for journals: the new code is checked only when the old one
                // has passed.
                if (result.IsSuccess)
                {
                    //vérifier nouveau code correspond aux masques des TVA (code alphanumerique)
                    if (!ValiderFormatCode(correspondance.NouveauCode, TVARules.CodeLongueurMaximale, ParametrageTVARules.CaracteresAlphaNumeriques))
                    {
                        result.AddError(() => correspondance.NouveauCode, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, RESX_Errors + ".CodeAlphanumerique");
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Initialiser les propriétés d'une correspondance d'une TVA.
        /// </summary>
        /// <param name="correspondance">la correspondance d'une TVA</param>
        public static void InitialiserNouvelleCorrespondanceTVA(CorrespondanceTVA correspondance)
        {
            InitialiserNouvelleCorrespondance(correspondance);
        }

        /// <summary>
        /// Valider l'ajout/modification d'une correspondance d'une Quantité 
        /// </summary>
        /// <param name="correspondance">La correspondance à valider</param>
        /// <returns></returns>
        public static BusinessResult ValiderCorrespondanceQuantite(CorrespondanceQuantites correspondance)
        {
            var result = new BusinessResult();

            result.Merge(ValiderCorrespondanceCommun(correspondance));

            if (result.IsSuccess)
            {
                //vérifier ancien code correspond aux masques d'une Quantite (code alphanumerique)
                if (!ValiderFormatCode(correspondance.AncienCode, QuantiteRules.CodeLongueurMaximale, QuantiteRules.CaracteresAlphaNumeriques))
                {
                    result.AddError(() => correspondance.AncienCode, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, RESX_Errors + ".CodeQuantiteCaracteresNonAutorise");
                }

                if (result.IsSuccess)
                {
                    //vérifier nouveau code correspond aux masques d'une Quantite (code alphanumerique)
                    if (!ValiderFormatCode(correspondance.NouveauCode, QuantiteRules.CodeLongueurMaximale, QuantiteRules.CaracteresAlphaNumeriques))
                    {
                        result.AddError(() => correspondance.NouveauCode, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, RESX_Errors + ".CodeQuantiteCaracteresNonAutorise");
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Initialiser les propriétés d'une correspondance d'une Quantité.
        /// </summary>
        /// <param name="correspondance">la correspondance d'une Quantité</param>
        public static void InitialiserNouvelleCorrespondanceQuantites(CorrespondanceQuantites correspondance)
        {
            InitialiserNouvelleCorrespondance(correspondance);
        }

        /// <summary>
        /// Valider l'ajout/modification d'une correspondance d'une activité
        /// </summary>
        /// <param name="correspondance">La correspondance à valider</param>
        /// <returns></returns>
        public static BusinessResult ValiderCorrespondanceActivite(CorrespondanceActivites correspondance)
        {
            var result = new BusinessResult();

            result.Merge(ValiderCorrespondanceCommun(correspondance));


            if (result.IsSuccess)
            {
                result.Merge(ValiderSaisieCodeActivite(() => correspondance.AncienCode, correspondance.AncienCode));

                if (result.IsSuccess)
                {
                    result.Merge(ValiderSaisieCodeActivite(() => correspondance.NouveauCode, correspondance.NouveauCode));
                }

                if (result.IsSuccess && EstCodeContientJoker(correspondance.NouveauCode) && !EstCodeContientJoker(correspondance.AncienCode))
                {
                    result.AddError(() => correspondance.AncienCode, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire,
                        RESX_Errors + ".JokerAncienParametreNonPresent", correspondance.AncienCode);
                }
            }

            return result;
        }

        /// <summary>
        /// Valider le code activitée à afficher.
        /// </summary>
        /// <param name="errorPath">errorpath de l'erreur</param>
        /// <param name="codeAValider">Le code activitée a valider.</param>
        /// <returns>le résultat de la validation</returns>
        public static BusinessResult ValiderSaisieCodeActivite(System.Linq.Expressions.Expression<Func<string>> errorPath, string codeAValider)
        {
            var result = new BusinessResult();
            CodeActivite codeActivite = null;
            if (!string.IsNullOrEmpty(codeAValider))
            {
                codeActivite = CodeActiviteRules.DecouperCodeActivite(codeAValider);
            }

            // Validation is skipped for an empty code or when DecouperCodeActivite returns null,
            // so such input passes here.
            if (codeActivite != null)
            {
                if (!CodeActiviteRules.ValiderCodeActivite(codeAValider, true, true, false, false))
                {
                    result.AddError(errorPath, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, RESX_Errors + ".CodeActiviteCaracteresNonAutorise");
                }

                // Wildcard rules apply separately to the Code part and the Decoupe part. Each may
                // hold at most one '*', placed last.
                if (CodeActiviteRules.EstCodeMasque(codeActivite))
                {
                    //Vérifier si l'on n'a pas plus d'1 wildcard (*)
                    if (!EstJokerUnique(codeActivite.Code) || !EstJokerUnique(codeActivite.Decoupe))
                    {
                        result.AddError(errorPath, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, RESX_Errors + ".JokerUnique");
                    }

                    if (result.IsSuccess)
                    {
                        if (!EstJokerEnDernierePosition(codeActivite.Code) || !EstJokerEnDernierePosition(codeActivite.Decoupe))
                        {
                            result.AddError(errorPath, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, RESX_Errors + ".JokerDernierePosition");
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Initialiser les propriétés d'une correspondance d'une activité.
        /// </summary>
        /// <param name="correspondance">la correspondance de l'activité</param>
        public static void InitialiserNouvelleCorrespondanceActivites(CorrespondanceActivites correspondance)
        {
            InitialiserNouvelleCorrespondance(correspondance);
            // New activity mappings take the default axis, and missing quantities are not carried
            // over.
            correspondance.CodeAxe = AxeRules.DonnerCodeAxeDefaut();
            correspondance.EstRepriseQuantitesInexistantes = false;
        }

        public static BusinessResult ValiderDossierCandidatHarmo(List<DossierCandidatHarmo> listeDossierCandidatHarmo)
        {
            var result = new BusinessResult();

            // A list of 0 or 1 items cannot contain duplicates. A null list throws here.
            if (listeDossierCandidatHarmo.Count > 1)
            {
                // Groups by Code and keeps every item after the first in each group, so the result
                // holds only the extra copies.
                List<DossierCandidatHarmo> listeDoublonsDossierCandidatHarmo =
                    listeDossierCandidatHarmo
                     .GroupBy(d => d.Code)
                     .SelectMany(grp => grp.Skip(1))
                                  .ToList();

                if (!listeDoublonsDossierCandidatHarmo.IsEmpty())
                {
                    var dossierCandidatHarmoDoublon = listeDoublonsDossierCandidatHarmo.FirstOrDefault();
                    if (dossierCandidatHarmoDoublon != null)
                    {
                        // Reports only the first duplicate found, not one error per duplicate.
                        result.AddError(() => dossierCandidatHarmoDoublon.Code, Lanlavik.Compta.Common.COBusinessErrorKinds.UniciteCode, RESX_Errors + ".DossierCandidatHarmoUnique");
                    }
                }
            }

            return result;
        }

        public static BusinessResult VerifierUniciteDossierCandidat(string codeDossier, List<DossierCandidatHarmo> listeDossierCandidatHarmo)
        {
            var result = new BusinessResult();

            // Ordinal, case-sensitive match. A blank code or an empty list never raises an error.
            if (!string.IsNullOrWhiteSpace(codeDossier)
                && listeDossierCandidatHarmo.IsNotNullOrEmpty()
                && listeDossierCandidatHarmo.Any(d => string.Equals(d.Code, codeDossier)))
            {
                result.AddError(() => codeDossier, Lanlavik.Compta.Common.COBusinessErrorKinds.UniciteCode, RESX_Errors + ".DossierCandidatHarmoUnique");
            }

            return result;
        }

        /// <summary>
        /// Vérifie si le code contient un wildcard (*)
        /// </summary>
        private static bool EstCodeContientJoker(string code)
        {
            return !string.IsNullOrEmpty(code) && code.Contains('*');
        }

        private static bool EstJokerEnDernierePosition(string code)
        {
            // No wildcard counts as correctly placed. For example, "41*" passes, while "4*1" fails
            // because LastIndexOf gives 1, which is less than 2.
            if (EstCodeContientJoker(code) && code.LastIndexOf('*') < code.Length - 1)
            {
                return false;
            }

            return true;
        }

        private static bool EstJokerUnique(string code)
        {
            // A code with no wildcard passes, as does one with exactly one '*'. "4*1*" fails
            // because it has two.
            if (EstCodeContientJoker(code))
            {
                //Vérifier si l'on n'a pas plus d'1 wildcard (*)
                if (code.Count(c => c == '*') > 1)
                {
                    return false;
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// Retourne le filtre pour charger les dossiers candidats pour l'harmonisation
        /// </summary>
        /// <param name="domaineId">DomaineId</param>
        /// <param name="dossierId">DossierId</param>
        /// <param name="perimetreId">PerimetreId</param>
        /// <returns>le filtre</returns>
        public static FiltreChargementListeScenario CreerFiltreChargementPourParametrage(int domaineId, Guid dossierId, Guid perimetreId)
        {
            // Setup loading: not in execution mode, and only a partial load.
            FiltreChargementListeScenario filtre = new FiltreChargementListeScenario() { DomaineId = domaineId, DossierId = dossierId, PerimetreId = perimetreId, EstModeParametrage = true, EstChargementComplet=false };

            return filtre;
        }

        /// <summary>
        /// Retourne le filtre pour charger les scénarios jouables
        /// </summary>
        /// <param name="domaineId">DomaineId</param>
        /// <param name="dossierId">DossierId</param>
        /// <param name="perimetreId">PerimetreId</param>
        /// <param name="estPrestataire">true=> le dossier est chargé par un prestataire, false sinon</param>
        /// <param name="modeAutomatique">true=> chargement des scénarios automatiques, false= chargement des scénarios manuels</param>
        /// <param name="dossierCourant">dossierCourant</param>
        /// <returns>le filtre</returns>
        public static FiltreChargementListeScenario CreerFiltreChargementPourJouable(int domaineId, Guid dossierId, Guid perimetreId, bool estPrestataire, bool modeAutomatique, Dossier dossierCourant)
        {
            FiltreChargementListeScenario filtre = new FiltreChargementListeScenario() { DomaineId = domaineId, DossierId = dossierId, PerimetreId = perimetreId, EstModeParametrage = false, EstModeAutomatique = modeAutomatique, DossierCourantId = dossierCourant.Id, CodeDossierCourant = dossierCourant.Code, EstChargementComplet=false };
            // Scenarios marked "Tous" are always included. The second location depends on who
            // opens the file: the service provider or the client.
            filtre.ListeLieuExecution = new List<LieuExecutionScenario>() { LieuExecutionScenario.Tous };

            if (estPrestataire)
            {
                filtre.ListeLieuExecution.Add(LieuExecutionScenario.Prestataire);
            }
            else
            {
                filtre.ListeLieuExecution.Add(LieuExecutionScenario.Client);
            }

            if (modeAutomatique)
            {
                // Automatic loading never includes manual scenarios.
                filtre.ListeModeExecution = new List<ModeExecutionScenario>() { ModeExecutionScenario.RecurrentPlanifie, ModeExecutionScenario.DeclencheOuvertureDossier };
                DossierRules dossierRules = new DossierRules();
                // On-open scenarios are excluded for a reference (étalon) file and for any file
                // that DossierRules does not treat as original, so they run only when an original,
                // non-reference file is opened.
                if (dossierCourant.EstEtalon || !dossierRules.EstDossierOriginal(dossierCourant))
                {
                    filtre.ListeModeExecution.Remove(ModeExecutionScenario.DeclencheOuvertureDossier);
                }
            }
            else
            {
                // Non-automatic loading offers every execution mode.
                filtre.ListeModeExecution = new List<ModeExecutionScenario>() { ModeExecutionScenario.Manuel, ModeExecutionScenario.RecurrentPlanifie, ModeExecutionScenario.DeclencheOuvertureDossier };
            }

            return filtre;
        }

        public static readonly string CaracteresAlphaNumeriques = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
    }

}
