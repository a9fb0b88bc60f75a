/*
 * Builds the list of harmonisation treatments to run, for one dossier, for several dossiers
 * sharing one scenario, or for a map of dossiers to their scenarios. Each provider loads its
 * dossiers through IDossierService and wraps each dossier with its scenario in a
 * ParametresExecutionHarmo. It then passes that to the shared ConstruireExecutableHarmonisation,
 * which adds only the harmonisers the scenario allows. Dossiers that fail to load are skipped
 * without any error. Before returning a result, each provider sizes the progress of the single
 * NotifiableHarmonisation shared by every harmoniser it creates.
 */
using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Harmoniseurs;
using Lanlavik.Data;
using Lanlavik.Executable;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    /// <summary>
    /// Classe abstraite des FournisseurExecutableHarmonisation
    /// </summary>
    internal abstract class FournisseurExecutableHarmonisationBase : IExecutableProvider
    {
        #region Constructeur
        /// <summary>
        /// The notifiable given here is handed unchanged to every harmoniser built below, so all of
        /// them report progress through this one object.
        /// </summary>
        protected FournisseurExecutableHarmonisationBase(NotifiableHarmonisation notifiable)
        {
            this.NotifiableHarmonisation = notifiable;
        }

        protected NotifiableHarmonisation NotifiableHarmonisation { get; private set; }
        #endregion

        /// <summary>
        /// Implemented by each provider. Each implementation loads its dossiers, builds the
        /// executables, calls Initialiser on the notifiable when it has something to run, and
        /// returns the executable or null.
        /// </summary>
        public abstract IExecutable ObtenirExecutable();

        /// <summary>
        /// Builds one ExecutableHarmonisation for a single dossier and scenario. It adds the
        /// accounts, VAT, journals, quantities and activities harmonisers in that order, each only
        /// when enabled, then the two balance treatments. The result can contain no treatment at
        /// all, so callers check ExecutablesCount.
        /// </summary>
        protected ExecutableHarmonisation ConstruireExecutableHarmonisation(ParametresExecutionHarmo parametresExecution)
        {
            var listeTraitements = new ExecutableHarmonisation(parametresExecution, this.NotifiableHarmonisation);
            var scenario = parametresExecution.Scenario;

            // A treatment is kept only when HarmonisationDossierRules accepts the scenario's
            // activation flag together with the matching correspondence list. These five flags
            // drive every later choice in the method.
            var estTraitementHarmoComptes = HarmonisationDossierRules.EstPossibleLancerTraitement<CorrespondanceComptes>(scenario.EstActiverHarmoComptes, scenario.ListeCorrespondanceComptes);
            var estTraitementHarmoTVA = HarmonisationDossierRules.EstPossibleLancerTraitement<CorrespondanceTVA>(scenario.EstActiverHarmoCodeTVA, scenario.ListeCorrespondanceTVA);
            var estTraitementHarmoJournaux = HarmonisationDossierRules.EstPossibleLancerTraitement<CorrespondanceJournaux>(scenario.EstActiverHarmoJournaux, scenario.ListeCorrespondanceJournaux);
            var estTraitementHarmoQuantites = HarmonisationDossierRules.EstPossibleLancerTraitement<CorrespondanceQuantites>(scenario.EstActiverHarmoQuantitesAna, scenario.ListeCorrespondanceQuantites);
            var estTraitementHarmoActivites = HarmonisationDossierRules.EstPossibleLancerTraitement<CorrespondanceActivites>(scenario.EstActiverHarmoActivitesAna, scenario.ListeCorrespondanceActivites);

            // Kept in a variable, and left null when accounts are not harmonised, because the
            // situation balance harmoniser below receives this instance.
            HarmoniseurComptes monHarmoComptes = null;
            if (estTraitementHarmoComptes)
            {
                monHarmoComptes = new HarmoniseurComptes(parametresExecution, this.NotifiableHarmonisation);
                listeTraitements.Add(monHarmoComptes);
            }
            if (estTraitementHarmoTVA)
            {
                listeTraitements.Add(new HarmoniseurTVA(parametresExecution, this.NotifiableHarmonisation));
            }

            if (estTraitementHarmoJournaux)
            {
                listeTraitements.Add(new HarmoniseurJournaux(parametresExecution, this.NotifiableHarmonisation));
            }

            if (estTraitementHarmoQuantites)
            {
                listeTraitements.Add(new HarmoniseurQuantites(parametresExecution, this.NotifiableHarmonisation));
            }

            // Kept in a variable for the same reason as the accounts harmoniser: it is passed,
            // possibly null, to the situation balance harmoniser.
            HarmoniseurActivites monHarmoActivites = null;
            if (estTraitementHarmoActivites)
            {
                monHarmoActivites = new HarmoniseurActivites(parametresExecution, this.NotifiableHarmonisation);
                listeTraitements.Add(monHarmoActivites);
            }

            // The situation balance is added only when N1 or N2 generation is requested and
            // accounts or activities are harmonised. One of the two harmonisers passed to it may
            // be null. For example, with only activities enabled and N1 requested, it receives a
            // null accounts harmoniser and the activities one.
            if (scenario.EstGenererBalanceSituationN1 || scenario.EstGenererBalanceSituationN2)
            {
                if (estTraitementHarmoComptes || estTraitementHarmoActivites)
                { // Necessite les Jnal_Ecritures, Jnal_TVA, Jnal_TVAEncaissement
                    listeTraitements.Add(new HarmoniseurBalanceSituation(parametresExecution, this.NotifiableHarmonisation, monHarmoComptes, monHarmoActivites));
                }
            }
            // The balance harmoniser depends only on accounts, journals or VAT, and not on the
            // situation flags. With only quantities or activities enabled, no balance treatment is
            // added.
            if (estTraitementHarmoComptes || estTraitementHarmoJournaux || estTraitementHarmoTVA)
            {
                listeTraitements.Add(new HarmoniseurBalance(parametresExecution, this.NotifiableHarmonisation));
            }

            // This can return an executable with zero entries when the scenario enables nothing
            // usable.
            return listeTraitements;
        }
    }

    /// <summary>
    /// Classe pour lister les traitements Harmonisation sur un dossier
    /// </summary>
    internal class FournisseurExecutableHarmoniserDossier : FournisseurExecutableHarmonisationBase
    {
        #region Constructeur
        /// <summary>
        /// Stores the dossier and scenario. Nothing is loaded until ObtenirExecutable is called.
        /// </summary>
        public FournisseurExecutableHarmoniserDossier(Guid dossierId, ScenarioHarmonisation scenario, NotifiableHarmonisation notifiable)
            : base(notifiable)
        {
            DossierId = dossierId;
            Scenario = scenario;
        }

        public Guid DossierId { get; private set; }

        public ScenarioHarmonisation Scenario { get; private set; }

        #endregion

        /// <summary>
        /// Détermine les traitements à lancer.
        /// </summary>
        public override IExecutable ObtenirExecutable()
        {
            // Récupère le dossier
            BusinessResult<Dossier> resultDossierCourant = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(DossierId, NiveauContenuDossier.IngredientsDossier);
            // If the load fails or returns no dossier, null is returned and the notifiable is
            // never initialised.
            if (!resultDossierCourant.IsSuccess || resultDossierCourant.Value == null)
                return null;

            //Construction des paramètres d'exécution
            ParametresExecutionHarmo parametresExecution = new ParametresExecutionHarmo(resultDossierCourant.Value, Scenario, estDossierCourant: true, estModeAutomatique: false);
            // The single dossier runs as the current dossier and not in automatic mode, unlike the
            // multi-dossier providers.
            ExecutableHarmonisation listeTraitements = ConstruireExecutableHarmonisation(parametresExecution);
            if (listeTraitements != null && listeTraitements.ExecutablesCount > 0)
            {
                // One dossier is reported. For example, three harmonisers give Initialiser(1, 5).
                this.NotifiableHarmonisation.Initialiser(1, listeTraitements.ExecutablesCount + 2); // +2 pour la gestion des indexés
                return listeTraitements;
            }

            // Null also means "nothing to run" when the scenario enables no treatment.
            return null;
        }
    }

    /// <summary>
    /// Classe pour lister les traitements Harmonisation sur une liste de dossier avec le même scénario
    /// </summary>
    internal class FournisseurExecutableHarmoniserListeDossier : FournisseurExecutableHarmonisationBase
    {
        #region Constructeur
        /// <summary>
        /// Every dossier in the list is harmonised with the same scenario object.
        /// </summary>
        public FournisseurExecutableHarmoniserListeDossier(List<Guid> listeDossierId, ScenarioHarmonisation scenario, NotifiableHarmonisation notifiable)
            : base(notifiable)
        {
            ListeDossierId = listeDossierId;
            Scenario = scenario;
        }

        public List<Guid> ListeDossierId { get; private set; }

        public ScenarioHarmonisation Scenario { get; private set; }
        #endregion

        /// <summary>
        /// Loads each dossier in list order, builds its executable in automatic mode as a
        /// non-current dossier, and collects the non-empty ones under one root executable.
        /// </summary>
        public override IExecutable ObtenirExecutable()
        {
            RootExecutableHarmonisation listeAvecIndexations = new RootExecutableHarmonisation();
            int nbreTraitementTotal = 0;
            int nbreDossier = 0;

            for (int i = 0; i < ListeDossierId.Count; i++)
            {
                Guid unDossierId = ListeDossierId[i];

                // Récupère un dossier
                BusinessResult<Dossier> resultDossier = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(unDossierId, NiveauContenuDossier.IngredientsDossier);

                // A dossier that fails to load is skipped silently and does not count in
                // nbreDossier.
                if (resultDossier.IsSuccess && resultDossier.Value != null)
                {
                    //Construction des paramètres d'exécution pour un dossier
                    ParametresExecutionHarmo parametresExecution = new ParametresExecutionHarmo(resultDossier.Value, Scenario, estDossierCourant: false, estModeAutomatique: true);

                    ExecutableHarmonisation listeTraitements = ConstruireExecutableHarmonisation(parametresExecution);

                    // Only dossiers that produce at least one treatment are counted and added.
                    // This keeps the dossier count given to Initialiser equal to the number of
                    // dossier executables in the root.
                    if (listeTraitements != null && listeTraitements.ExecutablesCount > 0)
                    {
                        nbreTraitementTotal += listeTraitements.ExecutablesCount;
                        nbreDossier++;
                        listeAvecIndexations.Add(listeTraitements);
                    }
                }
            }

            // Adds two steps for each entry of the root, on top of the treatments, matching the +2
            // used for a single dossier. The root is returned even when empty, whereas the
            // single-dossier provider returns null in that case.
            this.NotifiableHarmonisation.Initialiser(nbreDossier, nbreTraitementTotal + 2 * listeAvecIndexations.ExecutablesCount); // gestion indexés à 2
            return listeAvecIndexations;
        }
    }


    /// <summary>
    /// Classe pour lister les traitements Harmonisation sur plusieurs dossiers par rapport à une entrée dossier ou elle considère le dossier courant
    /// </summary>
    internal class FournisseurExecutableHarmoniserEntreeDossier : FournisseurExecutableHarmonisationBase
    {

        #region Constructeur

        /// <summary>
        /// Each key of the map is a dossier id, and its list holds the scenarios to play on that
        /// dossier. DossierCourantId marks which of them is the open dossier.
        /// </summary>
        public FournisseurExecutableHarmoniserEntreeDossier(Guid dossierCourantId, Dictionary<Guid, List<ScenarioHarmonisation>> dicDossierScenarios, NotifiableHarmonisation notifiable)
            : base(notifiable)
        {
            DossierCourantId = dossierCourantId;
            DicDossierScenarios = dicDossierScenarios;
        }

        public Guid DossierCourantId { get; private set; }

        public Dictionary<Guid, List<ScenarioHarmonisation>> DicDossierScenarios { get; private set; }
        #endregion

        /// <summary>
        /// For each loaded dossier, every scenario is reloaded from IScenarioHarmonisationService
        /// using its DomaineId, DossierId, PerimetreId and Code. The object held in the map serves
        /// only as a lookup key. One executable is built for each scenario that loads and yields
        /// treatments.
        /// </summary>
        public override IExecutable ObtenirExecutable()
        {
            RootExecutableHarmonisation listeAvecIndexations = new RootExecutableHarmonisation();
            int nbreTraitementTotal = 0;
            int nbreDossier = 0;
            foreach (KeyValuePair<Guid, List<ScenarioHarmonisation>> kp in DicDossierScenarios) // Parcours des les dossiers
            {
                Guid unDossierId = kp.Key;

                // Récupère un dossier
                BusinessResult<Dossier> resultDossier = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(unDossierId, NiveauContenuDossier.IngredientsDossier);

                // A dossier that fails to load is skipped with all its scenarios, and it is not
                // counted.
                if (resultDossier.IsSuccess && resultDossier.Value != null)
                {
                    foreach (ScenarioHarmonisation scenarioKey in kp.Value)
                    {
                        BusinessResult<ScenarioHarmonisation> resultScenario = ServiceProviderHelper<IScenarioHarmonisationService>.Instance.ChargerScenarioHarmonisation(scenarioKey.DomaineId, scenarioKey.DossierId, scenarioKey.PerimetreId, scenarioKey.Code, true);
                        if (resultScenario.IsSuccess && resultScenario.Value != null)
                        {
                            //Construction des paramètres d'exécution
                            ParametresExecutionHarmo parametresExecution = new ParametresExecutionHarmo(resultDossier.Value, resultScenario.Value, estDossierCourant: GuidHelper.IsEqual(unDossierId, DossierCourantId), estModeAutomatique: true);
                            ExecutableHarmonisation listeTraitements = ConstruireExecutableHarmonisation(parametresExecution);
                            // A dossier with several scenarios adds several executables to the
                            // root, each counted separately in nbreTraitementTotal and in the
                            // root.
                            if (listeTraitements != null && listeTraitements.ExecutablesCount > 0)
                            {
                                nbreTraitementTotal += listeTraitements.ExecutablesCount;
                                listeAvecIndexations.Add(listeTraitements);
                            }
                        }
                    }
                    // Unlike the list provider, every dossier that loads is counted, even when
                    // none of its scenarios produced a treatment.
                    nbreDossier++;
                }
            }
            // Same sizing rule as the list provider: treatments plus two steps per root entry.
            this.NotifiableHarmonisation.Initialiser(nbreDossier, nbreTraitementTotal + 2 * listeAvecIndexations.ExecutablesCount); // gestion indexés à 2
            return listeAvecIndexations;
        }
    }

}
