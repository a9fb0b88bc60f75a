/*
 * Loads and displays analytic calculation lines for a period chosen in the list filter. Applying
 * the filter runs ChargerBalanceAnalytique, which picks one of three service calls from the CEA,
 * GLAnalytique and CompteLie flags: the operating account (CEA), the analytic general ledger, or
 * the standard analytic balance. The chosen lines are loaded into the list, and then totals and
 * sort orders are set up in that order. A static handler fills in each line view's account and
 * activities when it initializes, and another static handler narrows the period lookup. The CEA
 * tree is shown only after a CEA load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreCalculCEA;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Listes;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ConsultationCalculsAnalytiques;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Module de consultation des comptes analytiques ligne par ligne.
    /// </summary>
    public class ConsultationCalculsAnalytiquesModule
        : CFGIPListAvecFiltreModule<LigneCalculAnalytique, LigneCalculAnalytiqueView, FiltreConsultationCalculsAnaUI, FiltreConsultationCalculsAnaUIView>
    {
        #region Accesseurs

        /// <summary>
        /// Récupère ou définit la propriété GLAnalytique.
        /// </summary>
        public bool GLAnalytique
        {
            // When true and CEA is false, the ledger branch of ChargerBalanceAnalytique runs; when
            // true it also stops harmonisation ids from being computed, whatever mode runs.
            get { return GetValue(GLAnalytiqueProperty); }
            set { SetValue(GLAnalytiqueProperty, value); }
        }

        /// <summary>
        /// Récupère ou définit la propriété CEA.
        /// </summary>
        public bool CEA
        {
            // Checked before GLAnalytique, so if both flags are true the CEA branch runs, but with
            // null harmonisation ids because GLAnalytique is true.
            get { return GetValue(CEAProperty); }
            set { SetValue(CEAProperty, value); }
        }

        /// <summary>
        /// Récupère ou définit la propriété VisibiliteArbreCalculCEA.
        /// </summary>
        public Visibility VisibiliteArbreCalculCEA
        {
            // Collapsed in the constructor and again at the start of every load; only the CEA
            // branch sets it back to Visible.
            get { return GetValue(VisibiliteArbreCalculCEAProperty); }
            set { SetValue(VisibiliteArbreCalculCEAProperty, value); }
        }

        /// <summary>
        /// Récupère la propriété ArbreCalculCEAModule.
        /// </summary>
        public ArbreCalculCEAModule ArbreCalculCEAModule
        {
            // Resolved through InstanceFor from its Description; in CEA mode its tree is rebuilt
            // from the exercise's activities.
            get { return InstanceFor(ArbreCalculCEAModule.Description); }
        }

        /// <summary>
        /// Récupère ou définit la propriété CompteLie.
        /// </summary>
        public bool CompteLie
        {
            // Passed unchanged as an argument to whichever of the three service calls runs.
            get { return GetValue(CompteLieProperty); }
            set { SetValue(CompteLieProperty, value); }
        }

        #endregion

        #region Méthodes
        /// <summary>
        /// Appliquer les filtres.
        /// </summary>
        protected override void AppliquerFiltre()
            {
            // The base filter logic runs first; lines are reloaded only when the filter holds a
            // period, otherwise nothing is loaded here.
            base.AppliquerFiltre();
            if (Filtres.PeriodeId.HasValue)
                {
                ChargerBalanceAnalytique(Filtres.PeriodeId.Value);
                }
            }
        /// <summary>
        /// Returns a new filter entity on each call.
        /// </summary>
        protected override FiltreConsultationCalculsAnaUI CreerFiltreEntity()
            {
            return new FiltreConsultationCalculsAnaUI();
            }
        #endregion
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ConsultationCalculsAnalytiquesModule"/>.
        /// </summary>
        public ConsultationCalculsAnalytiquesModule()
            {
                // Hooks the Initialize event of the period lookup bound to the filter's PeriodeId
                // so the lookup parameters are set before it runs.
                PeriodeLookupModule.LookupEvents[FiltreConsultationCalculsAnaUIView.PeriodeIdProperty].
                    Initialize += ConsultationCalculsAnalytiquesModule_Initialize;

                // Each line view initialization goes through the handler below, which completes
                // its account and activity data.
                LigneCalculAnalytiqueView.LigneCalculAnalytiqueViewInstance.Initialized += LigneCalculAnalytiqueViewInstance_Initialized;

                // The CEA tree stays hidden until a CEA load makes it visible.
                VisibiliteArbreCalculCEA = Visibility.Collapsed;
            }

        #region Méthodes internes.

        #endregion

        #region - Description de module

        /// <summary>
        /// Description de la propriété GLAnalytique.
        /// </summary>
        public new static readonly ViewValueProperty<ConsultationCalculsAnalytiquesModule, bool> GLAnalytiqueProperty =
                new ViewValueProperty<ConsultationCalculsAnalytiquesModule, bool>("GLAnalytique");

        /// <summary>
        /// Description de la propriété CEA.
        /// </summary>
        public new static readonly ViewValueProperty<ConsultationCalculsAnalytiquesModule, bool> CEAProperty =
                new ViewValueProperty<ConsultationCalculsAnalytiquesModule, bool>("CEA");

        /// <summary>
        /// Description de la propriété VisibiliteArbreCalculCEA.
        /// </summary>
        public new static readonly ViewValueProperty<ConsultationCalculsAnalytiquesModule, Visibility> VisibiliteArbreCalculCEAProperty =
                new ViewValueProperty<ConsultationCalculsAnalytiquesModule, Visibility>("VisibiliteArbreCalculCEA");

        /// <summary>
        /// Description de la propriété CompteLie.
        /// </summary>
        public new static readonly ViewValueProperty<ConsultationCalculsAnalytiquesModule, bool> CompteLieProperty =
                        new ViewValueProperty<ConsultationCalculsAnalytiquesModule, bool>("CompteLie");
        
        #endregion
        
        #region Méthodes privées

        /// <summary>
        /// Initialise les paramètres du lookup des périodes.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event arguments.</param>
        private static void ConsultationCalculsAnalytiquesModule_Initialize(object sender, InitializeLookupModuleEventArgs<FiltrePeriodeLookupUI> e)
        {
            // Limits the lookup to the current dossier and sets both EstPeriode and EstSituation
            // to true.
            e.Params.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
            e.Params.EstPeriode = true;
            e.Params.EstSituation = true;
        }

        /// <summary>
        /// Initialised a given instance.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event base arguments.</param>
        private static void LigneCalculAnalytiqueViewInstance_Initialized
        (object sender, EntityInstancePropertyInitializedEventArgs<LigneCalculAnalytique, LigneCalculAnalytiqueView> e)
        {
            // Empêche capture à blanc du clic de changement de colonne (évite règles d'arrière plan)
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
                return;

            // Précharge le compte s'il est absent.
            var module = e.EntityView.Module as ConsultationCalculsAnalytiquesModule;
            // The handler is static, so the module is taken from the entity view; views whose
            // module is of another type are left untouched.
            if (module != null)
                {
                // Collects the account and activity load results so they are reported together by
                // one CheckBusinessResult call at the end.
                BusinessResult result = new BusinessResult();
                if (e.EntityView.Compte == null)
                    {
                    // The account is fetched only when the view lacks one, by dossier, the line's
                    // exercise and its account id; it is assigned only on success with a non-null
                    // value, otherwise Compte stays null.
                    BusinessResult<Compte> compteResult = module.CompteDataProvider.ChargerCompteParId(EntreeComptaUIContext.DefaultContext.DossierId, e.EntityView.ExerciceId, e.EntityView.CompteId);
                    // Merging makes a failed account load block the activity steps through
                    // result.IsSuccess below.
                    result.Merge(compteResult);
                    if (result.IsSuccess && compteResult.Value != null)
                        e.EntityView.Compte = compteResult.Value;
                    }

                // Activities are resolved only if the account step succeeded or was not needed.
                if (result.IsSuccess)
                    {
                    // Only the first entry of ListeActivite is used: all activities of that
                    // entry's exercise are loaded and the one whose Id matches its ActiviteId is
                    // kept, or null if none matches.
                    if (e.EntityView.ListeActivite.Count > 0)
                        {
                        // on charge les activités du premier sens du calcul
                        var activitesResult = module.ActiviteDataProvider.ChargerListeActivite(null, EntreeComptaUIContext.DefaultContext.DossierId, e.EntityView.ListeActivite[0].ExerciceId);
                        // A failed activity load is reported through the merged result at the end.
                        result.Merge(activitesResult);
                        e.EntityView.Activite = activitesResult.Value.FirstOrDefault(a => a.Id.IsEqual(e.EntityView.ListeActivite[0].ActiviteId));
                        }

                    // s'il n'y a pas de sens de répartition, pas de problème, ActiviteOrigine est à null
                    if (e.EntityView.ActiviteOrigine != null)
                        {
                        // Same lookup as above but for the origin activity, searched in the
                        // activities of the origin's own exercise.
                        BusinessResult<IEnumerable<Activite>> activitesOrigineResult = module.ActiviteDataProvider.ChargerListeActivite(null, EntreeComptaUIContext.DefaultContext.DossierId, e.EntityView.ActiviteOrigine.ExerciceId);
                        e.EntityView.ActiviteOrigineRepartition = activitesOrigineResult.Value.FirstOrDefault(a => a.Id.IsEqual(e.EntityView.ActiviteOrigine.ActiviteId));
                        }
                    }

                // Reports any failure gathered above through the module.
                module.CheckBusinessResult(result);
                }
        }

        /// <summary>
        /// Charge le calcul analytique a posteriori operé dans une période donnée.
        /// </summary>
        /// <param name="periodeId">Identifiant de la période dont on souhaite visualiser les mouvements.</param>
        private void ChargerBalanceAnalytique(Guid periodeId)
            {
            // Hidden at the start so ledger and balance loads leave the tree collapsed even after
            // an earlier CEA load.
            VisibiliteArbreCalculCEA = Visibility.Collapsed;

            // Charge les informations que l'on a besoin quelques soit le calcul analytique.
            BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Periode> periodeResult = PeriodeDataProvider.ChargerPeriodeParId(EntreeComptaUIContext.DefaultContext.DossierId, periodeId);
            // The period provides its exercise id and its end date DtFin, used as the upper bound
            // of every service call.
            CheckBusinessResult(periodeResult);

            // The exercise start date DtDeb is the lower bound, so each mode covers cumulative
            // data: a period ending in the third month of an exercise yields lines from the
            // exercise's first day to that month's end.
            BusinessResult<Exercice> exerciceResult = ExerciceDataProvider.ChargerExercice(EntreeComptaUIContext.DefaultContext.DossierId, periodeResult.Value.ExerciceId);
            CheckBusinessResult(exerciceResult);

            // The account intervals for code 11 are resolved here; their ListeIntervalle goes to
            // each of the three service calls.
            BusinessResult<IntervalleCompte> intervallesResult =
                IntervallesDataProvider.CodeVersIntervalle(EntreeComptaUIContext.DefaultContext.DossierId, 11);
            CheckBusinessResult(intervallesResult);

            // Starts empty and stays empty when the chosen call fails or returns no lines, so an
            // empty list is what gets loaded.
            List<LigneCalculAnalytique> listeLignes = new List<LigneCalculAnalytique>();
            // Chargement du calcul harmonise

            Guid? periodeHarmonisationId = null;
            Guid? exerciceHarmonisationId = null;
            // Harmonisation ids are set only outside ledger mode, for a harmonisation period, and
            // when a first open exercise exists; the exercise id then comes from that first open
            // exercise, not from the period's exercise.
            if (!GLAnalytique && periodeResult.Value.EstHarmonisation)
                {
                BusinessResult<Exercice> premierExerciceResult = ExerciceDataProvider.ChargerPremierExerciceOuvert(EntreeComptaUIContext.DefaultContext.DossierId);
                // If no open exercise is found both ids stay null and the calls run without
                // harmonisation.
                if (CheckBusinessResult(premierExerciceResult) && premierExerciceResult.Value != null)
                    {
                    periodeHarmonisationId = periodeResult.Value.Id;
                    exerciceHarmonisationId = premierExerciceResult.Value.Id;
                    }
                }

            // CEA
            if (CEA)
                {
                // The CEA call takes the same date range, harmonisation ids, four entry classes
                // and intervals as the balance call, plus CompteLie and the literal true and null
                // arguments.
                BusinessResult<List<LigneCalculCEA>> compteExploitationResult =
                    ServiceProviderHelper<ICalculAnalytiqueStreamingService>.Instance.ChargerCompteExploitationAnalytique(
                        EntreeComptaUIContext.DefaultContext.DossierId, exerciceResult.Value.DtDeb, periodeResult.Value.DtFin,
                        periodeHarmonisationId, exerciceHarmonisationId,
                        new List<ClasseEcriture> { ClasseEcriture.Normale, ClasseEcriture.Inventaire, ClasseEcriture.Extourne, ClasseEcriture.Harmonisation },
                        intervallesResult.Value.ListeIntervalle, true, CompteLie, null);
                if (CheckBusinessResult(compteExploitationResult))
                    {
                    // Si l'on a au moins une ligne, on les convertit pour les afficher.
                    if (!compteExploitationResult.Value.IsNullOrEmpty())
                        {
                        // Each CEA line is converted into a LigneCalculAnalytique so all three
                        // modes load the same line type.
                        listeLignes = compteExploitationResult.Value.Select(l => GenerationAnalytiqueRules.ConvertirLigneCalculCEAEnLigneCalculAnalytique(l)).ToList();
                        }
                    }

                // On charge aussi les activités de l'exercice concerné pour refaire l'arbre du CEA
                BusinessResult<IEnumerable<Activite>> activitesResult =
                    ActiviteDataProvider.ChargerListeActivite(null, EntreeComptaUIContext.DefaultContext.DossierId, exerciceResult.Value.Id);
                // The activities of the period's exercise are used to rebuild the tree; on failure
                // or null the tree is left as it was.
                if (CheckBusinessResult(activitesResult) && activitesResult.Value != null)
                    {
                    this.ArbreCalculCEAModule.RafraichirArbre(activitesResult.Value);
                    }
                // Set after the activity step whatever its outcome, so in CEA mode the tree is
                // always shown.
                VisibiliteArbreCalculCEA = Visibility.Visible;
                }
            else if (GLAnalytique)
                {
                // Grand Livre
                BusinessResult<List<LigneCalculAnalytique>> grandLivreResult =
                    ServiceProviderHelper<ICalculAnalytiqueStreamingService>.Instance.ChargerGrandLivreAnalytique(
                    EntreeComptaUIContext.DefaultContext.DossierId, exerciceResult.Value.DtDeb, periodeResult.Value.DtFin,
                    new List<ClasseEcriture> { ClasseEcriture.Normale, ClasseEcriture.Inventaire, ClasseEcriture.Extourne, ClasseEcriture.Harmonisation },
                    intervallesResult.Value.ListeIntervalle, CompteLie, null);
                // The ledger call takes no harmonisation ids; its lines are kept only on success
                // with at least one line.
                if (CheckBusinessResult(grandLivreResult) && !grandLivreResult.Value.IsNullOrEmpty())
                    {
                    listeLignes = grandLivreResult.Value.ToList();
                    }
                }
            else
                {
                // Le calcul analytique "normal"
                BusinessResult<List<LigneCalculAnalytique>> resultBalanceAnalytique =
                    ServiceProviderHelper<ICalculAnalytiqueStreamingService>.Instance.ChargerBalanceAnalytique(
                    EntreeComptaUIContext.DefaultContext.DossierId, exerciceResult.Value.DtDeb, periodeResult.Value.DtFin, null, periodeHarmonisationId, exerciceHarmonisationId,
                    new List<ClasseEcriture> { ClasseEcriture.Normale, ClasseEcriture.Inventaire, ClasseEcriture.Extourne, ClasseEcriture.Harmonisation },
                    intervallesResult.Value.ListeIntervalle, CompteLie);
                // Balance lines are kept only on success with at least one line.
                if (CheckBusinessResult(resultBalanceAnalytique) && !resultBalanceAnalytique.Value.IsNullOrEmpty())
                    {
                    listeLignes = resultBalanceAnalytique.Value.ToList();
                    }
                }

            // Entities are loaded before totals and sorts are set up, which run on CurrentItems.
            CurrentEntities.LoadFrom(listeLignes);
            InitialiserDataTotal();
            InitialiserTris();
            }

        /// <summary>
        /// Sert à initialiser la liste entité pour gérer les totaux.
        /// Peut être mis en protected virtual si l'on souhaite gérer un autre total dans une classe enfants.
        /// </summary>
        protected void InitialiserDataTotal()
            {
            // Totals are configured only once; later filter applications reuse them without adding
            // the sums again.
            if (!CurrentItems.DataTotal.IsInitialized)
                {
                // Debit and credit are summed for the amounts and for both quantities, six columns
                // in all.
                CurrentItems.DataTotal.AddSum(LigneCalculAnalytiqueView.MontantDebitProperty.Name);
                CurrentItems.DataTotal.AddSum(LigneCalculAnalytiqueView.MontantCreditProperty.Name);
                CurrentItems.DataTotal.AddSum(LigneCalculAnalytiqueView.Quantite1CreditProperty.Name);
                CurrentItems.DataTotal.AddSum(LigneCalculAnalytiqueView.Quantite1DebitProperty.Name);
                CurrentItems.DataTotal.AddSum(LigneCalculAnalytiqueView.Quantite2CreditProperty.Name);
                CurrentItems.DataTotal.AddSum(LigneCalculAnalytiqueView.Quantite2DebitProperty.Name);

                // Totals are grouped in a tree keyed on the balance grouping property, then
                // InitTotals runs after the sums and grouping are declared.
                CurrentItems.DataTotal.InitTree(LigneCalculAnalytiqueView.RegroupementBalanceAnalytiquePropertyName);
                CurrentItems.InitTotals();
                }
            }

        /// <summary>
        /// Sert à initialiser les tris par niveaux.
        /// Peut être mis en protected virtual si l'on souhaite gérer un autre tri dans une classe enfants.
        /// </summary>
        protected void InitialiserTris()
            {
            // Lines are ordered by balance order, then creation level, then distribution level,
            // all ascending, with earlier descriptions taking priority.
            CurrentItems.SortDescriptions.Add(new SortDescription(LigneCalculAnalytiqueView.OrdreBalanceAnalytiquePropertyName, ListSortDirection.Ascending));
            CurrentItems.SortDescriptions.Add(new SortDescription(LigneCalculAnalytiqueView.NiveauCreationProperty.Name, ListSortDirection.Ascending));
            CurrentItems.SortDescriptions.Add(new SortDescription(LigneCalculAnalytiqueView.NiveauRepartitionProperty.Name, ListSortDirection.Ascending));
            }      
        #endregion

        #region DataProviders.

        /// <summary>
        /// Each provider below is resolved through InstanceFor with its Description on every access
        /// and serves the lookups used by the loading methods and the line handler.
        /// </summary>
        CompteDataProvider CompteDataProvider
        {
            get { return InstanceFor(CompteDataProvider.Description); }
        }

        ActiviteDataProvider ActiviteDataProvider
        {
            get { return InstanceFor(ActiviteDataProvider.Description); }
        }

        PeriodeDataProvider PeriodeDataProvider
        {
            get { return InstanceFor(PeriodeDataProvider.Description); }
        }

        ExerciceDataProvider ExerciceDataProvider
        {
            get { return InstanceFor(ExerciceDataProvider.Description); }
        }

        IntervallesDataProvider IntervallesDataProvider
        {
            get { return InstanceFor(IntervallesDataProvider.Description); }
        }

        #endregion
    }
}
