/*
 * Validates update-scenario definitions and decides which update tabs a dossier may show. It also
 * copies selected settings from a reference object onto a target object by reflection, then
 * builds, completes and merges treatment reports. A static dictionary, filled once by the type
 * initializer, maps each text key to the property to copy, an optional parent property holding it,
 * an optional extra-data type, an optional RDG code and a Niveau flag. Each Actualiser method
 * looks up the requested keys, resolves the parent on both objects and passes the pair to
 * TraitementSimple or TraitementListeDonneeExtraCompta. Keys with an RDG are never copied here;
 * ListeTraitementMappingRDG and RDGParametre expose them instead.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    using Dossiers;
    using Entities;
    using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
    using Lanlavik.Data;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Méthodes métier associées à l'entité ScenarioActualisation
    /// </summary>
    public static class ScenarioActualisationRules
    {
        #region VARIABLES
        /// <summary>
        /// Tableau de mapping
        /// </summary>
        private static readonly Dictionary<string, ScenarioActualisationMapping> _mapping;
        #endregion

        #region CONTRUCTEURS
        /// <summary>
        /// Initialise le type <see cref="ScenarioActualisationRules"/>
        /// </summary>
        static ScenarioActualisationRules()
        {
            // The dictionary must exist before InitialisationMapping runs, because every helper it
            // calls adds to it directly. The type initializer runs once, before the first use of
            // any static member, so every public method sees the complete map.
            _mapping = new Dictionary<string, ScenarioActualisationMapping>();

            // Dictionary.Add throws ArgumentException on a repeated key, so every key across all
            // the initialisation helpers must be distinct. An exception here leaves the static
            // constructor as a TypeInitializationException, and the whole class then stays
            // unusable for the rest of the process.
            InitialisationMapping();
        }
        #endregion

        #region METHODES METIER

        #region METIER DE GESTION
        #region GENERAL
        /// <summary>
        ///  Controle le scénario d'actualisation
        /// </summary>
        /// <param name="estEtalon">Indique si c'est un étalon</param>
        /// <param name="scenarioActualisation">Scénario d'actualisation</param>
        /// <param name="listeParametresActualisationExistant">Liste des paramètres d'actualisation</param>
        /// <returns>Le résultat métier</returns>
        public static Data.BusinessResult ControlerScenarioActualisation(bool estEtalon, ScenarioActualisation scenarioActualisation, List<ParametreActualisation> listeParametresActualisationExistant)
        {
            // br gathers the results of every check below, and all checks run, so a caller can
            // receive several errors at once, for example DossierIncorrect together with
            // AucunParametreSelection.
            var br = new Data.BusinessResult();
            // brCompte is kept apart from br so the interval loop can test IsSuccess on the
            // interval checks alone, unaffected by errors already gathered for the code or the
            // parameters.
            var brCompte = new Data.BusinessResult();

            // The dossier and code checks are skipped only for a non-reference dossier whose code
            // is exactly "_", compared ordinally with no trimming. Example: estEtalon true runs
            // both checks whatever the code; estEtalon false with code "ABC" runs them, and the
            // dossier check reports DossierIncorrect; estEtalon false with code "_" runs neither.
            // A null Code is not equal to "_", so it enters the block and reaches the code check.
            if (estEtalon || !string.Equals(scenarioActualisation.Code, "_", StringComparison.Ordinal))
            {
                // With estEtalon true this merge adds nothing; it only contributes an error when
                // the block was entered for a non-reference dossier.
                br.Merge(ControlerDossierEtalon(estEtalon));
                // Sits in the same block as the dossier check, so a "_" code on a non-reference
                // dossier is never tested for being blank. In every other case, a blank or
                // whitespace-only code adds CodeObligatoire.
                br.Merge(EstScenarioActualisationCodeObligatoire(scenarioActualisation.Code));
            }

            // Count is read directly, so the list must not be null. An empty selection is an error
            // here, while ControlerParametreCode below treats an empty list as nothing to check.
            if (scenarioActualisation.ListeParametreActualisationCode.Count == 0)
            {
                // This is the only check in the method that looks at how many parameters are
                // selected rather than at their content.
                br.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.Etalons.ScenarioActualisationErreurs.AucunParametreSelection");
            }

            // Runs even when the list is empty and then adds nothing, so an empty selection yields
            // exactly one parameter error, AucunParametreSelection, and never
            // ParametreActualisationIntrouvable.
            br.Merge(ControlerParametreCode(scenarioActualisation.ListeParametreActualisationCode, listeParametresActualisationExistant));
            
            // A null or empty interval list is accepted here. The warning for a scenario with no
            // interval comes from ControlerSaisieIntervallesPlanComptable, not from this method.
            if (!scenarioActualisation.ListePlanComptableScenarioActualisationCompte.IsNullOrEmpty())
            {
                foreach (ScenarioActualisationCompte intervalleCompte in scenarioActualisation.ListePlanComptableScenarioActualisationCompte)
                {
                    // Each interval is checked on its own. Both bounds blank is accepted, one
                    // blank bound gives CompteObligatoire, and a filled pair that CompteRules
                    // rejects gives IntervalleCompteKO.
                    brCompte.Merge(ControlerCompteDebutInfCompteFin(intervalleCompte.CompteDebut, intervalleCompte.CompteFin));
                    // brCompte only collects interval results, so it first fails on the first bad
                    // interval, and the loop then stops. At most one interval's errors are
                    // reported even if several are wrong. Example: if the first of three intervals
                    // passes and the second has an empty end, only CompteObligatoire for the
                    // second is reported, and the third is never checked.
                    if (!brCompte.IsSuccess)
                    {
                        // Merging the whole of brCompte is enough: a passing interval returns an
                        // empty result, so before this iteration brCompte held nothing.
                        br.Merge(brCompte);
                        break;
                    }
                }
            }

            // The result can combine errors from the dossier, code, parameter-selection,
            // parameter-existence and first-failing-interval checks; it is empty when all of them
            // pass.
            return br;
        }

        /// <summary>
        /// Controle le dossier étalon
        /// </summary>
        /// <param name="estEtalon">Indique si c'est un étalon</param>
        /// <returns>Le résultat métier</returns>
        public static Data.BusinessResult ControlerDossierEtalon(bool estEtalon)
        {
            // Returns an empty result for a reference dossier and a single DonneeIncorrecte error
            // otherwise. ControlerScenarioActualisation merges it into its own result rather than
            // returning it alone.
            Data.BusinessResult br = new Data.BusinessResult();

            if (!estEtalon)
            {
                br.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.Etalons.ScenarioActualisationErreurs.DossierIncorrect");
            }

            return br;
        }

        /// <summary>
        /// Controle si le scénario d'actualisation dispose d'un code
        /// </summary>
        /// <param name="code">Code du scénario d'actualisation</param>
        /// <returns>Retoune si le scénario dispose d'un code</returns>
        public static Data.BusinessResult EstScenarioActualisationCodeObligatoire(string code)
        {
            Data.BusinessResult br = new Data.BusinessResult();

            // A code made only of spaces is rejected like a missing one: "  " trims to empty and
            // fails, while " A " passes and is kept untrimmed, since only the test trims. The
            // first test keeps Trim from being called on null.
            if (code.IsNullOrEmpty() || code.Trim().IsNullOrEmpty())
            {
                br.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.Etalons.ScenarioActualisationErreurs.CodeObligatoire");
            }

            return br;
        }

        /// <summary>
        /// Controle l'unicité du code du scénario d'actualisation
        /// </summary>
        /// <param name="code">Code du scénario d'actualisation</param>
        /// <param name="scenarios">La liste des scénarios d'actualisation</param>
        /// <returns>Le résultat métier</returns>
        public static Data.BusinessResult EstScenarioActualisationCodeUnique(string code, List<ScenarioActualisation> scenarios)
        {
            Data.BusinessResult br = new Data.BusinessResult();

            // Any scenario in the list with an identical code triggers the error. Comparison is
            // ordinal and so case-sensitive: "ACT1" clashes with "ACT1" but not with "act1". The
            // list must not be null, and the caller chooses which scenarios it holds.
            if (scenarios.Exists(s => string.Equals(s.Code, code)))
            {
                br.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.UniciteCode, "ComptaGenerale.Administrations.Etalons.ScenarioActualisationErreurs.CodeUnique");
            }
            return br;
        }

        /// <summary>
        /// Contrôle de l'existence des paramètres d'actualisation
        /// </summary>
        /// <param name="parametresActualisationCode">Le code des paramètres d'actualisation</param>
        /// <param name="listeParametresActualisationExistant">La liste des paramètres d'actualisation</param>
        /// <returns>Le résultat métier</returns>
        public static Data.BusinessResult ControlerParametreCode(List<string> parametresActualisationCode, List<ParametreActualisation> listeParametresActualisationExistant)
        {
            Data.BusinessResult br = new Data.BusinessResult();

            // The error is raised only when both lists have content and at least one selected code
            // has no matching Code among the existing parameters, compared ordinally. Example:
            // selected A and B with existing A and C gives one DonneeIntrouvable error. Selected A
            // with an empty existing list gives no error, because the third test is never
            // evaluated.
            if (!parametresActualisationCode.IsNullOrEmpty() &&
                !listeParametresActualisationExistant.IsNullOrEmpty() &&
                !parametresActualisationCode.Where(item => !listeParametresActualisationExistant.Exists(elt => string.Equals(elt.Code, item))).IsNullOrEmpty())
            {
                // One error covers any number of unknown codes, since the test only asks whether
                // the filtered sequence is empty, not how many codes it holds.
                br.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Administrations.Etalons.ScenarioActualisationErreurs.ParametreActualisationIntrouvable");
            }

            return br;
        }

        /// <summary>
        /// Controle la saisie concernant l'intervalle de compte
        /// </summary>
        /// <param name="compteDebut">Compte de début</param>
        /// <param name="compteFin">Compte de fin</param>
        /// <returns>Le résultat métier</returns>
        public static Data.BusinessResult ControlerCompteDebutInfCompteFin(string compteDebut, string compteFin)
        {
            Lanlavik.Data.BusinessResult br = new Data.BusinessResult();

            // Both bounds blank (null, empty or only spaces) means the line sets no range and
            // succeeds at once. This early return is what lets ControlerScenarioActualisation
            // accept an interval with neither bound filled.
            if(compteDebut.IsNullOrEmpty() || compteDebut.Trim().IsNullOrEmpty())
            {
                if (compteFin.IsNullOrEmpty() || compteFin.Trim().IsNullOrEmpty())
                {
                    return br;
                }
            }

            // Reached with at least one bound filled, so a blank bound here means an incomplete
            // pair. Example: start "401" with end "  " gives CompteObligatoire; a null start with
            // end "409" gives the same error.
            if (compteDebut.IsNullOrEmpty() || compteDebut.Trim().IsNullOrEmpty() || compteFin.IsNullOrEmpty() || compteFin.Trim().IsNullOrEmpty())
            {
                br.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.Etalons.ScenarioActualisationErreurs.CompteObligatoire");
            }
            
            // The IsSuccess test keeps the range comparison from running after the required-field
            // error. CompteRules.EstCompteDebutInfCompteFin therefore only receives two filled
            // bounds, and an incomplete pair yields one error rather than two.
            if (br.IsSuccess && !ComptaGenerale.ParametresGeneraux.Comptes.CompteRules.EstCompteDebutInfCompteFin(compteDebut, compteFin))
            {
                // Reported as ValeurDebutSuperieureValeurFin. How the two account numbers are
                // ordered is decided entirely by CompteRules, not here.
                br.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.ValeurDebutSuperieureValeurFin, "ComptaGenerale.Administrations.Etalons.ScenarioActualisationErreurs.IntervalleCompteKO");
            }

            return br;
        }

        /// <summary>
        /// Controle l'intervalle de compte en fonction des paramètres d'actualisation sélectionnés
        /// </summary>
        /// <param name="listeParametreActualisationCode">Liste des codes des paramètres d'actualisation sélectionnés</param>
        /// <param name="listeIntervalleCompte">Liste des intervalles de compte</param>
        /// <returns>Le résultat métier</returns>
        public static Data.BusinessResult ControlerSaisieIntervallesPlanComptable(IEnumerable<string> listeParametreActualisationCode, IEnumerable<ScenarioActualisationCompte> listeIntervalleCompte)
        {
            Data.BusinessResult br = new Data.BusinessResult();

            // A warning is raised only when at least one update parameter is selected and no
            // account interval is given; null counts as empty for both lists. Example: one
            // selected code with an empty interval list warns AucunIntervallePlanComptable. No
            // selected code never warns, whatever the intervals.
            if (!listeParametreActualisationCode.IsNullOrEmpty() &&
                listeIntervalleCompte.IsNullOrEmpty())
            {
                // Reported with AddWarning, unlike the interval checks of
                // ControlerCompteDebutInfCompteFin, which use AddError. Only the presence of
                // intervals is tested here, not their bounds.
                br.AddWarning(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.Etalons.ScenarioActualisationErreurs.AucunIntervallePlanComptable");
            }
            return br;
        }

        /// <summary>
        /// Controle de la saisie des codes TVA
        /// </summary>
        /// <param name="listeParametreActualisationCode">Liste des codes des paramètres d'actualisation sélectionnés</param>
        /// <param name="listeCodeTVA">Liste des codes TVA</param>
        /// <returns>Le résultat métier</returns>
        public static Data.BusinessResult ControlerSaisieCodesTVA(IEnumerable<string> listeParametreActualisationCode, IEnumerable<string> listeCodeTVA)
        {
            Data.BusinessResult br = new Data.BusinessResult();

            // Same rule for VAT codes: selected parameters with a null or empty VAT code list give
            // the AucunCodeTVA warning. The codes are not checked against anything, so a single
            // code of any value is enough to avoid the warning.
            if (!listeParametreActualisationCode.IsNullOrEmpty() &&
                listeCodeTVA.IsNullOrEmpty())
            {
                br.AddWarning(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.Etalons.ScenarioActualisationErreurs.AucunCodeTVA");
            }
            return br;
        }

        /// <summary>
        /// Controle la saisie des journaux
        /// </summary>
        /// <param name="listeParametreActualisationCode">Liste des codes des paramètres d'actualisation sélectionnés</param>
        /// <param name="listeCodeJournaux">Liste des codes journaux</param>
        /// <returns>Le résultat métier</returns>
        public static Data.BusinessResult ControlerSaisieJournaux(IEnumerable<string> listeParametreActualisationCode, IEnumerable<string> listeCodeJournaux)
        {
            Data.BusinessResult br = new Data.BusinessResult();

            // The warning depends only on whether listeCodeJournaux has any element. Example: two
            // selected parameters and zero journal codes warn AucunJournal; two selected
            // parameters and one journal code return an empty result.
            if (!listeParametreActualisationCode.IsNullOrEmpty() &&
                listeCodeJournaux.IsNullOrEmpty())
            {
                br.AddWarning(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.Etalons.ScenarioActualisationErreurs.AucunJournal");
            }
            return br;
        }

        /// <summary>
        /// Controle la saisie des rubriques
        /// </summary>
        /// <param name="listeParametreActualisationCode">Liste des codes des paramètres d'actualisation sélectionnés</param>
        /// <param name="listeCodeRubrique">Liste des codes rubriques</param>
        /// <returns>Le résultat métier</returns>
        public static Data.BusinessResult ControlerSaisieRubriques(IEnumerable<string> listeParametreActualisationCode, IEnumerable<string> listeCodeRubrique)
        {
            Data.BusinessResult br = new Data.BusinessResult();

            // Only the fact that some parameters are selected is tested, not which ones. A
            // selection that has nothing to do with rubrics still gets AucuneRubrique when the
            // rubric list is empty.
            if (!listeParametreActualisationCode.IsNullOrEmpty() &&
                listeCodeRubrique.IsNullOrEmpty())
            {
                br.AddWarning(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.Etalons.ScenarioActualisationErreurs.AucuneRubrique");
            }
            return br;
        }

        /// <summary>
        /// Controle la saisie des catégories
        /// </summary>
        /// <param name="listeParametreActualisationCode">Liste des codes des paramètres d'actualisation sélectionnés</param>
        /// <param name="listeCodeCategorie">Liste des codes catégorie</param>
        /// <returns>Le résultat métier</returns>
        public static Data.BusinessResult ControlerSaisieCategories(IEnumerable<string> listeParametreActualisationCode, IEnumerable<string> listeCodeCategorie)
        {
            Data.BusinessResult br = new Data.BusinessResult();

            // Category check, identical in shape to the rubric one. A null or empty category list
            // with any selected parameter gives AucuneCategorie; every other case returns an empty
            // result.
            if (!listeParametreActualisationCode.IsNullOrEmpty() &&
                listeCodeCategorie.IsNullOrEmpty())
            {
                br.AddWarning(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.Etalons.ScenarioActualisationErreurs.AucuneCategorie");
            }
            return br;
        }

        /// <summary>
        /// Controle la saisie des quantités
        /// </summary>
        /// <param name="listeParametreActualisationCode">Liste des codes des paramètres d'actualisation sélectionnés</param>
        /// <param name="listeCodeQteAna">Liste des codes quantité analytique</param>
        /// <returns>Le résultat métier</returns>
        public static Data.BusinessResult ControlerSaisieQuantites(IEnumerable<string> listeParametreActualisationCode, IEnumerable<string> listeCodeQteAna)
        {
            Data.BusinessResult br = new Data.BusinessResult();

            // Analytic quantity codes. As in the sibling checks, the result holds at most one
            // warning and never an error.
            if (!listeParametreActualisationCode.IsNullOrEmpty() &&
                listeCodeQteAna.IsNullOrEmpty()) 
            {
                br.AddWarning(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.Etalons.ScenarioActualisationErreurs.AucuneQuantiteAnalytique");
            }
            return br;
        }

        /// <summary>
        /// Controle la saisie des activités éponymes
        /// </summary>
        /// <param name="listeParametreActualisationCode">Liste des codes des paramètres d'actualisation sélectionnés</param>
        /// <param name="listeCodeActAna">Liste des codes activités analytiques</param>
        /// <returns>Le résultat métier</returns>
        public static Data.BusinessResult ControlerSaisieActivites(IEnumerable<string> listeParametreActualisationCode, IEnumerable<string> listeCodeActAna)
        {
            Data.BusinessResult br = new Data.BusinessResult();

            // Analytic activity codes, the last of the seven presence checks. Each one returns a
            // fresh BusinessResult, so several can be merged into one result with Merge to show
            // every missing list at once.
            if (!listeParametreActualisationCode.IsNullOrEmpty() &&
                listeCodeActAna.IsNullOrEmpty())
            {
                br.AddWarning(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.Etalons.ScenarioActualisationErreurs.AucuneActiviteAnalytique");
            }
            return br;
        }

        /// <summary>
        /// Calcul du droit d'accès à chacun des onglets
        /// </summary>
        /// <param name="dossier">Dossier concerné par le traitement</param>
        /// <param name="scenarioActualisation">Scénario d'actualisation calculé</param>
        /// <param name="modulesLicence">Modules accessibles à l'utilisateur</param>
        /// <param name="faireActualisationComptes">Proposer l'onglet plan comptable</param>
        /// <param name="faireActualisationAnalytique">Proposer l'onglet analytique </param>
        /// <param name="faireActualisationTVA">Proposer l'onglet TVA </param>
        /// <param name="faireActualisationJournal">Proposer l'onglet journal </param>
        /// <param name="faireActualisationParametre">Proposer l'onglet paramètres généraux</param>
        /// <param name="faireActualisationLibelle">Proposer l'onglet mots clés</param>
        /// <param name="faireActualisationCaisse"> Proposer l'onglet caisse</param>
        public static void CalculDroitAccesOnglets(Dossier dossier, ScenarioActualisation scenarioActualisation, Progiciel.Data.Licence.ModuleCollection modulesLicence, out bool faireActualisationComptes, 
                                                    out bool faireActualisationAnalytique, out bool faireActualisationTVA, out bool faireActualisationJournal, out bool faireActualisationParametre, 
                                                    out bool faireActualisationLibelle, out bool faireActualisationCaisse)
        {
            // Every flag starts true. Without a dossier, or without any link to a reference
            // dossier, all seven tabs are offered and the licence collection is not consulted.
            faireActualisationComptes = true;
            faireActualisationAnalytique = true;
            faireActualisationTVA = true;
            faireActualisationJournal = true;
            faireActualisationParametre = true;
            faireActualisationLibelle = true;
            faireActualisationCaisse = true;

            // Both conditions matter: a null dossier or an empty link list keeps the defaults, and
            // FirstOrDefault below only runs on a list that has links.
            if (dossier != null && !dossier.ListeLienDossierEtalon.IsNullOrEmpty())
            {
                // The link must match the scenario on both the domain id and the reference dossier
                // id, the latter compared through IsEqual. FirstOrDefault keeps the first match if
                // there are several, and gives null when none match.
                LienDossierEtalon lienDossierEtalon = dossier.ListeLienDossierEtalon.FirstOrDefault(item => item.DomaineEtalonId == scenarioActualisation.DomaineEtalonId && item.DossierEtalonId.IsEqual(scenarioActualisation.DossierEtalonId));

                // Each tab is offered when no link matched, or when the matched link lists the
                // matching role. Example: a link with roles Comptes and TVA yields true for
                // accounts and VAT, and false for analytics, journals, parameters and keywords.
                faireActualisationComptes = (lienDossierEtalon == null || lienDossierEtalon.ListeRoleAssocies.Exists(item => item == Enumerations.RoleEtalon.Comptes));
                faireActualisationAnalytique = (lienDossierEtalon == null || lienDossierEtalon.ListeRoleAssocies.Exists(item => item == Enumerations.RoleEtalon.Analytique));
                faireActualisationTVA = (lienDossierEtalon == null || lienDossierEtalon.ListeRoleAssocies.Exists(item => item == Enumerations.RoleEtalon.TVA));
                faireActualisationJournal = (lienDossierEtalon == null || lienDossierEtalon.ListeRoleAssocies.Exists(item => item == Enumerations.RoleEtalon.Journaux));
                faireActualisationParametre = (lienDossierEtalon == null || lienDossierEtalon.ListeRoleAssocies.Exists(item => item == Enumerations.RoleEtalon.ParametresGeneraux));
                faireActualisationLibelle = (lienDossierEtalon == null || lienDossierEtalon.ListeRoleAssocies.Exists(item => item == Enumerations.RoleEtalon.MotCle));
                // Cash is the only tab that also needs a licence. Even with no matching link, or
                // with the Caisse role present, it is false unless DroitsRules reports the
                // "CAISSE" module active in modulesLicence.
                faireActualisationCaisse = (lienDossierEtalon == null || lienDossierEtalon.ListeRoleAssocies.Exists(item => item == Enumerations.RoleEtalon.Caisse)) && Transverses.Droits.DroitsRules.EstModuleLicenceActif(modulesLicence, "CAISSE");
            }
        }

        /// <summary>
        /// Retourner la liste des traitements du mapping sans RDG en fonction du préfixe.
        /// </summary>
        /// <param name="prefixe">Le nom du préfixe donné</param>
        /// <returns>Liste des traitements du mapping sans RDG</returns>
        public static List<string> ListeTraitementMappingSansRDG(string prefixe)
        {
            List<string> listeTraitement = new List<string>();

            // A null or empty prefix returns every key whose mapping has no RDG. Otherwise a key
            // also needs its Tronquer result, at the prefix length, to equal the prefix ordinally.
            // Order follows the dictionary's enumeration. Example: a prefix that selects the ten
            // "Jnl." keys returns the five without RDG: Libelle, EstIncrementNoPiece,
            // EstArretNoPiece, EstArretDateFacture and EstArretDateEcheance.
            if (prefixe.IsNullOrEmpty())
            {
                listeTraitement = _mapping.Where(item => item.Value.RDG.IsNullOrEmpty()).Select(item => item.Key).ToList();
            }
            else
            {
                // Keys with an empty RDG are exactly the ones the Actualiser methods copy, so this
                // list names what can be applied with no rule-specific handling.
                listeTraitement = _mapping.Where(item => item.Value.RDG.IsNullOrEmpty() && string.Equals(item.Key.Tronquer(prefixe.Length), prefixe)).Select(item => item.Key).ToList();
            }

            return listeTraitement;
        }

        /// <summary>
        /// Retourner la liste des traitements du mapping avec RDG en fonction du préfixe.
        /// </summary>
        /// <param name="prefixe">Le nom du préfixe donné</param>
        /// <returns>Liste des traitements du mapping avec RDG</returns>
        public static List<string> ListeTraitementMappingRDG(string prefixe)
        {
            List<string> listeTraitement = new List<string>();

            // Mirror of ListeTraitementMappingSansRDG with the RDG test negated. For one prefix,
            // the two lists never overlap and together cover every key that passes the prefix
            // test. For the "Jnl." keys this gives TypeJournal, ClasseEcriture, TypeExtourne,
            // CptContrepartie and EstMensuel.
            if (prefixe.IsNullOrEmpty())
            {
                listeTraitement = _mapping.Where(item => !item.Value.RDG.IsNullOrEmpty()).Select(item => item.Key).ToList();
            }
            else
            {
                // The keys listed here are never copied by any Actualiser method in this class;
                // RDGParametre gives the rule code attached to each.
                listeTraitement = _mapping.Where(item => !item.Value.RDG.IsNullOrEmpty() && string.Equals(item.Key.Tronquer(prefixe.Length), prefixe)).Select(item => item.Key).ToList();
            }

            return listeTraitement;
        }

        /// <summary>
        /// Retourner le RDG de la clé donnée
        /// </summary>
        /// <param name="code">Le nom de la clé donnée</param>
        /// <returns>Le RDG de la clé donnée</returns>
        public static string RDGParametre(string code)
        {
            string rdg = string.Empty;

            // An unknown key and a key mapped without RDG both return string.Empty, so an empty
            // result does not tell the two apart. ContainsKey throws ArgumentNullException for a
            // null code. Example: "Jnl.TypeJournal" returns its RDG code, while "Jnl.Libelle"
            // returns empty.
            if (_mapping.ContainsKey(code) && !_mapping[code].RDG.IsNullOrEmpty())
            {
                rdg = _mapping[code].RDG;
            }

            return rdg;
        }
        #endregion

        #region PLAN COMPTABLE
        /// <summary>
        /// Actualise le plan comptable en se basant sur les clés donnés et le mapping
        /// </summary>
        /// <param name="objetOrigine">L'objet dont on récupère les valeurs</param>
        /// <param name="objetDestination">L'objet dont on affecte les valeurs</param>
        /// <param name="keys">Les clés à actualiser</param>
        /// <returns>Vrai si tout s'est bien passé, faux sinon (exemple : l'une des clés est inconnue)</returns>
        public static bool ActualiserPlanComptable(object objetOrigine, object objetDestination, List<string> keys)
        {
            // isSuccess starts false. An empty key list, or keys that are all unknown or all
            // without a property, therefore returns false. The value returned is the outcome of
            // the last mapping processed, not a combination of all of them.
            bool isSuccess = false;

            foreach (string key in keys)
            {
                // A key missing from the map is skipped and leaves isSuccess unchanged. It does
                // not by itself make the result false, so it also never stops the loop.
                if (_mapping.ContainsKey(key))
                {
                    ScenarioActualisationMapping mapping = _mapping[key];

                    // An entry whose GetProperty lookup found nothing has a null PropertyName. It
                    // is ignored here, before any reflection call could use it.
                    if (mapping.PropertyName != null)
                    {
                        // Keys carrying an RDG are not copied, and isSuccess keeps its earlier
                        // value. Such a key placed first, or met after a failed copy, ends the
                        // loop through the test below with a false result.
                        if (mapping.RDG.IsNullOrEmpty())
                        {
                            // With a parent property, its value is read on both objects, for
                            // example CompteInfosExercice for "Cpt.CptExo.Libelle", and the copy
                            // then runs between the two parent values. Without one, the objects
                            // are used as given. Reflection throws if either object is not of a
                            // type that declares the parent property.
                            object parentOrigine = (mapping.PropertyParent == null) ? objetOrigine : mapping.PropertyParent.GetValue(objetOrigine);
                            object parentDestination = (mapping.PropertyParent == null) ? objetDestination : mapping.PropertyParent.GetValue(objetDestination);

                            // Entries with an extra-data type, which are all the Cpt.Quantite,
                            // Cpt.Numero and Cpt.Date keys, have ListeDonneeExtraCompta as parent.
                            // The parent values are therefore the two entry lists that the cast
                            // below expects.
                            if (mapping.WhereTypeAutreDonneeCpt != null)
                            {
                                // The cast holds because InitialisationMappingPlanComptable pairs
                                // every WhereTypeAutreDonneeCpt with the ListeDonneeExtraCompta
                                // parent. A null parent value casts to null and makes the helper
                                // return false.
                                isSuccess = TraitementListeDonneeExtraCompta((List<ComptaGenerale.ParametresGeneraux.Comptes.CompteDonneeExtraCompta>)parentOrigine, (List<ComptaGenerale.ParametresGeneraux.Comptes.CompteDonneeExtraCompta>)parentDestination, mapping);
                            }
                            else
                            {
                                // Every other account key copies one property from the origin
                                // parent to the destination parent. A null parent on either side
                                // returns false.
                                isSuccess = TraitementSimple(parentOrigine, parentDestination, mapping);
                            }
                        }

                        // The first failure stops the remaining keys, so keys after it are not
                        // applied. Changes already made by earlier keys stay in place; nothing is
                        // undone.
                        if (!isSuccess)
                        {
                            break;
                        }
                    }
                }
            }

            // Example: keys [Cpt.CptExo.Libelle, Cpt.CptExo.CodeAlpha] copy the label, then meet
            // an RDG key with isSuccess already true, so the loop continues and returns true. In
            // the reverse order, the RDG key comes first with isSuccess false, the loop breaks,
            // nothing is copied and false is returned.
            return isSuccess;
        }
        #endregion

        #region ANALYTIQUE QUANTITE
        /// <summary>
        /// Actualise les quantités analytiques en se basant sur les clés donnés et le mapping
        /// </summary>
        /// <param name="objetOrigine">L'objet dont on récupère les valeurs</param>
        /// <param name="objetDestination">L'objet dont on affecte les valeurs</param>
        /// <param name="keys">Les clés à actualiser</param>
        /// <returns>Vrai si tout s'est bien passé, faux sinon (exemple : l'une des clés est inconnue)</returns>
        public static bool ActualiserQuantiteAnalytique(object objetOrigine, object objetDestination, List<string> keys)
        {
            // Same loop as ActualiserPlanComptable, without the extra-data branch. The
            // QteAnalytique keys all have a null parent, so copies run directly between the two
            // quantity objects. QuantiteReport carries an RDG and is never copied here. Keys are
            // not restricted to that prefix: any mapped key is applied if its property fits the
            // objects.
            bool isSuccess = false;

            foreach (string key in keys)
            {
                if (_mapping.ContainsKey(key))
                {
                    ScenarioActualisationMapping mapping = _mapping[key];

                    if (mapping.PropertyName != null)
                    {
                        if (mapping.RDG.IsNullOrEmpty())
                        {
                            object parentOrigine = (mapping.PropertyParent == null) ? objetOrigine : mapping.PropertyParent.GetValue(objetOrigine);
                            object parentDestination = (mapping.PropertyParent == null) ? objetDestination : mapping.PropertyParent.GetValue(objetDestination);

                            isSuccess = TraitementSimple(parentOrigine, parentDestination, mapping);
                        }

                        // As in the other Actualiser methods, the loop stops on the first false
                        // value, and properties already copied keep their new values.
                        if (!isSuccess)
                        {
                            break;
                        }
                    }
                }
            }

            return isSuccess;
        }
        #endregion

        #region ANALYTIQUE AXE (SECTION/DESTINATION)
        /// <summary>
        /// Actualise les axes analytiques
        /// </summary>
        /// <param name="objetOrigine">L'objet dont on récupère les valeurs</param>
        /// <param name="objetDestination">L'objet dont on affecte les valeurs</param>
        /// <param name="keys">Les clés à actualiser</param>
        /// <returns>Vrai si tout s'est bien passé, faux sinon (exemple : l'une des clés est inconnue)</returns>
        public static bool ActualiserAxeAnalytique(object objetOrigine, object objetDestination, List<string> keys)
        {
            // Uses the shared resolve-then-copy loop with no extra-data handling. The keys passed
            // decide which mapped properties are copied, and the two objects must be of the types
            // that declare them, or their parents.
            bool isSuccess = false;

            foreach (string key in keys)
            {
                if (_mapping.ContainsKey(key))
                {
                    ScenarioActualisationMapping mapping = _mapping[key];

                    if (mapping.PropertyName != null)
                    {
                        if (mapping.RDG.IsNullOrEmpty())
                        {
                            object parentOrigine = (mapping.PropertyParent == null) ? objetOrigine : mapping.PropertyParent.GetValue(objetOrigine);
                            object parentDestination = (mapping.PropertyParent == null) ? objetDestination : mapping.PropertyParent.GetValue(objetDestination);

                            isSuccess = TraitementSimple(parentOrigine, parentDestination, mapping);
                        }

                        // Returns the outcome of the last mapping processed. With an empty key
                        // list it returns false without touching either object.
                        if (!isSuccess)
                        {
                            break;
                        }
                    }
                }
            }

            return isSuccess;
        }
        #endregion

        #region ANALYTIQUE ACTIVITE
        /// <summary>
        /// Actualise les activités analytiques
        /// </summary>
        /// <param name="objetOrigine">L'objet dont on récupère les valeurs</param>
        /// <param name="objetDestination">L'objet dont on affecte les valeurs</param>
        /// <param name="keys">Les clés à actualiser</param>
        /// <returns>Vrai si tout s'est bien passé, faux sinon (exemple : l'une des clés est inconnue)</returns>
        public static bool ActualiserActiviteAnalytique(object objetOrigine, object objetDestination, List<string> keys)
        {
            // The Activite keys have null parents. ListeActiviteQuantite and
            // ListeLigneGroupeActivite carry an RDG and are skipped, so this loop copies only
            // Libelle, EstAffectable, EstRepriseResultatGroupeSousActivite, ActiRefCode and
            // EstStructure.
            bool isSuccess = false;

            foreach (string key in keys)
            {
                if (_mapping.ContainsKey(key))
                {
                    ScenarioActualisationMapping mapping = _mapping[key];

                    if (mapping.PropertyName != null)
                    {
                        if (mapping.RDG.IsNullOrEmpty())
                        {
                            // With a null parent, both expressions return the objects unchanged. A
                            // null objetOrigine or objetDestination then makes TraitementSimple
                            // return false, and the loop stops.
                            object parentOrigine = (mapping.PropertyParent == null) ? objetOrigine : mapping.PropertyParent.GetValue(objetOrigine);
                            object parentDestination = (mapping.PropertyParent == null) ? objetDestination : mapping.PropertyParent.GetValue(objetDestination);

                            isSuccess = TraitementSimple(parentOrigine, parentDestination, mapping);
                        }

                        if (!isSuccess)
                        {
                            break;
                        }
                    }
                }
            }

            return isSuccess;
        }
        #endregion

        #region TVA
        /// <summary>
        /// Actualise la TVA en se basant sur les clés donnés et le mapping
        /// </summary>
        /// <param name="objetOrigine">L'objet dont on récupère les valeurs</param>
        /// <param name="objetDestination">L'objet dont on affecte les valeurs</param>
        /// <param name="keys">Les clés à actualiser</param>
        /// <returns>Vrai si tout s'est bien passé, faux sinon (exemple : l'une des clés est inconnue)</returns>
        public static bool ActualiserTVA(object objetOrigine, object objetDestination, List<string> keys)
        {
            // Of the TVA keys, only TVA.Libelle and TVA.FaitGenerateur have no RDG, so only they
            // are copied. Example: keys [TVA.TypeCodeTVA, TVA.Libelle] return false without
            // copying the label, because the first key carries an RDG while isSuccess is still
            // false.
            bool isSuccess = false;

            foreach (string key in keys)
            {
                if (_mapping.ContainsKey(key))
                {
                    ScenarioActualisationMapping mapping = _mapping[key];

                    if (mapping.PropertyName != null)
                    {
                        if (mapping.RDG.IsNullOrEmpty())
                        {
                            object parentOrigine = (mapping.PropertyParent == null) ? objetOrigine : mapping.PropertyParent.GetValue(objetOrigine);
                            object parentDestination = (mapping.PropertyParent == null) ? objetDestination : mapping.PropertyParent.GetValue(objetDestination);

                            isSuccess = TraitementSimple(parentOrigine, parentDestination, mapping);
                        }

                        if (!isSuccess)
                        {
                            break;
                        }
                    }
                }
            }

            return isSuccess;
        }
        #endregion

        #region JOURNAL
        /// <summary>
        /// Actualise les journaux en se basant sur les clés donnés et le mapping
        /// </summary>
        /// <param name="objetOrigine">L'objet dont on récupère les valeurs</param>
        /// <param name="objetDestination">L'objet dont on affecte les valeurs</param>
        /// <param name="keys">Les clés à actualiser</param>
        /// <returns>Vrai si tout s'est bien passé, faux sinon (exemple : l'une des clés est inconnue)</returns>
        public static bool ActualiserJournal(object objetOrigine, object objetDestination, List<string> keys)
        {
            // All Jnl keys have a null parent, so the five without RDG are copied straight from
            // one journal object to the other. Example: keys [Jnl.Libelle, Jnl.EstMensuel] copy
            // Libelle. EstMensuel carries an RDG, but isSuccess is already true from the first
            // copy, so the method returns true.
            bool isSuccess = false;

            foreach (string key in keys)
            {
                if (_mapping.ContainsKey(key))
                {
                    ScenarioActualisationMapping mapping = _mapping[key];

                    if (mapping.PropertyName != null)
                    {
                        if (mapping.RDG.IsNullOrEmpty())
                        {
                            object parentOrigine = (mapping.PropertyParent == null) ? objetOrigine : mapping.PropertyParent.GetValue(objetOrigine);
                            object parentDestination = (mapping.PropertyParent == null) ? objetDestination : mapping.PropertyParent.GetValue(objetDestination);

                            isSuccess = TraitementSimple(parentOrigine, parentDestination, mapping);
                        }

                        if (!isSuccess)
                        {
                            break;
                        }
                    }
                }
            }

            return isSuccess;
        }
        #endregion

        #region PREFERENCES
        /// <summary>
        /// Actualise les préférences en se basant sur les clés donnés et le mapping
        /// </summary>
        /// <param name="objetDestination">L'objet dont on affecte les valeurs</param>        
        /// <param name="keys">Les clés à actualiser</param>
        /// <returns>Vrai si tout s'est bien passé, faux sinon (exemple : l'une des clés est inconnue)</returns>
        public static bool ActualiserParametre(object objetDestination, List<string> keys)
        {
            // Unlike the other Actualiser methods there is no origin object and no parent lookup.
            // Each mapped key without RDG has its property on objetDestination written with null.
            // Most preference keys qualify; EcheancesFournisseurs, EcheancesClients and
            // AfficheListeLibMvtCompte of PrefEcrDossier carry an RDG and are left alone.
            bool isSuccess = false;

            foreach (string key in keys)
            {
                if (_mapping.ContainsKey(key))
                {
                    ScenarioActualisationMapping mapping = _mapping[key];

                    if (mapping.PropertyName != null)
                    {
                        if (mapping.RDG.IsNullOrEmpty())
                        {
                            // The null third argument is the index list of a non-indexed property.
                            // The value written is null whatever the property held before.
                            mapping.PropertyName.SetValue(objetDestination, null, null);
                            // isSuccess turns true as soon as one property is written, so a later
                            // RDG key no longer stops the loop; only an RDG key met before any
                            // write does.
                            isSuccess = true;
                        }

                        if (!isSuccess)
                        {
                            // Reachable only with isSuccess false, which here means an RDG key was
                            // met before any property was written, since every write sets it true.
                            break;
                        }
                    }
                }
            }

            return isSuccess;
        }
        #endregion

        #region RUBRIQUE LIBELLES AUTOMATIQUES
        /// <summary>
        /// Actualiser les rubriques
        /// </summary>
        /// <param name="objetOrigine">L'object dont on récupère les valeurs</param>
        /// <param name="objetDestination">L'objet dont on affecte les valeurs</param>
        /// <param name="keys">Les clés à actualiser</param>
        /// <returns>Vrai si tout s'est bien passé, faux sinon (exemple : l'une des clés est inconnue)</returns>
        public static bool ActualiserRubrique(object objetOrigine, object objetDestination, List<string> keys)
        {
            // Parent properties are not resolved here: TraitementSimple receives the two objects
            // themselves. The Rubrique and LibCategorie keys all have a null parent and no RDG, so
            // each listed key is copied directly, as the other methods would do.
            bool isSuccess = false;

            foreach (string key in keys)
            {
                if (_mapping.ContainsKey(key))
                {
                    ScenarioActualisationMapping mapping = _mapping[key];

                    if (mapping.PropertyName != null)
                    {
                        if (mapping.RDG.IsNullOrEmpty())
                        {
                            isSuccess = TraitementSimple(objetOrigine, objetDestination, mapping);
                        }

                        if (!isSuccess)
                        {
                            break;
                        }
                    }
                }
            }

            return isSuccess;
        }

        /// <summary>
        /// Actualiser les catégories
        /// </summary>
        /// <param name="objetOrigine">L'object dont on récupère les valeurs</param>
        /// <param name="objetDestination">L'objet dont on affecte les valeurs</param>
        /// <param name="keys">Les clés à actualiser</param>
        /// <returns>Vrai si tout s'est bien passé, faux sinon (exemple : l'une des clés est inconnue)</returns>
        public static bool ActualiserCategorie(object objetOrigine, object objetDestination, List<string> keys)
        {
            // Categories reuse the rubric loop unchanged, because LibCategorie keys also map
            // straight onto properties of the passed objects, with no parent and no RDG.
            return ActualiserRubrique(objetOrigine, objetDestination, keys);
        }
        #endregion

        #region FAVORIS
        /// <summary>
        /// Actualiser les favoris
        /// </summary>
        /// <param name="objetOrigine">L'objet provenant de l'étalon</param>
        /// <param name="objetDestination">L'objet du dossier destination</param>
        /// <param name="cles">Les clés  de l'étalon </param>
        /// <returns>Vrai si tout s'est bien passé, faux sinon (exemple : l'une des clés est inconnue)</returns>
        public static bool ActualiserFavori(object objetOrigine, object objetDestination, List<string> cles)
        {
            // Favori.Comparaison and Favori.FiltreReglement have no parent and no RDG. With those
            // keys, the loop copies EstComparaison and StatutReglement from the reference
            // favourite to the destination one, and returns true when both objects are non-null.
            bool isSuccess = false;

            foreach (string key in cles)
            {
                if (_mapping.ContainsKey(key))
                {
                    ScenarioActualisationMapping mapping = _mapping[key];

                    if (mapping.PropertyName != null)
                    {
                        if (mapping.RDG.IsNullOrEmpty())
                        {
                            object parentOrigine = (mapping.PropertyParent == null) ? objetOrigine : mapping.PropertyParent.GetValue(objetOrigine);
                            object parentDestination = (mapping.PropertyParent == null) ? objetDestination : mapping.PropertyParent.GetValue(objetDestination);

                            isSuccess = TraitementSimple(parentOrigine, parentDestination, mapping);
                        }

                        if (!isSuccess)
                        {
                            break;
                        }
                    }
                }
            }

            return isSuccess;
        }
        #endregion

        #region MODE REGLEMENT
        /// <summary>
        /// Actualise les mode de règlement en se basant sur les clés donnés et le mapping
        /// </summary>
        /// <param name="objetOrigine">L'object dont on récupère les valeurs</param>
        /// <param name="objetDestination">L'objet dont on affecte les valeurs</param>
        /// <param name="clesModeReglement">Les clés à actualiser</param>
        /// <returns>Vrai si tout s'est bien passé, faux sinon (exemple : l'une des clés est inconnue)</returns>
        public static bool ActualiserModeReglement(object objetOrigine, object objetDestination, List<string> clesModeReglement)
        {
            // Applies the shared copy loop to whatever keys are given; keys are not filtered by
            // prefix. The CaisseModeReg entries, for example, map Libelle, NbReglement and
            // DeviseCurrencyId with no parent and no RDG, so each of them is copied directly.
            bool isSuccess = false;

            foreach (string key in clesModeReglement)
            {
                if (_mapping.ContainsKey(key))
                {
                    ScenarioActualisationMapping mapping = _mapping[key];

                    if (mapping.PropertyName != null)
                    {
                        if (mapping.RDG.IsNullOrEmpty())
                        {
                            object parentOrigine = (mapping.PropertyParent == null) ? objetOrigine : mapping.PropertyParent.GetValue(objetOrigine);
                            object parentDestination = (mapping.PropertyParent == null) ? objetDestination : mapping.PropertyParent.GetValue(objetDestination);

                            isSuccess = TraitementSimple(parentOrigine, parentDestination, mapping);
                        }

                        if (!isSuccess)
                        {
                            break;
                        }
                    }
                }
            }

            return isSuccess;
        }
        #endregion

        #region CAISSE
        /// <summary>
        /// Actualiser les caisses catégorie
        /// </summary>
        /// <param name="objetOrigine">L'object dont on récupère les valeurs</param>
        /// <param name="objetDestination">L'objet dont on affecte les valeurs</param>
        /// <param name="clesCategorie">Les clés à actualiser</param>
        /// <returns>Vrai si tout s'est bien passé, faux sinon (exemple : l'une des clés est inconnue)</returns>
        public static bool ActualiserCaisseCategorie(object objetOrigine, object objetDestination, List<string> clesCategorie)
        {
            // The CaisseDepense, CaisseApport and CaisseSortie keys all point at properties of
            // CategorieGeneraleCaisse, so this one loop serves the three category kinds. Libelle
            // and CompteId are shared by all three; only the depense entries add TVAId.
            bool isSuccess = false;

            foreach (string key in clesCategorie)
            {
                if (_mapping.ContainsKey(key))
                {
                    ScenarioActualisationMapping mapping = _mapping[key];

                    if (mapping.PropertyName != null)
                    {
                        if (mapping.RDG.IsNullOrEmpty())
                        {
                            object parentOrigine = (mapping.PropertyParent == null) ? objetOrigine : mapping.PropertyParent.GetValue(objetOrigine);
                            object parentDestination = (mapping.PropertyParent == null) ? objetDestination : mapping.PropertyParent.GetValue(objetDestination);

                            isSuccess = TraitementSimple(parentOrigine, parentDestination, mapping);
                        }

                        if (!isSuccess)
                        {
                            break;
                        }
                    }
                }
            }

            return isSuccess;
        }

        #endregion

        #region PRIVATE
        /// <summary>
        /// Traite le mapping de type simple
        /// </summary>
        /// <param name="objetOrigine">L'object dont on récupère les valeurs</param>
        /// <param name="objetDestination">L'objet dont on affecte les valeurs</param>
        /// <param name="mapping">Le mapping de la clé</param>
        /// <returns>Vrai si tout s'est bien passé, faux sinon</returns>
        private static bool TraitementSimple(object objetOrigine, object objetDestination, ScenarioActualisationMapping mapping)
        {
            // Both objects must be non-null for a copy. Otherwise nothing is written and false is
            // returned, which makes the calling loop stop. The value read from the origin getter
            // goes unchanged to the destination setter, and a type mismatch throws from reflection
            // rather than returning false.
            if (objetOrigine != null && objetDestination != null)
            {
                mapping.PropertyName.SetValue(objetDestination, mapping.PropertyName.GetValue(objetOrigine), null);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Traite le mapping de la liste des données extra compta
        /// </summary>
        /// <param name="listOrigine">Liste de l'object dont on récupère les valeurs</param>
        /// <param name="listDestination">Liste de l'objet dont on affecte les valeurs</param>
        /// <param name="mapping">Le mapping de la clé</param>
        /// <returns>Vrai si tout s'est bien passé, faux sinon</returns>
        private static bool TraitementListeDonneeExtraCompta(
            List<ComptaGenerale.ParametresGeneraux.Comptes.CompteDonneeExtraCompta> listOrigine, 
            List<ComptaGenerale.ParametresGeneraux.Comptes.CompteDonneeExtraCompta> listDestination, 
            ScenarioActualisationMapping mapping)
        {
            // A missing list on either side is the only false outcome of this helper; every other
            // case counts as success.
            if (listOrigine == null || listDestination == null)
            {
                return false;
            }

            // Only the first entry of the mapped TypeAutreDonneeCpt is used on each side; any
            // further entry of the same type in either list is ignored.
            ComptaGenerale.ParametresGeneraux.Comptes.CompteDonneeExtraCompta donneeExtraComptaOrigine = listOrigine.FirstOrDefault(item => item.TypeAutreDonneeCpt == mapping.WhereTypeAutreDonneeCpt);
            ComptaGenerale.ParametresGeneraux.Comptes.CompteDonneeExtraCompta donneeExtraComptaDestination = listDestination.FirstOrDefault(item => item.TypeAutreDonneeCpt == mapping.WhereTypeAutreDonneeCpt);

            // When the reference has no entry of this type, any destination entry is reset to not
            // entered, with an empty label and unit; no entry is created. Example: key
            // Cpt.Date1.Libelle with no Date1 entry in the reference clears EstSaisie, Libelle and
            // Unite of the destination Date1 entry, even though the key names only the label.
            if (donneeExtraComptaOrigine == null)
            {
                if (donneeExtraComptaDestination != null)
                {
                    donneeExtraComptaDestination.EstSaisie = false;
                    donneeExtraComptaDestination.Libelle = string.Empty;
                    donneeExtraComptaDestination.Unite = string.Empty;
                }

                return true;
            }
            else if (donneeExtraComptaDestination == null)
            {
                // A missing destination entry starts as a DeepCopy of the reference entry with a
                // fresh Id. It is then reset to not entered with an empty label and unit, and only
                // the property named by the key is copied over below. Example: key
                // Cpt.Quantite1.Unite adds a Quantite1 entry whose Unite matches the reference and
                // whose Libelle stays empty.
                donneeExtraComptaDestination = donneeExtraComptaOrigine.DeepCopy();
                donneeExtraComptaDestination.Id = Guid.NewGuid();
                donneeExtraComptaDestination.EstSaisie = false;
                donneeExtraComptaDestination.Libelle = string.Empty;
                donneeExtraComptaDestination.Unite = string.Empty;
                // The entry is added before the copy, so later keys of the same type, such as
                // Cpt.Quantite1.Libelle after Cpt.Quantite1.Unite, find it through FirstOrDefault
                // instead of creating another.
                listDestination.Add(donneeExtraComptaDestination);
            }

            // Runs both for an existing destination entry and for one just created, copying only
            // the mapped property, for example Libelle for Cpt.Quantite2.Libelle.
            mapping.PropertyName.SetValue(donneeExtraComptaDestination, mapping.PropertyName.GetValue(donneeExtraComptaOrigine), null);

            return true;
        }

        /// <summary>
        /// Donner la liste de mode d'exécution scénario
        /// </summary>
        /// <returns>La liste de mode d'exécution scénario</returns>
        public static List<Enumerations.ModeExecutionScenario> DonnerListeModeExecutionAutomatique()
        {
            // A new list is built on each call, so a caller may change it without affecting later
            // calls. It holds the two modes Automatique and AutoPostNuit.
            var listeMode = new List<Enumerations.ModeExecutionScenario>() { Enumerations.ModeExecutionScenario.Automatique, Enumerations.ModeExecutionScenario.AutoPostNuit };
            return listeMode;
        }

        /// <summary>
        /// Filtrer les scénarios d'actualisation en fonction du mode du dossier
        /// </summary>
        /// <param name="dossier">Le dossier donnée</param>
        /// <param name="listeScenario">La liste des scénarios d'actualisation donnée</param>
        /// <returns>La liste de scénarios d'actualisation filtrée</returns>
        public static IEnumerable<ScenarioActualisation> FiltrerScenarioModeDossier(Dossier dossier, IEnumerable<ScenarioActualisation> listeScenario)
        {
            // Dossier is the default mode, and a reference dossier switches it to Etalon. dossier
            // must not be null, since EstEtalon is read directly.
            Enumerations.ModeDossierScenario modeDossier = Enumerations.ModeDossierScenario.Dossier;

            if (dossier.EstEtalon)
            {
                modeDossier = Enumerations.ModeDossierScenario.Etalon;
            }

            // A scenario is kept when its mode is Tous or equals the dossier's mode. Example: for
            // a reference dossier, scenarios in Tous and Etalon stay and those in Dossier are
            // dropped. Where is deferred, so filtering happens when the result is enumerated.
            return listeScenario.Where(s => s.ModeDossierScenario == Enumerations.ModeDossierScenario.Tous || s.ModeDossierScenario == modeDossier);
        }

        /// <summary>
        /// Filtrer les dossiers en fonction du mode de scénario
        /// </summary>
        /// <param name="scenario">Le scénario dont on s'appuie pour filtrer les dossiers</param>
        /// <param name="listeDossier">La liste des dossiers donnée</param>
        /// <returns>La liste de dossiers filtrée</returns>
        public static IEnumerable<Dossier> FiltrerDossierSelonModeScenario(ScenarioActualisation scenario, IEnumerable<Dossier> listeDossier)
        {
            // The reverse of FiltrerScenarioModeDossier: here the scenario's mode selects which
            // dossiers it may apply to.
            switch (scenario.ModeDossierScenario)
            {
                case Enumerations.ModeDossierScenario.Tous:
                    // Tous returns the input sequence itself, without wrapping or filtering it.
                    return listeDossier;
                case Enumerations.ModeDossierScenario.Dossier:
                    return listeDossier.Where(d => !d.EstEtalon);
                case Enumerations.ModeDossierScenario.Etalon:
                    return listeDossier.Where(d => d.EstEtalon);
                default:
                    // A value outside the three handled modes throws EnumException instead of
                    // returning an empty set, so any new mode needs its own case here.
                    throw new Exceptions.EnumException(scenario.ModeDossierScenario);
            }
        }

        /// <summary>
        /// Donner le niveau du contenu du compte en fonction des paramètres du scénario donnés.
        /// </summary>
        /// <param name="listeParametres">Liste des paramètres du scénario donnés</param>
        /// <returns>Le niveau du contenu du compte en fonction des paramètres du scénario</returns>
        public static ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte DonneNiveauContenuCompteDepuisParametres(List<string> listeParametres)
        {
            // Only account keys contribute. A key counts when its Tronquer result at this prefix's
            // length equals the prefix; keys of other areas in listeParametres are ignored.
            string prefixe = "Cpt.";
            IEnumerable<ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte> listeNiveau;
            // Starting at zero means an empty list, or one with no account key, yields a level
            // with no flag set.
            ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveau = 0;

            // Each selected account key contributes the Niveau of its mapping, and Distinct
            // removes repeated levels. Example: Cpt.CptExo.Libelle (Exercice),
            // Cpt.Quantite1.Libelle and Cpt.Date1.Libelle (both DonneeExtraCompta) give the two
            // levels Exercice and DonneeExtraCompta. listeParametres must not be null, since
            // Contains is called on it.
            listeNiveau = _mapping.Where(item => string.Equals(item.Key.Tronquer(prefixe.Length), prefixe) && listeParametres.Contains(item.Key)).Select(item => item.Value.Niveau).Distinct();

            foreach (ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte tempNiveau in listeNiveau)
            {
                // Levels are combined with bitwise OR, so the result marks every part of an
                // account that the selected keys touch. For the example above it is Exercice |
                // DonneeExtraCompta.
                niveau |= tempNiveau;
            }

            return niveau;
        }
        #endregion
        #endregion
        #endregion

        #region INITIALISATION DES MAPPINGS
        /// <summary>
        /// Initialisation des mappings
        /// </summary>
        private static void InitialisationMapping()
        {
            // The helpers only add entries to the shared dictionary, so their order does not
            // change the final map. What matters is that no two of them register the same key,
            // since Add would throw inside the type initializer.
            InitialisationMappingPlanComptable();
            InitialisationMappingAnalytiqueQuantite();
            InitialisationMappingAnalytiqueActivite();
            InitialisationMappingTVA();
            InitialisationMappingJournal();
            InitialisationMappingPreferencesGenerales();
            // The preference helpers register the keys that ActualiserParametre resets on a
            // destination object, and that the listing methods return for their prefixes.
            InitialisationMappingPreferencesDossier();
            InitialisationMappingPreferencesTVA();
            InitialisationMappingPreferencesLettrage();
            InitialisationMappingPreferencesAnalytique();
            InitialisationMappingPreferencesBellatroRevise();
            InitialisationMappingPreferencesCloture();
            InitialisationMappingCategories();
            InitialisationMappingRubriques();
            InitialisationMappingCaisse();
            InitialiserMappingFavoris();            
        }

        #region PLAN COMPTABLE
        /// <summary>
        /// Initialisation du mapping du plan comptable
        /// </summary>
        private static void InitialisationMappingPlanComptable()
        {
            // The parent properties are looked up once on Compte and reused by many entries. Each
            // PropertyName is then read on the parent's type, for example Libelle on
            // CompteInfosExercice. GetProperty returns null for an unknown name, and a null
            // PropertyParent makes the Actualiser methods use the object itself as parent.
            PropertyInfo propertyCompteInfosExercice = typeof(ComptaGenerale.ParametresGeneraux.Comptes.Compte).GetProperty("CompteInfosExercice");
            PropertyInfo propertyCompteInfosBase = typeof(ComptaGenerale.ParametresGeneraux.Comptes.Compte).GetProperty("CompteInfosBase");
            // ListeDonneeExtraCompta is the parent of every entry that sets
            // WhereTypeAutreDonneeCpt, and ActualiserPlanComptable relies on this pairing when it
            // casts the parent values to a list.
            PropertyInfo propertyListeDonneeExtraCompta = typeof(ComptaGenerale.ParametresGeneraux.Comptes.Compte).GetProperty("ListeDonneeExtraCompta");
            PropertyInfo propertyCompteInfosCompl = typeof(ComptaGenerale.ParametresGeneraux.Comptes.Compte).GetProperty("CompteInfosCompl");

            //LIBELLE
            _mapping.Add("Cpt.CptExo.Libelle", new ScenarioActualisationMapping() { PropertyParent = propertyCompteInfosExercice, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteInfosExercice).GetProperty("Libelle"), Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.Exercice });

            //CODE AlPHA
            _mapping.Add("Cpt.CptExo.CodeAlpha", new ScenarioActualisationMapping() { PropertyParent = propertyCompteInfosBase, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteInfosBase).GetProperty("CodeAlpha"), RDG = "RDG_AD_ETL_ACT_SC075_101", Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.Base });

            //QUANTITE 1 - EST SAISIE
            _mapping.Add("Cpt.Quantite1.EstSaisie", new ScenarioActualisationMapping() { PropertyParent = propertyListeDonneeExtraCompta, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteDonneeExtraCompta).GetProperty("EstSaisie"), WhereTypeAutreDonneeCpt = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeAutreDonneeCpt.Quantite1, Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.DonneeExtraCompta });

            //QUANTITE 1 - LIBELLE
            _mapping.Add("Cpt.Quantite1.Libelle", new ScenarioActualisationMapping() { PropertyParent = propertyListeDonneeExtraCompta, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteDonneeExtraCompta).GetProperty("Libelle"), WhereTypeAutreDonneeCpt = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeAutreDonneeCpt.Quantite1, Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.DonneeExtraCompta });

            //QUANTITE 1 - UNITE
            _mapping.Add("Cpt.Quantite1.Unite", new ScenarioActualisationMapping() { PropertyParent = propertyListeDonneeExtraCompta, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteDonneeExtraCompta).GetProperty("Unite"), WhereTypeAutreDonneeCpt = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeAutreDonneeCpt.Quantite1, Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.DonneeExtraCompta });

            //QUANTITE 2 - EST SAISIE
            _mapping.Add("Cpt.Quantite2.EstSaisie", new ScenarioActualisationMapping() { PropertyParent = propertyListeDonneeExtraCompta, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteDonneeExtraCompta).GetProperty("EstSaisie"), WhereTypeAutreDonneeCpt = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeAutreDonneeCpt.Quantite2, Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.DonneeExtraCompta });

            //QUANTITE 2 - LIBELLE
            _mapping.Add("Cpt.Quantite2.Libelle", new ScenarioActualisationMapping() { PropertyParent = propertyListeDonneeExtraCompta, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteDonneeExtraCompta).GetProperty("Libelle"), WhereTypeAutreDonneeCpt = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeAutreDonneeCpt.Quantite2, Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.DonneeExtraCompta });

            //QUANTITE 2 - UNITE
            _mapping.Add("Cpt.Quantite2.Unite", new ScenarioActualisationMapping() { PropertyParent = propertyListeDonneeExtraCompta, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteDonneeExtraCompta).GetProperty("Unite"), WhereTypeAutreDonneeCpt = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeAutreDonneeCpt.Quantite2, Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.DonneeExtraCompta });

            //LIBELLE LIBRE - EST SAISIE
            _mapping.Add("Cpt.Numero.EstSaisie", new ScenarioActualisationMapping() { PropertyParent = propertyListeDonneeExtraCompta, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteDonneeExtraCompta).GetProperty("EstSaisie"), WhereTypeAutreDonneeCpt = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeAutreDonneeCpt.Numero, Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.DonneeExtraCompta });

            //LIBELLE LIBRE - LIBELLE
            _mapping.Add("Cpt.Numero.Libelle", new ScenarioActualisationMapping() { PropertyParent = propertyListeDonneeExtraCompta, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteDonneeExtraCompta).GetProperty("Libelle"), WhereTypeAutreDonneeCpt = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeAutreDonneeCpt.Numero, Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.DonneeExtraCompta });

            //DATE 1 - EST SAISIE
            _mapping.Add("Cpt.Date1.EstSaisie", new ScenarioActualisationMapping() { PropertyParent = propertyListeDonneeExtraCompta, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteDonneeExtraCompta).GetProperty("EstSaisie"), WhereTypeAutreDonneeCpt = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeAutreDonneeCpt.Date1, Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.DonneeExtraCompta });

            //DATE 1 - LIBELLE
            _mapping.Add("Cpt.Date1.Libelle", new ScenarioActualisationMapping() { PropertyParent = propertyListeDonneeExtraCompta, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteDonneeExtraCompta).GetProperty("Libelle"), WhereTypeAutreDonneeCpt = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeAutreDonneeCpt.Date1, Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.DonneeExtraCompta });

            //DATE 2 - EST SAISIE
            _mapping.Add("Cpt.Date2.EstSaisie", new ScenarioActualisationMapping() { PropertyParent = propertyListeDonneeExtraCompta, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteDonneeExtraCompta).GetProperty("EstSaisie"), WhereTypeAutreDonneeCpt = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeAutreDonneeCpt.Date2, Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.DonneeExtraCompta });

            //DATE 2 - LIBELLE
            _mapping.Add("Cpt.Date2.Libelle", new ScenarioActualisationMapping() { PropertyParent = propertyListeDonneeExtraCompta, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteDonneeExtraCompta).GetProperty("Libelle"), WhereTypeAutreDonneeCpt = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeAutreDonneeCpt.Date2, Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.DonneeExtraCompta });

            //CATEGORIE
            _mapping.Add("Cpt.Categorie", new ScenarioActualisationMapping() { PropertyParent = propertyCompteInfosCompl, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteInfosCompl).GetProperty("CategorieId"), RDG = "RDG_AD_ETL_ACT_SC075_180", Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.Compl });

            //PARAMETRE SAISIE - COMPTE ASSOCIE DEBIT
            PropertyInfo propertyParamSaisie = typeof(ComptaGenerale.ParametresGeneraux.Comptes.Compte).GetProperty("CompteParamSaisie");
            // The payment-setting entries share propertyParamSaisie as parent.
            // CompteLibelleMvtEtalon and CompteLibelleMvtMvts both name the CompteLibelleMouvement
            // property under different keys and RDG codes, so they are told apart by key, not by
            // property.
            _mapping.Add("Cpt.CptParamSaisie.CptAssocieDebit", new ScenarioActualisationMapping() { PropertyParent = propertyParamSaisie, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteParamSaisie).GetProperty("CompteAssocieDebit"), Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ParamSaisie });

            //PARAMETRE SAISIE - COMPTE ASSOCIE CREDIT
            _mapping.Add("Cpt.CptParamSaisie.CptAssocieCredit", new ScenarioActualisationMapping() { PropertyParent = propertyParamSaisie, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteParamSaisie).GetProperty("CompteAssocieCredit"), Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ParamSaisie });

            //PARAMETRE SAISIE - ARRET COLONNE TVA
            _mapping.Add("Cpt.CptParamSaisie.EstArretColonneTVA", new ScenarioActualisationMapping() { PropertyParent = propertyParamSaisie, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteParamSaisie).GetProperty("EstArretColonneTVA"), Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ParamSaisie });

            //PARAMETRE SAISIE - CODE TVA DEFAUT
            _mapping.Add("Cpt.CptParamSaisie.TVADefaut.Code", new ScenarioActualisationMapping() { PropertyParent = propertyParamSaisie, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteParamSaisie).GetProperty("TVADefautId"), RDG = "RDG_AD_ETL_ACT_SC075_120", Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ParamSaisie });

            //PARAMETRE SAISIE - TYPE TAUX TVA DEFAUT
            _mapping.Add("Cpt.CptParamSaisie.TypeTauxTVADefautCode", new ScenarioActualisationMapping() { PropertyParent = propertyParamSaisie, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteParamSaisie).GetProperty("TypeTauxTVADefautCode"), Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ParamSaisie });

            //PARAMETRE SAISIE - COLONNE TVA ACCESSIBLE
            _mapping.Add("Cpt.CptParamSaisie.EstAccesColonneTva", new ScenarioActualisationMapping() { PropertyParent = propertyParamSaisie, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteParamSaisie).GetProperty("EstAccesColonneTVA"), Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ParamSaisie });

            //PARAMETRE SAISIE - SENS SAISIE COMPTE
            _mapping.Add("Cpt.CptParamSaisie.SensSaisieCpt", new ScenarioActualisationMapping() { PropertyParent = propertyParamSaisie, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteParamSaisie).GetProperty("SensSaisieCpt"), Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ParamSaisie });

            //PARAMETRE SAISIE - LIB MVT
            _mapping.Add("Cpt.CptParamSaisie.LibMvt", new ScenarioActualisationMapping() { PropertyParent = propertyParamSaisie, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteParamSaisie).GetProperty("Libelle"), Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ParamSaisie });

            //PARAMETRE SAISIE - EST ALIMENTATION AUTO LISTE LIB MVT
            _mapping.Add("Cpt.CptParamSaisie.EstAlimentAutoListeLibMvt", new ScenarioActualisationMapping() { PropertyParent = propertyParamSaisie, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteParamSaisie).GetProperty("EstAlimentationAutoListeLibMvt"), Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ParamSaisie });

            //PARAMETRE SAISIE - COMPTE LIBELLE MVT ETALON
            _mapping.Add("Cpt.CptParamSaisie.CompteLibelleMvtEtalon", new ScenarioActualisationMapping() { PropertyParent = propertyParamSaisie, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteParamSaisie).GetProperty("CompteLibelleMouvement"), RDG = "RDG_AD_ETL_ACT_SC075_160", Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ParamSaisie });

            //PARAMETRE SAISIE - COMPTE LIBELLE MVT
            _mapping.Add("Cpt.CptParamSaisie.CompteLibelleMvtMvts", new ScenarioActualisationMapping() { PropertyParent = propertyParamSaisie, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteParamSaisie).GetProperty("CompteLibelleMouvement"), RDG = "RDG_AD_ETL_ACT_SC075_170", Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ParamSaisie });

            //PARAMETRE AFFECTATION - REPART ANA
            PropertyInfo propertyListeParamSaisieAffectation = typeof(ComptaGenerale.ParametresGeneraux.Comptes.Compte).GetProperty("ListeParamSaisieAffectation");
            // The four analytic assignment entries take ListeParamSaisieAffectation as parent and
            // read properties of ParamSaisieAffectation. All four carry an RDG, so
            // ActualiserPlanComptable never copies them.
            _mapping.Add("Cpt.CptParamAna.RepartAna", new ScenarioActualisationMapping() { PropertyParent = propertyListeParamSaisieAffectation, PropertyName = typeof(ComptaGenerale.Analytiques.ParamSaisieAffectation).GetProperty("ListeLigneAffectationAnalytique"), RDG = "RDG_AD_ETL_ACT_SC075_125", Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ParamSaisieAffectation });

            //PARAMETRE AFFECTATION - AXE ACCESSIBLE
            _mapping.Add("Cpt.CptParamAna.EstAxeAccessible", new ScenarioActualisationMapping() { PropertyParent = propertyListeParamSaisieAffectation, PropertyName = typeof(ComptaGenerale.Analytiques.ParamSaisieAffectation).GetProperty("EstZoneVisible"), RDG = "RDG_AD_ETL_ACT_SC075_128", Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ParamSaisieAffectation });

            //PARAMETRE AFFECTATION - ANALYTIQUE OBLIGATOIRE            
            _mapping.Add("Cpt.CptParamAna.EstAnaObligatoire", new ScenarioActualisationMapping() { PropertyParent = propertyListeParamSaisieAffectation, PropertyName = typeof(ComptaGenerale.Analytiques.ParamSaisieAffectation).GetProperty("EstAffectObligEnSaisie"), RDG = "RDG_AD_ETL_ACT_SC075_127", Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ParamSaisieAffectation });

            //PARAMETRE AFFECTATION - ARRET COLONNE ANA
            _mapping.Add("Cpt.CptParamAna.EstArretColonneAna", new ScenarioActualisationMapping() { PropertyParent = propertyListeParamSaisieAffectation, PropertyName = typeof(ComptaGenerale.Analytiques.ParamSaisieAffectation).GetProperty("EstArretZoneSaisie"), RDG = "RDG_AD_ETL_ACT_SC075_126", Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ParamSaisieAffectation });

            //EST STRUCTURE
            _mapping.Add("Cpt.EstStructure", new ScenarioActualisationMapping() { PropertyParent = propertyCompteInfosCompl, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteInfosCompl).GetProperty("EstStructure"), Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.Compl });

            // The lettering entries read CompteInfosExerciceCompl and are tagged ComplExercice,
            // while EstCentralisationGL and CptLie are held by CompteInfosCompl and tagged Compl.
            // DonneNiveauContenuCompteDepuisParametres therefore reports them as separate levels.
            PropertyInfo propertyCompteInfosExerciceCompl = typeof(ComptaGenerale.ParametresGeneraux.Comptes.Compte).GetProperty("CompteInfosExerciceCompl");

            //LETTRABILITE - EST LETTRABLE
            _mapping.Add("Cpt.CptExo.EstLettrable", new ScenarioActualisationMapping() { PropertyParent = propertyCompteInfosExerciceCompl, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteInfosExerciceCompl).GetProperty("EstLettrable"), Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ComplExercice });

            //LETTRABILITE - LETTRABLE AUTOMATIQUE
            _mapping.Add("Cpt.CptExo.EstLettrEnAuto", new ScenarioActualisationMapping() { PropertyParent = propertyCompteInfosExerciceCompl, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteInfosExerciceCompl).GetProperty("EstLettrableAuto"), Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ComplExercice });

            //LETTRABILITE - EST POINTABLE
            _mapping.Add("Cpt.CptExo.EstPointable", new ScenarioActualisationMapping() { PropertyParent = propertyCompteInfosExerciceCompl, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteInfosExerciceCompl).GetProperty("EstPointable"), RDG = "RDG_AD_ETL_ACT_SC075_135", Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ComplExercice });

            //LETTRABILITE - ACCES ASSISTANT RAPPROCHEMENT
            _mapping.Add("Cpt.CptExo.AccesAssistantRapprochement", new ScenarioActualisationMapping() { PropertyParent = propertyCompteInfosExerciceCompl, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteInfosExerciceCompl).GetProperty("AccesAssistantRapprochement"), RDG = "RDG_AD_ETL_ACT_SC075_135", Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ComplExercice });

            //LETTRABILITE - DETAIL AN NON LETTRES
            _mapping.Add("Cpt.CptExo.EstDetailANNonLettres", new ScenarioActualisationMapping() { PropertyParent = propertyCompteInfosExerciceCompl, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteInfosExerciceCompl).GetProperty("EstDetailANNonLettres"), Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ComplExercice });

            //LETTRABILITE - EST CENTRALISATION
            _mapping.Add("Cpt.EstCentralisationGL", new ScenarioActualisationMapping() { PropertyParent = propertyCompteInfosCompl, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteInfosCompl).GetProperty("EstCentralisationGL"), Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.Compl });

            //LETTRABILITE - COMPTE LIE
            _mapping.Add("Cpt.CptLie", new ScenarioActualisationMapping() { PropertyParent = propertyCompteInfosCompl, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteInfosCompl).GetProperty("CompteLieId"), RDG = "RDG_AD_ETL_ACT_SC075_140", Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.Compl });

            //LETTRABILITE - EST TVA DEBIT
            _mapping.Add("Cpt.CptExo.EstTVADebit", new ScenarioActualisationMapping() { PropertyParent = propertyCompteInfosExerciceCompl, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteInfosExerciceCompl).GetProperty("EstTVADebit"), Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ComplExercice });

            //PARAMETRE SAISIE - MODE DE REGLEMENT ASSOCIE.
            _mapping.Add("Cpt.CptParamSaisie.ModeReglementId", new ScenarioActualisationMapping() { PropertyParent = propertyParamSaisie, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteParamSaisie).GetProperty("ModeReglementId"), RDG = "RDG_AD_ETL_ACT_SC075_151", Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ParamSaisie });

            //PARAMETRE SAISIE - NOMBRE DE JOURS APRES LA DATE DE FACTURE.
            _mapping.Add("Cpt.CptParamSaisie.DelaiApresDtFacture", new ScenarioActualisationMapping() { PropertyParent = propertyParamSaisie, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteParamSaisie).GetProperty("DelaiApresDtFacture"), Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ParamSaisie });

            //PARAMETRE SAISIE - UNITE NOMBRE DE JOURS APRES LA DATE DE FACTURE.
            _mapping.Add("Cpt.CptParamSaisie.UniteDelaiApresDtFacture", new ScenarioActualisationMapping() { PropertyParent = propertyParamSaisie, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteParamSaisie).GetProperty("UniteDelaiApresDtFactureId"), Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ParamSaisie });

            //PARAMETRE SAISIE - TYPE DELAI DE REGLEMENT
            _mapping.Add("Cpt.CptParamSaisie.TypeDelaiRglt", new ScenarioActualisationMapping() { PropertyParent = propertyParamSaisie, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteParamSaisie).GetProperty("TypeDelaiRgltId"), Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ParamSaisie });

            //PARAMETRE SAISIE - NOMBRE DE JOURS APRES LA FIN DE DECADE
            _mapping.Add("Cpt.CptParamSaisie.DelaiApresFinDecade", new ScenarioActualisationMapping() { PropertyParent = propertyParamSaisie, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteParamSaisie).GetProperty("DelaiApresFinDecade"), Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ParamSaisie });

            //PARAMETRE SAISIE - UNITE DE NOMBRE DE JOURS APRES LA FIN DE DECADE
            _mapping.Add("Cpt.CptParamSaisie.UniteDelaiApresFinDecade", new ScenarioActualisationMapping() { PropertyParent = propertyParamSaisie, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.CompteParamSaisie).GetProperty("UniteDelaiApresFinDecadeId"), Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ParamSaisie });

            //LIBELLE COMPTE TRADUIT
            _mapping.Add("Cpt.CptLibTraduit", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Comptes.Compte).GetProperty("ListeLibelleTraduit"), Niveau = ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.LibellesTraduits });
        }
        #endregion

        #region ANALYTIQUE QUANTITE
        /// <summary>
        /// Initialisation du mapping analytique quantités
        /// </summary>
        private static void InitialisationMappingAnalytiqueQuantite()
        {
            // Quantity entries have no parent, so they are copied between quantity objects
            // directly. They set no Niveau, which has no effect because only Cpt keys are read for
            // levels.
            _mapping.Add("QteAnalytique.Libelle", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Analytiques.Parametrages.Quantite).GetProperty("Libelle") });
            _mapping.Add("QteAnalytique.UniteCode", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Analytiques.Parametrages.Quantite).GetProperty("UniteCode") });
            _mapping.Add("QteAnalytique.Format", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Analytiques.Parametrages.Quantite).GetProperty("Format") });
            _mapping.Add("QteAnalytique.EstCumulable", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Analytiques.Parametrages.Quantite).GetProperty("EstCumulable") });
            _mapping.Add("QteAnalytique.NumeroQuantite", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Analytiques.Parametrages.Quantite).GetProperty("NumeroQuantite") });
            // QuantiteReport is the only quantity key with an RDG, so ListeTraitementMappingRDG
            // returns it and ActualiserQuantiteAnalytique leaves it untouched.
            _mapping.Add("QteAnalytique.QuantiteReport", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Analytiques.Parametrages.Quantite).GetProperty("QuantiteReportId"), RDG = "RDG_AD_ETL_ACT_SC095_120" });
        }
        #endregion

        #region ANALYTIQUE ACTIVITE
        /// <summary>
        /// Initialisation du mapping analytqiue activité
        /// </summary>
        private static void InitialisationMappingAnalytiqueActivite()
        {
            // Activity entries read properties of Activite directly. The list-valued ones carry an
            // RDG and are therefore listed rather than copied.
            _mapping.Add("Activite.Libelle", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Analytiques.Parametrages.Activite).GetProperty("Libelle") });
            _mapping.Add("Activite.ListeActiviteQuantite", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Analytiques.Parametrages.Activite).GetProperty("ListeActiviteQuantite"), RDG = "RDG_AD_ETL_ACT_SC095_220" });
            _mapping.Add("Activite.EstAffectable", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Analytiques.Parametrages.Activite).GetProperty("EstAffectable") });
            _mapping.Add("Activite.EstRepriseResultatGroupeSousActivite", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Analytiques.Parametrages.Activite).GetProperty("EstRepriseResultatGroupeSousActivite") });
            _mapping.Add("Activite.ActiRefCode", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Analytiques.Parametrages.Activite).GetProperty("ActiRefCode") });
            _mapping.Add("Activite.EstStructure", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Analytiques.Parametrages.Activite).GetProperty("EstStructure") });
            _mapping.Add("Activite.ListeLigneGroupeActivite", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Analytiques.Parametrages.Activite).GetProperty("ListeLigneGroupeActivite"), RDG = "RDG_AD_ETL_ACT_SC095_240" });
            _mapping.Add("RepartitionActivite.ListeLigneAffAna", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Analytiques.Parametrages.Activite).GetProperty(""), RDG = "RDG_AD_ETL_ACT_SC095_270" });
        }
        #endregion

        #region TVA
        /// <summary>
        /// Initialisation du mapping TVA
        /// </summary>
        private static void InitialisationMappingTVA()
        {
            // ListeTvaExo is the parent of both TVAExo keys. Both carry an RDG, so the copy loop
            // of ActualiserTVA never reads this parent.
            PropertyInfo propertyTvaExo = typeof(ComptaGenerale.TVAs.Parametrages.TVA).GetProperty("ListeTvaExo");

            //LIBELLE
            _mapping.Add("TVA.Libelle", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Parametrages.TVA).GetProperty("Libelle") });

            //CODE TVA - TYPE CODE TVA
            _mapping.Add("TVA.TypeCodeTVA", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Parametrages.TVA).GetProperty("TypeCodeTVA"), RDG = "RDG_AD_ETL_ACT_SC080_101" });

            //TYPE OPERATION TVA
            _mapping.Add("TVA.TypeOperationTVA", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Parametrages.TVA).GetProperty("TypeOperationTVA"), RDG = "RDG_AD_ETL_ACT_SC080_102" });

            //COMPTE TVA EXO
            _mapping.Add("TVAExo.Compte", new ScenarioActualisationMapping() { PropertyParent = propertyTvaExo, PropertyName = typeof(ComptaGenerale.TVAs.Parametrages.TVA).GetProperty("ListeTvaExo"), RDG = "RDG_AD_ETL_ACT_SC080_111" });

            //DATE VALIDITE
            _mapping.Add("TVA.DateValidite", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Parametrages.TVA).GetProperty("DateDebut"), RDG = "RDG_AD_ETL_ACT_SC080_115" });

            //FAIT GENERATEUR
            _mapping.Add("TVA.FaitGenerateur", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Parametrages.TVA).GetProperty("FaitGenerateurTVA") });

            //TVA AUTO LIQUIDATION
            _mapping.Add("TVA.TVAAutoLiquidation", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Parametrages.TVA).GetProperty("TVAAutoLiquidationId"), RDG = "RDG_AD_ETL_ACT_SC080_120" });

            //TVA EXO - TAUX LIBRE
            _mapping.Add("TVAExo.TauxLibre", new ScenarioActualisationMapping() { PropertyParent = propertyTvaExo, PropertyName = typeof(ComptaGenerale.TVAs.Parametrages.TVAExo).GetProperty("TauxLibre"), RDG = "RDG_AD_ETL_ACT_SC080_140" });

            //TYPE TAUX TVA
            _mapping.Add("TVA.TypeTauxTVA", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Parametrages.TVA).GetProperty("TypeTauxTVA"), RDG = "RDG_AD_ETL_ACT_SC080_131" });
        }
        #endregion

        #region JOURNAL
        /// <summary>
        /// Initialisation du mapping journal
        /// </summary>
        private static void InitialisationMappingJournal()
        {
            //LIBELLE
            _mapping.Add("Jnl.Libelle", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Journaux.Journal).GetProperty("Libelle") });

            //TYPE JOURNAL
            _mapping.Add("Jnl.TypeJournal", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Journaux.Journal).GetProperty("TypeJournal"), RDG = "RDG_AD_ETL_ACT_SC085_101" });

            //CLASSE ECRITURE
            _mapping.Add("Jnl.ClasseEcriture", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Journaux.Journal).GetProperty("ClasseEcriture"), RDG = "RDG_AD_ETL_ACT_SC085_111" });

            //TYPE EXTOURNE
            _mapping.Add("Jnl.TypeExtourne", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Journaux.Journal).GetProperty("TypeExtourne"), RDG = "RDG_AD_ETL_ACT_SC085_121" });

            //CPT CONTREPARTIE
            _mapping.Add("Jnl.CptContrepartie", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Journaux.Journal).GetProperty("CptContrepartieId"), RDG = "RDG_AD_ETL_ACT_SC085_131" });

            //INCREMENT NO PIECE            
            _mapping.Add("Jnl.EstIncrementNoPiece", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Journaux.Journal).GetProperty("EstIncrementNoPiece") });

            //ARRET NO PIECE
            _mapping.Add("Jnl.EstArretNoPiece", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Journaux.Journal).GetProperty("EstArretNoPiece") });

            //ARRET DATE FACTURE
            _mapping.Add("Jnl.EstArretDateFacture", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Journaux.Journal).GetProperty("EstArretDateFacture") });

            //MENSUEL
            _mapping.Add("Jnl.EstMensuel", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Journaux.Journal).GetProperty("EstMensuel"), RDG = "RDG_AD_ETL_ACT_SC085_141" });

            //ARRET DATE ECHEANCE
            _mapping.Add("Jnl.EstArretDateEcheance", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Journaux.Journal).GetProperty("EstArretDateEcheance") });
        }
        #endregion

        #region PREFERENCES
        /// <summary>
        /// Initialisation du mapping des préférences générales
        /// </summary>
        private static void InitialisationMappingPreferencesGenerales()
        {
            // Every general preference key maps a CO_PrefGenerale property with no parent and no
            // RDG. All of them appear in ListeTraitementMappingSansRDG for their prefix, and all
            // can be reset by ActualiserParametre.
            _mapping.Add("PrefGenerale.JnlGestion", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale).GetProperty("JnlGestion") });

            _mapping.Add("PrefGenerale.JnlExtraCompta", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale).GetProperty("JnlExtraCompta") });

            _mapping.Add("PrefGenerale.GestQte", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale).GetProperty("GestQte") });

            _mapping.Add("PrefGenerale.GestAnal", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale).GetProperty("GestAnal") });

            _mapping.Add("PrefGenerale.GestTiers", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale).GetProperty("GestTiers") });

            _mapping.Add("PrefGenerale.PlanComptaMultilingue", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale).GetProperty("PlanComptaMultilingue") });

            _mapping.Add("PrefGenerale.RelevesBancaire", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale).GetProperty("RelevesBancaire") });

            _mapping.Add("PrefGenerale.SimulateurFiscal", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale).GetProperty("SimulateurFiscal") });

            _mapping.Add("PrefGenerale.CptAttenteParDefaut", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale).GetProperty("CptAttenteParDefaut") });

            _mapping.Add("PrefGenerale.JnlODParDefaut", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale).GetProperty("JnlODParDefaut") });

            _mapping.Add("PrefGenerale.NbDecAffPrixUnitaire", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale).GetProperty("NbDecAffPrixUnitaire") });

            _mapping.Add("PrefGenerale.QualiteImpression", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale).GetProperty("QualiteImpression") });

            _mapping.Add("PrefGenerale.EtatGL", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale).GetProperty("EtatGL") });

            _mapping.Add("PrefGenerale.EtatJnl", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale).GetProperty("EtatJnl") });

            _mapping.Add("PrefGenerale.EtatBalance", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale).GetProperty("EtatBalance") });

            _mapping.Add("PrefGenerale.StyleImpression", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale).GetProperty("StyleImpression") });

            _mapping.Add("PrefGenerale.FormatAffichageAutreLib", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale).GetProperty("FormatAffichageAutreLib") });

            _mapping.Add("PrefGenerale.FormatAffichageLibCpte", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale).GetProperty("FormatAffichageLibCpte") });

            _mapping.Add("PrefGenerale.FormatAffichageLibEntete", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale).GetProperty("FormatAffichageLibEntete") });

            _mapping.Add("PrefGenerale.FormatAffichageLibMvt", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale).GetProperty("FormatAffichageLibMvt") });

            _mapping.Add("PrefGenerale.FormatMonetaire", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale).GetProperty("FormatMonetaire") });

            _mapping.Add("PrefGenerale.FormatNombre", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale).GetProperty("FormatNombre") });

            _mapping.Add("PrefGenerale.FormatQte", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale).GetProperty("FormatQte") });

            _mapping.Add("PrefGenerale.FormatRatio", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale).GetProperty("FormatRatio") });
        }

        /// <summary>
        /// Initialisation du mapping des préférences dossier
        /// </summary>
        private static void InitialisationMappingPreferencesDossier()
        {
            // Dossier entry preferences map CO_PrefEcritureDossier properties directly. Three of
            // them, EcheancesFournisseurs, EcheancesClients and AfficheListeLibMvtCompte, carry an
            // RDG and are returned by ListeTraitementMappingRDG instead.
            _mapping.Add("PrefEcrDossier.Quantite1", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("Quantite1") });

            _mapping.Add("PrefEcrDossier.Quantite2", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("Quantite2") });

            _mapping.Add("PrefEcrDossier.ActiviteAnalytique", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("ActiviteAnalytique") });

            _mapping.Add("PrefEcrDossier.CodeTva", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("CodeTva") });

            _mapping.Add("PrefEcrDossier.GestionTVAReleve", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("GestionTVAReleve") });

            _mapping.Add("PrefEcrDossier.Numero", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("Numero") });

            _mapping.Add("PrefEcrDossier.Date1", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("Date1") });

            _mapping.Add("PrefEcrDossier.Date2", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("Date2") });

            _mapping.Add("PrefEcrDossier.QualifiantMouvement", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("QualifiantMouvement") });

            _mapping.Add("PrefEcrDossier.LibelleMouvement", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("LibelleMouvement") });

            _mapping.Add("PrefEcrDossier.LibellePiece", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("LibellePiece") });

            _mapping.Add("PrefEcrDossier.DateFacture", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("DateFacture") });

            _mapping.Add("PrefEcrDossier.NumeroFacture", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("NumeroFacture") });

            _mapping.Add("PrefEcrDossier.TypeDocument", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("TypeDocument") });

            _mapping.Add("PrefEcrDossier.ControleUniciteNumPiece", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("ControleUniciteNumPiece") });

            _mapping.Add("PrefEcrDossier.RetourCurseurEcrSuivante", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("RetourCurseurEcrSuivante") });

            _mapping.Add("PrefEcrDossier.EcheancesFournisseurs", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("EcheancesFournisseurs"), RDG = "RDG_AD_ETL_ACT_SC105_021" });

            _mapping.Add("PrefEcrDossier.EcheancesClients", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("EcheancesClients"), RDG = "RDG_AD_ETL_ACT_SC105_022" });

            _mapping.Add("PrefEcrDossier.DateEcheance", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("DateEcheance") });

            _mapping.Add("PrefEcrDossier.ModeReglement", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("ModeReglement") });

            _mapping.Add("PrefEcrDossier.CompteBanqueReglement", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("CompteBanqueReglement") });

            _mapping.Add("PrefEcrDossier.CreationAutoCptTiersCodeAlpha", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("CreationAutoCptTiersCodeAlpha") });

            _mapping.Add("PrefEcrDossier.TypeSaisieAutoriseRegltLettrage", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("TypeSaisieAutoriseRegltLettrage") });

            _mapping.Add("PrefEcrDossier.AffecterRgltEnCoursSaisie", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("AffecterRgltEnCoursSaisie") });

            _mapping.Add("PrefEcrDossier.RetraitVisaModifEcrGest", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("RetraitVisaModifEcrGest") });

            _mapping.Add("PrefEcrDossier.AfficheListeLibMvtCompte", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("AfficheListeLibMvtCompte"), RDG = "RDG_AD_ETL_ACT_SC105_023" });

            _mapping.Add("PrefEcrDossier.CompteExploitantDefaut", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("CompteExploitantDefaut") });

            _mapping.Add("PrefEcrDossier.TypeTauxDeviseId", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("TypeTauxDeviseId") });

            //MODIFICATION TAUX CHANGE
            _mapping.Add("PrefEcrDossier.ModificationTauxChange", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("ModificationTauxChange") });

            //SAISIE EN DEVISE
            _mapping.Add("PrefEcrDossier.SaisirEnDevise", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier).GetProperty("SaisirEnDevise") });
        }

        /// <summary>
        /// Initialisation du mapping des préférences TVA
        /// </summary>
        private static void InitialisationMappingPreferencesTVA()
        {
            //TVA PREF - SEUIL MT
            _mapping.Add("PrefTVA.SeuilMt", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("SeuilMt") });

            //TVA PREF - SEUIL TX
            _mapping.Add("PrefTVA.SeuilTx", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("SeuilTx") });

            //TVA PREF - CPT TVA A DECAISSER
            _mapping.Add("PrefTVA.CptTVAADecaisser", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("CptTVAADecaisser") });

            //TVA PREF - CPT CREDIT TVA A REPORTER
            _mapping.Add("PrefTVA.CptCreditTVAAReporter", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("CptCreditTVAAReporter") });

            //TVA PREF - CPT CREDIT TVA A REMBOURSER
            _mapping.Add("PrefTVA.CptCreditTVAARembourser", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("CptCreditTVAARembourser") });

            //TVA PREF - GENERER MVT ACOMPTE
            _mapping.Add("PrefTVA.GenMvtAcompte", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("GenMvtAcompte") });

            //TVA PREF - COMPTE TVA ACOMPTE
            _mapping.Add("PrefTVA.CptAcompteTVA", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("CptAcompteTVA") });

            //TVA PREF - COMPTE CHARGE DIVERS GESTION
            _mapping.Add("PrefTVA.CptChargeDiversGestion", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("CptChargeDiversGestion") });

            //TVA PREF - COMPTE PRODUIT DIVERS GESTION
            _mapping.Add("PrefTVA.CptProduitDiversGestion", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("CptProduitDiversGestion") });

            //TVA PREF - JOURNAL DEFAUT ECRITURE REGULIARISATION
            _mapping.Add("PrefTVA.JournalDefautEcriRegul", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("JournalDefautEcriRegul") });

            //TVA PREF - CODE TVA DEFAUT CLIENT
            _mapping.Add("PrefTVA.CodeTVADefautClient", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("CodeTVADefautClient") });

            //TVA PREF - TAUX TVA DEFAUT CLIENT
            _mapping.Add("PrefTVA.TxTVADefautClient", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("TxTVADefautClient") });

            //TVA PREF - CODE TVA DEFAUT FOURNISSEUR
            _mapping.Add("PrefTVA.CodeTVADefautFournisseur", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("CodeTVADefautFournisseur") });

            //TVA PREF - TAUX TVA DEFAUT FOURNISSEUR
            _mapping.Add("PrefTVA.TxTVADefautFournisseur", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("TxTVADefautFournisseur") });

            //TVA PREF - CODE TVA DEFAUT AUTRE
            _mapping.Add("PrefTVA.CodeTVADefautAutre", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("CodeTVADefautAutre") });

            //TVA PREF - TAUX TVA DEFAUT AUTRE
            _mapping.Add("PrefTVA.TxTVADefautAutre", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("TxTVADefautAutre") });

            //TVA PREF - MODE REGUL ENCAIS ENCOURS
            _mapping.Add("PrefTVA.ModeRegulEncais", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("ModeRegulEncais") });

            //TVA PREF - CALCUL POINTAGE EXISTANT AUTORISE
            _mapping.Add("PrefTVA.CalculPointageExistantAutorise", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("CalculPointageExistantAutorise") });

            //TVA PREF - CPT TVA ANTERIEURE DEDUITE
            _mapping.Add("PrefTVA.CptTVAAntDeduite", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("CptTVAAntDeduite") });

            //TVA PREF - CPT SOMME AJOUT PRORATA
            _mapping.Add("PrefTVA.CptSommeAjout", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("CptSommeAjout") });

            //TVA PREF - CPT TVA AUTRE A DEDUIRE 
            _mapping.Add("PrefTVA.CptTVAAutrededuire", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("CptTVAAutrededuire") });

            //TVA PREF - CPT SOMME A IMPUTER
            _mapping.Add("PrefTVA.CptSommeAImputer", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("CptSommeAImputer") });

            //TVA PREF - CPT REMBOURSEMENT PROVISIONS
            _mapping.Add("PrefTVA.CptRembtProvisionnel", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("CptRembtProvisionnel") });

            //TVA PREF - CPT TAXE ADAR
            _mapping.Add("PrefTVA.CptTaxeADAR", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("CptTaxeADAR") });

            //TVA PREF - CPT AUTRE TAXES ASSIMILES
            _mapping.Add("PrefTVA.CptAutresTaxesAssimilees", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("CptAutresTaxesAssimilees") });

            //TVA PREF - SEUIL DIFFERENCE TOLEREE
            _mapping.Add("PrefTVA.SeuilDiffSoldeCtrl", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("SeuilDiffSoldeCtrl") });

            //TVA PREF - LISTE DES JOURNAUX EXCLUS D'AFFECTATION
            _mapping.Add("PrefTVA.ListeJnxExclusAffectation", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("ListeJnxExclusAffectation") });

            //TVA PREF - LISTE DES MODES CALCUL EXCLUSION DECLARATION
            _mapping.Add("PrefTVA.ModesCalculExclusDecl", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("ModesCalculExclusDecl") });

            //TVA PREF - AUTORISER TOUS LES MODES CALCUL
            _mapping.Add("PrefTVA.AutoriserTousModesCalcul", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("AutoriserTousModesCalcul") });

            //TVA PREF - TVA PROFESSION LIBERALE / VENTE AU REGIME D'ENCAISSEMENT
            _mapping.Add("PrefTVA.TVAVenteEncaissement", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.TVAs.Preferences.CO_PrefTVA).GetProperty("TVAVenteEncaissement") });
        }

        /// <summary>
        /// Initialisation du mapping des préférences lettrage
        /// </summary>
        private static void InitialisationMappingPreferencesLettrage()
        {
            // Lettering preferences, like the general ones, have no parent and no RDG, so each of
            // them is handled directly by ActualiserParametre.
            _mapping.Add("PrefLettrage.CompteEcartReglementDebit", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Rapprochements.Preferences.CO_PrefLettrage).GetProperty("CompteEcartReglementDebit") });

            _mapping.Add("PrefLettrage.CompteEcartReglementCredit", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Rapprochements.Preferences.CO_PrefLettrage).GetProperty("CompteEcartReglementCredit") });

            _mapping.Add("PrefLettrage.MontantEcartReglement", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Rapprochements.Preferences.CO_PrefLettrage).GetProperty("MontantEcartReglement") });

            _mapping.Add("PrefLettrage.JournalEcritureEcart", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Rapprochements.Preferences.CO_PrefLettrage).GetProperty("JournalEcritureEcart") });

            _mapping.Add("PrefLettrage.AutoriserEcritureGestCom", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Rapprochements.Preferences.CO_PrefLettrage).GetProperty("AutoriserEcritureGestCom") });

            _mapping.Add("PrefLettrage.LettrAvantEnvoiPrest", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Rapprochements.Preferences.CO_PrefLettrage).GetProperty("LettrAvantEnvoiPrest") });

            _mapping.Add("PrefLettrage.ActiverLettrAutoEcartChange", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Rapprochements.Preferences.CO_PrefLettrage).GetProperty("ActiverLettrAutoEcartChange") });

            _mapping.Add("PrefLettrage.CptEcartChangeDebit", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Rapprochements.Preferences.CO_PrefLettrage).GetProperty("CptEcartChangeDebit") });

            _mapping.Add("PrefLettrage.CptEcartChangeCredit", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Rapprochements.Preferences.CO_PrefLettrage).GetProperty("CptEcartChangeCredit") });
        }

        /// <summary>
        /// Initialisation du mapping des préférences analytique
        /// </summary>
        private static void InitialisationMappingPreferencesAnalytique()
        {
            //ANALYTIQUE - GERE DECOUPE
            _mapping.Add("PrefAnalytique.GereDecoupe", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Analytiques.Preferences.CO_PrefAnalytique).GetProperty("GereDecoupe") });

            //ANALYTIQUE - CREATION ACTIVITE AUTO
            _mapping.Add("PrefAnalytique.CreationSurActiviteAuto", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Analytiques.Preferences.CO_PrefAnalytique).GetProperty("CreationSurActiviteAuto") });

            //ANALYTIQUE - AFFECTER LE CENT POUR CENT SUR 2
            _mapping.Add("PrefAnalytique.AffectSupCentPourCent", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Analytiques.Preferences.CO_PrefAnalytique).GetProperty("AffectSupCentPourCent") });

            //ANALYTIQUE - REPORT DES AFFECTATIONS INDIRECTES SUR LES ACTIVITES DES GROUPES
            _mapping.Add("PrefAnalytique.ReportAffIndirectesGroupes", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Analytiques.Preferences.CO_PrefAnalytique).GetProperty("ReportAffIndirectesGroupes") });

            //ANALYTIQUE - AFFICHER LES PARAMETRES AUTO SAISIE VALEURS QTE
            _mapping.Add("PrefAnalytique.AfficherParamAutoSaisieValeursQte", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Analytiques.Preferences.CO_PrefAnalytique).GetProperty("AfficherParamAutoSaisieValeursQte") });
        }

        /// <summary>
        /// Initialisation du mapping des préférences BellatroRevise
        /// </summary>
        private static void InitialisationMappingPreferencesBellatroRevise()
        {
            //ISAREVISE - DISTINGUER EN DEVISE
            _mapping.Add("PrefRevision.DistinguerCptDevise", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Revisions.Preferences.CO_PrefRevision).GetProperty("DistinguerCptDevise") });

            //ISAREVISE - VISA OBLIGATOIRE POUR OUVERTURE
            _mapping.Add("PrefRevision.VisaIsarevisePerio", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.Revisions.Preferences.CO_PrefRevision).GetProperty("VisaIsarevisePerio") });
        }

        /// <summary>
        /// Initialisation du mapping des préférences clôture
        /// </summary>
        private static void InitialisationMappingPreferencesCloture()
        {
            // Closing preferences come from Periodes.Preferences.CO_PrefCloture rather than a
            // ComptaGenerale namespace. They too have no parent and no RDG.
            _mapping.Add("PrefCloture.CptPerte", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(Periodes.Preferences.CO_PrefCloture).GetProperty("CptPerte") });

            _mapping.Add("PrefCloture.CptBenefice", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(Periodes.Preferences.CO_PrefCloture).GetProperty("CptBenefice") });

            _mapping.Add("PrefCloture.AffResultat", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(Periodes.Preferences.CO_PrefCloture).GetProperty("AffResultat") });

            _mapping.Add("PrefCloture.CptVariationCapital", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(Periodes.Preferences.CO_PrefCloture).GetProperty("CptVariationCapital") });

            _mapping.Add("PrefCloture.JnlAffResultatMixte", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(Periodes.Preferences.CO_PrefCloture).GetProperty("JnlAffResultatMixte") });

            _mapping.Add("PrefCloture.JnlAffResultatFiscal", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(Periodes.Preferences.CO_PrefCloture).GetProperty("JnlAffResultatFiscal") });

            _mapping.Add("PrefCloture.JnlAffResultatGestion", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(Periodes.Preferences.CO_PrefCloture).GetProperty("JnlAffResultatGestion") });

            _mapping.Add("PrefCloture.LettrAvantCloture", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(Periodes.Preferences.CO_PrefCloture).GetProperty("LettrAvantCloture") });

            _mapping.Add("PrefCloture.CptExtournes", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(Periodes.Preferences.CO_PrefCloture).GetProperty("CptExtournes") });
        }

        /// <summary>
        /// Initialisation du mapping des catégories
        /// </summary>
        private static void InitialisationMappingCategories()
        {
            //LIBELLE
            _mapping.Add("LibCategorie.Libelle", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie).GetProperty("Libelle") });

            //ICONE
            _mapping.Add("LibCategorie.Icone", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie).GetProperty("NomIcone") });

            //RUBRIQUE
            _mapping.Add("LibCategorie.Rubrique", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie).GetProperty("RubriqueId") });

            //TYPE TAUX
            _mapping.Add("LibCategorie.TypeTaux", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie).GetProperty("CodeTypeTauxTVA") });

            //TAUX
            _mapping.Add("LibCategorie.Taux", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie).GetProperty("TauxLibre") });

            //RELEVE BANCAIRE
            _mapping.Add("LibCategorie.ReleveBancaire", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie).GetProperty("EstCategorieReleveBancaire") });

            //CONSULTATION
            _mapping.Add("LibCategorie.Consultation", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie).GetProperty("EstCategorieConsultation") });
        }

        /// <summary>
        /// Initialisation du mapping des rubriques
        /// </summary>
        private static void InitialisationMappingRubriques()
        {
            //LIBELLE
            _mapping.Add("Rubrique.Libelle", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Rubrique).GetProperty("Libelle") });

            //TYPE
            _mapping.Add("Rubrique.Type", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Rubrique).GetProperty("TypeRubrique") });
        }

        /// <summary>
        /// Initialisation du mapping de la caisse
        /// </summary>
        private static void InitialisationMappingCaisse()
        {
            //CATEGORIE DE DEPENSES EN CAISSE - LIBELLE
            _mapping.Add("CaisseDepense.Libelle", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse).GetProperty("Libelle") });

            //CATEGORIE DE DEPENSES EN CAISSE - COMPTE ASSOCIE
            _mapping.Add("CaisseDepense.Compte", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse).GetProperty("CompteId") });

            //CATEGORIE DE DEPENSES EN CAISSE - CODE TVA DEFAUT
            _mapping.Add("CaisseDepense.CodeTva", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse).GetProperty("TVAId") });

            //CATEGORIE D'APPORT EN CAISSE - LIBELLE
            _mapping.Add("CaisseApport.Libelle", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse).GetProperty("Libelle") });

            //CATEGORIE D'APPORT EN CAISSE - COMPTE ASSOCIE
            _mapping.Add("CaisseApport.Compte", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse).GetProperty("CompteId") });

            //CATEGORIE DES SORTIES DE CAISSE - LIBELLE
            _mapping.Add("CaisseSortie.Libelle", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse).GetProperty("Libelle") });

            //CATEGORIE DES SORTIES DE CAISSE - COMPTE ASSOCIE
            _mapping.Add("CaisseSortie.Compte", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse).GetProperty("CompteId") });

            //MODE REGLEMENT EN CAISSE - LIBELLE
            _mapping.Add("CaisseModeReg.Libelle", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse).GetProperty("Libelle") });

            //MODE REGLEMENT EN CAISSE - ACTIVATION NOMBRE
            _mapping.Add("CaisseModeReg.ActivationNombre", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse).GetProperty("NbReglement") });

            //MODE REGLEMENT EN CAISSE - DEVISE
            _mapping.Add("CaisseModeReg.Devise", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse).GetProperty("DeviseCurrencyId") });
        }

        /// <summary>
        /// Initialisation du mapping des favoris
        /// </summary>
        private static void InitialiserMappingFavoris()
        {
            //COMPARAISON
            _mapping.Add("Favori.Comparaison", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Favoris.Favori).GetProperty("EstComparaison") });

            //FILTRE REGLEMENT
            _mapping.Add("Favori.FiltreReglement", new ScenarioActualisationMapping() { PropertyParent = null, PropertyName = typeof(ComptaGenerale.ParametresGeneraux.Favoris.Favori).GetProperty("StatutReglement") });
        }
        #endregion
        #endregion

        #region RAPPORTS
        /// <summary>
        /// Création d'un rapport de traitement
        /// </summary>
        /// <param name="id">Id du rapport</param>
        /// <param name="codeDossier">Code du dossier</param>
        /// <param name="codeScenario">Code du scénario d'actualisation</param>
        /// <param name="codeDossierEtalon">Le code du dossier étalon</param>
        /// <param name="computerName">Nom de la machine</param>
        /// <param name="userCode">Code de l'utilisateur</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="startDt">Date et heure de début</param>
        /// <returns>Le rapport du traitement créé</returns>
        public static Progiciel.Data.Treatment.TreatmentReport CreerRapport(Guid? id, string codeDossier, string codeScenario, string codeDossierEtalon, string computerName, string userCode, int domaineId, DateTime startDt)
        {
            string titre = null;

            // A null or empty scenario code selects the custom-scenario title, formatted with the
            // reference dossier code only. Otherwise the title gets both the reference dossier
            // code and the scenario code. Example: codeScenario "" gives
            // RapportTitreScenarioPersonnalise formatted with codeDossierEtalon.
            if (string.IsNullOrEmpty(codeScenario))
            {
                titre = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Etalons.ScenarioActualisationExecution.RapportTitreScenarioPersonnalise", codeDossierEtalon);
            }
            else
            {
                titre = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Etalons.ScenarioActualisationExecution.RapportTitre", codeDossierEtalon, codeScenario);
            }

            // The report starts InProgress with no end date. A supplied id is reused, otherwise a
            // new Guid is made. Grouping holds the dossier code, the treatment type id is the
            // numeric value of ActualisationEtalon narrowed to short, and the version is that of
            // the assembly holding this class.
            Progiciel.Data.Treatment.TreatmentReport treatmentReport = new Progiciel.Data.Treatment.TreatmentReport
            {
                Id = id.HasValue ? id.Value : Guid.NewGuid(),
                Title = titre,
                ComputerName = computerName,
                DomainId = domaineId,
                UserCode = userCode,
                StartDate = startDt,
                EndDate = null,
                Grouping = codeDossier,                
                TreatmentState = Progiciel.Data.Treatment.TreatmentState.InProgress,
                TreatmentType = new Progiciel.Data.Treatment.TreatmentType() { Id = (short)Lanlavik.Data.EnumHelper.GetNumericValue(Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType.ActualisationEtalon) },
                VersionApplication = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()
            };

            return treatmentReport;
        }

        /// <summary>
        /// Fusionne deux rapports (Les commentaires sont fusionnés et la promotion du statut a lieu si besoin)
        /// </summary>
        /// <param name="treatmentReportA">Le rapport a</param>
        /// <param name="treatmentReportB">Le rapport b</param>
        /// <returns>Le rapport fusionné</returns>
        public static Progiciel.Data.Treatment.TreatmentReport FusionnerRapport(Progiciel.Data.Treatment.TreatmentReport treatmentReportA, Progiciel.Data.Treatment.TreatmentReport treatmentReportB)
        {
            // A null first report returns the second one as it is, with no comment or state
            // change; the second may itself be null.
            if(treatmentReportA == null)
            {
                return treatmentReportB;
            }

            // A line break is added only when report A already has text, so the merged comment
            // never starts with an empty line. Example: A "Comptes OK" and B "TVA OK" give
            // "Comptes OK", a newline, then "TVA OK".
            if (!treatmentReportA.Comment.IsNullOrEmpty())
            {
                RapportTraitementHelper.CompleterCommentaireRapport(treatmentReportA, Environment.NewLine);
            }
            // Report A is changed in place and returned. Once A is non-null, report B must not be,
            // since its comment and state are read.
            RapportTraitementHelper.CompleterCommentaireRapport(treatmentReportA, RapportTraitementHelper.DonnerCommentaireRapport(treatmentReportB));

            // Error takes priority over any other state. Otherwise the result is always
            // Success, so a Warning or InProgress state on either report is not kept.
            if (treatmentReportA.TreatmentState == Progiciel.Data.Treatment.TreatmentState.Error || treatmentReportB.TreatmentState == Progiciel.Data.Treatment.TreatmentState.Error)
            {
                treatmentReportA.TreatmentState = Progiciel.Data.Treatment.TreatmentState.Error;
            }
            else
            {
                // Example: A Success with B Error gives Error, while A Warning with B InProgress
                // gives Success.
                treatmentReportA.TreatmentState = Progiciel.Data.Treatment.TreatmentState.Success;
            }

            return treatmentReportA;
        }

        /// <summary>
        /// Complete un rapport (commentaire et statut)
        /// </summary>
        /// <param name="treatmentReport">Le rapport à compléter</param>
        /// <param name="messageDebut">Le message de début</param>
        /// <param name="brMessage">Le résultat métier contenant le message du rapport</param>
        /// <returns>Le rapport spécifié complété</returns>
        public static Progiciel.Data.Treatment.TreatmentReport CompleterRapport(Progiciel.Data.Treatment.TreatmentReport treatmentReport, string messageDebut, Data.BusinessResult brMessage)
        {
            // A blank or whitespace-only opening message is skipped. When kept, it goes on its own
            // line after any existing comment.
            if (!string.IsNullOrWhiteSpace(messageDebut))
            {
                if (!treatmentReport.Comment.IsNullOrEmpty())
                {
                    RapportTraitementHelper.CompleterCommentaireRapport(treatmentReport, Environment.NewLine);
                }

                RapportTraitementHelper.CompleterCommentaireRapport(treatmentReport, messageDebut);
            }

            // Each violation message is appended on its own line, in the order AllViolations
            // returns them. Example: an empty comment, the message "Journaux" and one warning "X"
            // give "Journaux", a newline, then "X".
            if (brMessage.HasViolations())
            {
                foreach (Data.Internal.BusinessViolation item in brMessage.AllViolations())
                {
                    if (!treatmentReport.Comment.IsNullOrEmpty())
                    {
                        RapportTraitementHelper.CompleterCommentaireRapport(treatmentReport, Environment.NewLine);
                    }
                    RapportTraitementHelper.CompleterCommentaireRapport(treatmentReport, item.Message);
                }
            }

            // The state order is: any blocking error gives Error, otherwise only warnings give
            // Warning, otherwise Success. The previous state of the report is always
            // overwritten.
            if (!brMessage.IsSuccess)
            {
                treatmentReport.TreatmentState = Progiciel.Data.Treatment.TreatmentState.Error;
            }
            else if (brMessage.HasViolations())
            {
                treatmentReport.TreatmentState = Progiciel.Data.Treatment.TreatmentState.Warning;
            }
            else
            {
                treatmentReport.TreatmentState = Progiciel.Data.Treatment.TreatmentState.Success;
            }

            // The instance passed in is returned, already modified, so callers may ignore the
            // return value.
            return treatmentReport;
        }

        /// <summary>
        /// Complete un rapport par le résultat final du scénario d'actualisation
        /// </summary>
        /// <param name="treatmentReport">Le rapport à compléter</param>
        /// <param name="codeScenarioActualisation">Le code du scénario d'actualisation</param>
        /// <returns>Le rapport spécifié complété</returns>
        public static Progiciel.Data.Treatment.TreatmentReport CompleterRapportFin(Progiciel.Data.Treatment.TreatmentReport treatmentReport, string codeScenarioActualisation)
        {
            // An end message is added only for the Success and Error states. A Warning
            // or InProgress report gets no closing line.
            if (treatmentReport.TreatmentState == Progiciel.Data.Treatment.TreatmentState.Success)
            {
                // Only the Success branch adds RapportFinOk, formatted with the scenario code. The
                // newline keeps it on a line of its own after any earlier text.
                if (!treatmentReport.Comment.IsNullOrEmpty())
                {
                    RapportTraitementHelper.CompleterCommentaireRapport(treatmentReport, Environment.NewLine);
                }

                RapportTraitementHelper.CompleterCommentaireRapport(treatmentReport, ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Etalons.ScenarioActualisationExecution.RapportFinOk", codeScenarioActualisation));
            }
            else if (treatmentReport.TreatmentState == Progiciel.Data.Treatment.TreatmentState.Error)
            {
                // Mirrors the Success branch with RapportFinKo. The report state itself is not
                // changed by this method.
                if (!treatmentReport.Comment.IsNullOrEmpty())
                {
                    RapportTraitementHelper.CompleterCommentaireRapport(treatmentReport, Environment.NewLine);
                }
                RapportTraitementHelper.CompleterCommentaireRapport(treatmentReport, ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Etalons.ScenarioActualisationExecution.RapportFinKo", codeScenarioActualisation));
            }

            return treatmentReport;
        }
        #endregion

        #region FAVORIS

        /// <summary>
        /// Detérmine si le scénario d'actualisation,
        /// est concerné par les informations renseignées dans l'entité Dossier pour un accès au favori par défaut.
        /// </summary>
        /// <param name="scenario">Le scénario d'actualisation concerné.</param>
        /// <param name="key">La clé à comparer.</param>
        /// <returns>True si le scénario est concerné, false sinon.</returns>
        public static bool IsKeyEqual(ScenarioActualisation scenario, EntityKey key)
        {
            // All four parts must match. Each value is cast from the key, so the key must hold a
            // string under Code, a Guid under DossierEtalonId and PerimetreId, and an int under
            // DomaineEtalonId; a value of another type makes the cast throw. Code is compared with
            // string ==, which is ordinal.
            return scenario.Code == (string)key["Code"]
                && scenario.DossierEtalonId == (Guid)key["DossierEtalonId"]
                && scenario.DomaineEtalonId == (int)key["DomaineEtalonId"]
                && scenario.PerimetreId == (Guid)key["PerimetreId"];
        }

        /// <summary>
        /// Détérmine si le tableau de bord que l'on souhaite scénariser correspond en tout point au favoris de recherche passé en paramètres.
        /// </summary>
        /// <param name="tableauDeBord">Le tableau de bord où l'on souhaite appliquer le scénario.</param>
        /// <param name="favoriRecherche">Le favori utilisé pour la recherche résultante du tableau de bord passé en paramètres.</param>
        /// <returns>True si les paramètres du favoris correspondent à ceux du scénario d'actualisation, False sinon.</returns>
        public static bool EstTbBordCorrespondantAuFavoriRecherche(ComptaGenerale.Consultations.TableauxDeBord.TableauBord tableauDeBord, ComptaGenerale.ParametresGeneraux.Favoris.Favori favoriRecherche)
        {
            // A dashboard matches only when the favourite has a source link, that link has a
            // perimeter, that perimeter equals the dashboard's through IsEqual, and the codes are
            // equal; every other case returns false. Example: a link with no PerimetreId returns
            // false even when its code equals the dashboard code.
            if (favoriRecherche.LienProvenanceFavori != null)
            {
                if (favoriRecherche.LienProvenanceFavori.PerimetreId.HasValue)
                {
                    if (favoriRecherche.LienProvenanceFavori.PerimetreId.Value.IsEqual(tableauDeBord.PerimetreId))
                    {
                        // The code comparison is ordinal and case-sensitive: "TB1" and "tb1" do
                        // not match.
                        return string.Equals(favoriRecherche.LienProvenanceFavori.Code, tableauDeBord.Code);
                    }
                }
            }

            return false;
        }

        #endregion

        #region CLASSES INTERNES
        /// <summary>
        /// Description du mapping d'une clé d'actualisation
        /// </summary>
        private class ScenarioActualisationMapping
        {
            /// <summary>
            /// Propriété à actualiser
            /// </summary>
            public PropertyInfo PropertyName { get; set; }

            /// <summary>
            /// Propriété parente portant la propriété à actualiser
            /// </summary>
            public PropertyInfo PropertyParent { get; set; }

            /// <summary>
            /// Type de donnée extra compta concerné
            /// </summary>
            public ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeAutreDonneeCpt? WhereTypeAutreDonneeCpt { get; set; }

            /// <summary>
            /// Règle de gestion associée
            /// </summary>
            public string RDG { get; set; }

            /// <summary>
            /// Niveau du contenu du compte
            /// </summary>
            public ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte Niveau { get; set; }
        }
        #endregion
    }
}
