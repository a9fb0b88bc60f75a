/*
 * Drives the closing of one fiscal year (exercice) of a company dossier, from the preliminary
 * checks through to finalisation and the treatment report. The constructors load the year, the
 * dossier, the closing preferences and the company type, then build a flag set of steps in
 * EtapesAFaire, either for a fresh run or by resuming a stored ClotureEtatProcessus.
 * LancerClotureExercice is the single entry point and calls, in order,
 * VerifierEstPossibleLancerCloture, ExecuterTraitementAvantCloture, PreparerExecuterCloture,
 * ExecuterCloture (which runs local steps, calls the server and polls the stored process state
 * until it ends) and FinaliserCloture. After these it clears the caches and writes the report.
 * Progress is pushed to subscribers through ProgressChanged each time the stored state changes,
 * and virtual members let subclasses add checks and rebuild a deleted next year.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Administrations.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Helper;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Interop;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Periodes.Preferences;
using Lanlavik.Compta.Stocks.Interop;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.Process;
using Lanlavik.Diagnostics;
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Dossier = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier;
using IDossierService = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService;
using IEntrepriseService = Lanlavik.CFGIP.General.Tiers.IEntrepriseService;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using Lanlavik.Compta.ComptaGenerale.Periodes;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Instances hold the state for a single closing run of one year. The protected constructors
    /// feed the public ones and the resume path. A public instance must be used through
    /// LancerClotureExercice, because RepertoireFichierFEC and the stored process state are only
    /// prepared by the steps that run before ExecuterCloture.
    /// </summary>
    public class ClotureManager
    {
        /// <summary>
        /// Prefix for the resource keys of closing messages. For example, RESX +
        /// ".AucunTraitementSelectionne" gives the key that VerifierEstPossibleLancerCloture adds
        /// when no step is selected.
        /// </summary>
        protected static readonly string RESX = "ComptaGenerale.Periodes.Exercices.ErreursCloture";

        /// <summary>
        /// Pause of two seconds between two reads of the stored process state in the
        /// ExecuterCloture polling loop. It is also exposed through RequestTimespan.
        /// </summary>
        private readonly TimeSpan _requestTimespan = new TimeSpan(0, 0, 2);
        /// <summary>
        /// Backing field for Context. It may hold null after construction, because the public
        /// constructor without a context passes null down the chain.
        /// </summary>
        private IObjectProvider _context;
        /// <summary>
        /// Cache for the year that follows the closed one. It is filled on first successful lookup
        /// only, so while no next year exists the service is asked again on every access.
        /// </summary>
        private Exercice _exerciceN1;

        protected Guid DossierId { get; private set; }

        protected Guid ExerciceId { get; private set; }

        protected ClotureParam ClotureParam { get; private set; }

        protected Exercice ExerciceCloture { get; private set; }

        /// <summary>
        /// Closing types as flags. The fresh-run constructors receive them or derive them from a
        /// launch context, and the resume constructor rebuilds them from the remaining steps.
        /// TypeCloture.Recurrente gates the parameter saving, the dossier backup, the report and
        /// the recreation of a deleted next year.
        /// </summary>
        protected TypeCloture TypesCloture { get; private set; }

        /// <summary>
        /// Flag set of the steps still to run. LancerTraitementsCloture, the checks,
        /// FinaliserCloture and InvaliderCaches all test individual bits of it, and the full set is
        /// sent to the server in CloturerExercice.
        /// </summary>
        protected EtapeProcessusCloture EtapesAFaire { get; set; }

        /// <summary>
        /// Steps already done in an earlier, interrupted run. Only the resume constructor fills it,
        /// so the fresh-run constructors leave it at the enum's default value.
        /// </summary>
        protected EtapeProcessusCloture EtapesTerminees { get; set; }

        protected Dossier Dossier { get; private set; }

        protected CO_PrefCloture PreferencesCloture { get; private set; }

        protected TypeDenomination TypeEntreprise { get; private set; }

        /// <summary>
        /// Returns the injected provider, or creates an ObjectContext on first use when none was
        /// given. Every data-provider lookup in this class goes through this property, so they all
        /// share one context.
        /// </summary>
        protected IObjectProvider Context
        {
            get
            {
                if (this._context == null)
                {
                    this._context = new ObjectContext();
                }

                return this._context;
            }
        }

        /// <summary>
        /// Asks IExerciceService for the year after ExerciceId. It returns null when there is none
        /// or when the call fails, which is why every caller tests for null before using it.
        /// </summary>
        protected Exercice ExerciceN1
        {
            get
            {
                if (this._exerciceN1 == null)
                {
                    BusinessResult<Exercice> brExerciceN1 = ServiceProviderHelper<IExerciceService>.Instance.DonnerExerciceSuivant(this.DossierId, this.ExerciceId);
                    if (brExerciceN1.IsSuccess)
                    {
                        this._exerciceN1 = brExerciceN1.Value;
                    }
                }

                return this._exerciceN1;
            }
        }

        /// <summary>
        /// Chemin du fichier de sauvegarde de l'exercice supprimé.
        /// </summary>
        protected string CheminFichierExerciceSupprime { get; private set; }

        /// <summary>
        /// Read-only access to the polling pause, for derived classes.
        /// </summary>
        protected TimeSpan RequestTimespan => _requestTimespan;
        #region Gestion Rapport de traitement

        /// <summary>
        /// Date et heure de démarrage du traitement.
        /// </summary>
        private DateTime DateDemarrage { get; set; }

        /// <summary>
        /// Date et heure de fin du traitement.
        /// </summary>
        private DateTime? DateFin { get; set; }

        /// <summary>
        /// Contenu du rapport de traitement.
        /// </summary>
        protected string ContenuRapport { get; set; }

        #endregion
        #region Valeurs liées au FEC
        /// <summary>
        /// Export component supplied by the caller. EstPossibleLancerGenerationFichierFEC uses it
        /// to obtain the export manager, and GenerationFichierFEC uses it to write the file.
        /// </summary>
        private IExportateurFichierFEC ExportateurFichierFEC { get; set; }

        /// <summary>
        /// Répertoire dans lequel sera stocké le fichier FEC
        /// </summary>
        private string RepertoireFichierFEC { get; set; }
        #endregion

        #region Events
        /// <summary>
        /// Définit un événement pour suivre l'évolution de l'état du processus de cloture.
        /// </summary>
        public event EventHandler<ClotureEtatProcessusEventArgs> ProgressChanged;

        #endregion

        #region Constructeurs
        /// <summary>
        /// Base of the constructor chain. It stores the identifiers and the parameter, then loads
        /// the year to close. The run cannot go on without that year, so an empty or failed lookup
        /// throws ArgumentException, and ExerciceCloture is never null once construction succeeds.
        /// </summary>
        protected ClotureManager(Guid dossierId, Guid exerciceId, ClotureParam paramCloture, IExportateurFichierFEC exportateurFichierFEC)
        {
            this.DossierId = dossierId;
            this.ExerciceId = exerciceId;
            this.ClotureParam = paramCloture;

            //  Récupération des infos de l'exercice de clôture
            BusinessResult<Exercice> brExerciceClo = ServiceProviderHelper<IExerciceService>.Instance.DonnerExerciceParId(dossierId, exerciceId);
            if (brExerciceClo.IsSuccess && brExerciceClo.Value != null)
            {
                this.ExerciceCloture = brExerciceClo.Value;
            }
            else
            {
                throw new ArgumentException("L'exercice de clôture n'a pas pu être récupéré");
            }

            // The exporter is stored last and is not checked for null.
            this.ExportateurFichierFEC = exportateurFichierFEC;
        }

        ///<param name="context">Contexte technique</param>
        ///<param name="dossierId">Identifiant du dossier</param>
        ///<param name="exerciceId">Identifiant de l'exercice à clôturer</param>
        ///<param name="paramCloture">Paramétrage de la clôture</param>
        protected ClotureManager(IObjectProvider context, Guid dossierId, Guid exerciceId, ClotureParam paramCloture, IExportateurFichierFEC exportateurFichierFEC)
            : this(dossierId, exerciceId, paramCloture, exportateurFichierFEC)
        {
            // Set after the base constructor has run; the base constructor does not read Context.
            // A null value here makes Context create its own ObjectContext on the next access.
            this._context = context;

            //  Récupération du dossier
            BusinessResult<Dossier> brDossier = Context.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(dossierId);
            // ReSharper disable once PossibleNullReferenceException
            // ReSharper disable once ConditionIsAlwaysTrueOrFalse
            if (brDossier.IsSuccess && brDossier.Value != null)
            {
                // Loading the dossier through the context-bound provider is the reason why this
                // constructor, not the base one, needs the context.
                this.Dossier = brDossier.Value;
            }
            else
            {
                throw new ArgumentException("Le dossier n'a pas pu être récupéré");
            }

            // Dossiers with EstEtalon set are refused, so Dossier always refers to a non-étalon
            // dossier from here on.
            if (this.Dossier.EstEtalon)
            {
                throw new ArgumentException("Le dossier n'est pas un dossier entreprise");
            }

            //  Récupération des préférences de clôture
            BusinessResult<CO_PrefCloture> brPrefCloture = Context.InstanceFor<PrefClotureDataProvider>(PrefClotureDataProvider.Description).ChargerSynthese(dossierId);
            // ReSharper disable once PossibleNullReferenceException
            if (brPrefCloture.IsSuccess && brPrefCloture.Value != null)
            {
                // Closing preferences are fed to ClotureRules.DonnerEtapesCloture by the fresh-run
                // constructors, so they must be present before any step set is built.
                this.PreferencesCloture = brPrefCloture.Value;
            }
            else
            {
                throw new ArgumentException("Les préférences de clôture n'ont pas pu être récupérées");
            }

            // The company type comes from the enterprise linked to the dossier. It is another
            // input of ClotureRules.DonnerEtapesCloture.
            BusinessResult<Entreprise> brEntreprise = ServiceProviderHelper<IEntrepriseService>.Instance.LireEntreprise(this.Dossier.DossierEntreprise.EntrepriseId);
            // ReSharper disable once PossibleNullReferenceException
            if (brEntreprise.IsSuccess && brEntreprise.Value != null)
            {
                this.TypeEntreprise = brEntreprise.Value.Description.TypeEntreprise;
            }
            else
            {
                throw new ArgumentException("L'entreprise n'a pas pu être récupérée");
            }
        }

        ///<param name="context">Contexte technique</param>
        ///<param name="etatProcessus">Etat du processus à reprendre</param>
        protected ClotureManager(IObjectProvider context, ClotureEtatProcessus etatProcessus, IExportateurFichierFEC exportateurFichierFEC)
            : this(context, etatProcessus.DossierId, etatProcessus.ExerciceId, null, exportateurFichierFEC)
        {
            //  Récupération du paramétrage de clôture
            BusinessResult<ClotureParam> brClotureParam = ServiceProviderHelper<IClotureParamService>.Instance.ChargerClotureParam(etatProcessus.DossierId, etatProcessus.ExerciceId);
            // The chained constructor received a null parameter, so the closing parameter stored
            // for this dossier and year must be reloaded here.
            // SauvegarderDossierEtIntialiserEtatProcessus writes it for recurrent closings, and
            // without it a resumed run is refused.
            if (!brClotureParam.IsSuccess || brClotureParam.Value == null)
            {
                throw new ArgumentException("Le paramétrage de clôture n'a pas pu être récupéré. La reprise du traitement n'est pas possible.");
            }

            this.ClotureParam = brClotureParam.Value;

            //  Détermination des étapes à faire/faites
            this.EtapesAFaire = etatProcessus.EtapesAFaire ^ etatProcessus.EtapesTerminees;
            // The XOR just above keeps the steps not yet done. For example, a stored to-do set of
            // A|B|C with done set A gives B|C. EtapesTerminees keeps the done set so that later
            // checks and LancerTraitementsCloture can skip those steps.
            this.EtapesTerminees = etatProcessus.EtapesTerminees;

            // When nothing remains (or only the recreation step remains) but the stored process is
            // not finalised, a finalisation step is added back.
            // ClotureRules.EstProcessusClotureProvisoire on the stored state decides between the
            // provisional finalisation and the full finalisation.
            if (this.EtapesAFaire == EtapeProcessusCloture.None || this.EtapesAFaire == EtapeProcessusCloture.RecreationExerciceDeclotureN2)
            {
                if (!ClotureEtatProcessusRules.EstProcessusFinalise(etatProcessus))
                {
                    if (ClotureRules.EstProcessusClotureProvisoire(etatProcessus))
                    {
                        EtapesAFaire |= EtapeProcessusCloture.FinalisationClotureProvisoire;
                    }
                    else
                    {
                        EtapesAFaire |= EtapeProcessusCloture.FinalisationClotureExercice;
                    }
                }
            }


            // ReSharper disable once ConditionIsAlwaysTrueOrFalse
            if (this.EtapesAFaire.HasFlag(EtapeProcessusCloture.FinalisationClotureExercice) && ExerciceCloture.EtatExerciceId == EtatExercice.Clos)
            {
                // The year is already Clos on the server, so full finalisation counts as done.
                // VerifierEstPossibleLancerCloture then returns early with Value true.
                this.EtapesTerminees |= EtapeProcessusCloture.FinalisationClotureExercice;
            }
            // ReSharper disable once ConditionIsAlwaysTrueOrFalse
            else if(this.EtapesAFaire.HasFlag(EtapeProcessusCloture.FinalisationClotureProvisoire) && ExerciceCloture.EstClosProvisoire)
            {
                // The same shortcut for a provisional closing whose year already carries
                // EstClosProvisoire. The else makes the two shortcuts exclusive.
                this.EtapesTerminees |= EtapeProcessusCloture.FinalisationClotureProvisoire;
            }

            // The closing types are rebuilt from the remaining steps. This must happen before the
            // recreation check below, because DoitLancerRecreationExerciceSuiteDeclotureN2 reads
            // TypesCloture.
            this.TypesCloture = ClotureRules.DonnerTypesClotureParEtapes(this.EtapesAFaire);

            if (this.EtapesAFaire.HasFlag(EtapeProcessusCloture.RecreationExerciceDeclotureN2))
            {
                // ReSharper disable once ConditionIsAlwaysTrueOrFalse
                if (!this.DoitLancerRecreationExerciceSuiteDeclotureN2())
                {
                    // The recreation step is dropped when the backup file of the deleted next year
                    // can no longer be found. When the file is found, the call above has also
                    // stored its path in CheminFichierExerciceSupprime.
                    this.EtapesAFaire &= ~EtapeProcessusCloture.RecreationExerciceDeclotureN2;
                }
            }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        ///<param name="context">Contexte technique</param>
        ///<param name="dossierId">Identifiant du dossier.</param>
        ///<param name="exerciceId">Identifiant de l'exercice à clôturer.</param>
        ///<param name="typesCloture">Types de cloture à lancer</param>
        ///<param name="paramCloture">Préférences de clôture.</param>
        public ClotureManager(IObjectProvider context, Guid dossierId, Guid exerciceId, TypeCloture typesCloture, ClotureParam paramCloture, IExportateurFichierFEC exportateurFichierFEC)
            : this(context, dossierId, exerciceId, paramCloture, exportateurFichierFEC)
        {
            // A closing needs at least one type. With None, ClotureRules would have nothing to
            // build steps from.
            if (typesCloture == TypeCloture.None)
            {
                throw new ArgumentException("Aucun type de clôture n'est renseigné", "typesCloture");
            }

            // TypesCloture is set before the step rules and before
            // DoitLancerRecreationExerciceSuiteDeclotureN2, which both read it.
            this.TypesCloture = typesCloture;

            // Steps are computed from the types, the parameter, the year, the preferences, the
            // company type and the country of the installed licence. The next line then removes
            // any steps whose modules the licence does not grant.
            this.EtapesAFaire = ClotureRules.DonnerEtapesCloture(this.TypesCloture, this.ClotureParam, this.ExerciceCloture, this.PreferencesCloture, this.TypeEntreprise, ClientContext.Current.InstalledLicence.Country);
            // Filtering comes after the rules so that a step the rules select is still removed
            // when the licence lacks its module.
            this.EtapesAFaire = ClotureRules.FiltrerEtapesSuivantDroitModule(this.EtapesAFaire, ClientContext.Current.InstalledLicence.Modules);

            // When the backup of a deleted next year exists for a recurrent closing, its
            // recreation is added after filtering. This way the module filter never removes it.
            if (DoitLancerRecreationExerciceSuiteDeclotureN2())
            {
                EtapesAFaire |= EtapeProcessusCloture.RecreationExerciceDeclotureN2;
            }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        ///<param name="dossierId">Identifiant du dossier.</param>
        ///<param name="exerciceId">Identifiant de l'exercice à clôturer.</param>
        ///<param name="typesCloture">Types de cloture à lancer</param>
        ///<param name="paramCloture">Préférences de clôture.</param>
        public ClotureManager(Guid dossierId, Guid exerciceId, TypeCloture typesCloture, ClotureParam paramCloture, IExportateurFichierFEC exportateurFichierFEC)
            : this(null, dossierId, exerciceId, typesCloture, paramCloture, exportateurFichierFEC)
        { }

        /// <summary>
        /// Constructeur utilisé par GCGI
        /// </summary>
        ///<param name="context">Contexte technique</param>
        ///<param name="dossierId">Identifiant du dossier.</param>
        ///<param name="exerciceId">Identifiant de l'exercice à clôturer.</param>
        ///<param name="paramContexteCloture">Contexte de lancement de la clôture</param>
        ///<param name="paramCloture">Préférences de clôture.</param>
        public ClotureManager(IObjectProvider context, Guid dossierId, Guid exerciceId, ParamContexteCloture paramContexteCloture, ClotureParam paramCloture, IExportateurFichierFEC exportateurFichierFEC)
            : this(context, dossierId, exerciceId, paramCloture, exportateurFichierFEC)
        {
            //redéfinition du type de cloture
            this.TypesCloture = ClotureRules.DonnerTypesCloture(paramContexteCloture);

            //redéfinition des étapes
            EtapesAFaire = ClotureRules.DonnerEtapesCloture(paramContexteCloture, paramCloture, ExerciceCloture, PreferencesCloture, TypeEntreprise, ClientContext.Current.InstalledLicence.Country);
            // The launch context replaces both the types and the steps from the chained
            // constructor. The same licence-module filter then applies, as in the typed
            // constructor.
            EtapesAFaire = ClotureRules.FiltrerEtapesSuivantDroitModule(EtapesAFaire, ClientContext.Current.InstalledLicence.Modules);

            // Added after filtering, for the same reason as in the typed constructor.
            if (DoitLancerRecreationExerciceSuiteDeclotureN2())
            {
                EtapesAFaire |= EtapeProcessusCloture.RecreationExerciceDeclotureN2;
            }
        }
        #endregion

        #region Gestion du lancement de la clôture

        /// <summary>
        /// Static pre-check that can be called before any instance exists. It only does work for a
        /// year-closing context without ContexteGC on a dossier that DossierRules.EstDossierGCGI
        /// accepts. In every other case it returns an empty, successful result.
        /// </summary>
        public static BusinessResult EstPossibleLancerProcessusClotureGCGI(IObjectProvider context, ParamContexteCloture paramContexteCloture)
        {
            BusinessResult br = new BusinessResult();

            if (paramContexteCloture.EstClotureExercice)
            {
                if (paramContexteCloture.ContexteGC == null)
                {
                    // The dossier is loaded through the caller's context, because no instance
                    // state exists yet.
                    BusinessResult<Dossier> brDossierC = context.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(paramContexteCloture.DossierId);
                    br.Merge(brDossierC);
                    if (br.IsSuccess && brDossierC.Value != null && DossierRules.EstDossierGCGI(brDossierC.Value))
                    {
                        // First the server must allow the closing. Only then is the year loaded
                        // and the interop side asked.
                        br.Merge(ServiceProviderHelper<IClotureService>.Instance.GCGIAutoriseClotureExercice(paramContexteCloture.DossierId, paramContexteCloture.ExerciceId));
                        if (br.IsSuccess)
                        {
                            BusinessResult<Exercice> brExerciceClo = context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(paramContexteCloture.DossierId, paramContexteCloture.ExerciceId);
                            br.Merge(brExerciceClo);
                            if (br.IsSuccess && brExerciceClo.Value != null)
                            {
                                // The same interop authorisation that
                                // VerifierEstPossibleLancerCloture performs for the finalisation
                                // step when no ContexteGC is set.
                                br.Merge(GCGIAutoriserClotureExerciceInterop(context, brDossierC.Value, brExerciceClo.Value));
                            }
                        }
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Lance la clôture d'exercice.
        /// </summary>
        /// <returns>Retourne un objet <see cref="BusinessResult<ResultatCloture>"></see></returns>
        public BusinessResult<ResultatCloture> LancerClotureExercice()
        {
            // Collects every violation of the run. Its Value is chosen only at the end, from
            // IsSuccess and from the flag held in brEstPossibleLancerCloture.
            BusinessResult<ResultatCloture> brClo = new BusinessResult<ResultatCloture>();
            // Its Value is false by default. It becomes true only once the checks pass, and it is
            // then reset to the outcome of each preparation step. It therefore tells whether a
            // failure came before or after the local preparation.
            BusinessResult<bool> brEstPossibleLancerCloture = new BusinessResult<bool>();

            // Start time written to the treatment report by GenererRapportTraitement.
            this.DateDemarrage = System.DateTime.Now;

            try
            {
                // An exception thrown here leaves this result at its default false Value, so the
                // run ends as ErreurTraitement.
                brEstPossibleLancerCloture = this.VerifierEstPossibleLancerCloture();
                brClo.Merge(brEstPossibleLancerCloture);

                if (brClo.IsSuccess && brEstPossibleLancerCloture.Value)
                {
                    if (brClo.IsSuccess)
                    {
                        // Carries legal information over before the steps run. A failure sets the
                        // flag to false, so it maps to ErreurTraitement.
                        brClo.Merge(this.ExecuterTraitementAvantCloture());
                        brEstPossibleLancerCloture.Value = brClo.IsSuccess;
                    }

                    if (brClo.IsSuccess)
                    {
                        // Creates or claims the stored process state that ExecuterCloture polls. A
                        // failure here also maps to ErreurTraitement.
                        brClo.Merge(PreparerExecuterCloture());
                        brEstPossibleLancerCloture.Value = brClo.IsSuccess;
                    }

                    if (brClo.IsSuccess)
                    {
                        // A failure inside ExecuterCloture does not touch the flag, which is still
                        // true. Such a failure is therefore reported as SuccesAvecAvertissement,
                        // not as ErreurTraitement.
                        brClo.Merge(this.ExecuterCloture());

                        // Caches are cleared after any completed attempt, whatever the outcome,
                        // because the server may have changed years, periods and journals.
                        this.InvaliderCaches();
                    }

                }
            }
            catch (Exception ex)
            {
                // Turns the exception into an error result and, when the stored state is not
                // Cancelled, writes the error into that state. The mapping below then depends on
                // how far the flag had got.
                brClo.Merge(this.GererException(ex));
            }

            // Mapping: success with flag true gives Succes; success with flag false (a check
            // returned Value false without an error) gives ErreurAvantTraitement; failure with
            // flag false gives ErreurTraitement; failure with flag true gives
            // SuccesAvecAvertissement.
            if (brClo.IsSuccess)
            {
                if (!brEstPossibleLancerCloture.Value)
                {
                    brClo.Value = ResultatCloture.ErreurAvantTraitement;
                }
                else
                {
                    brClo.Value = ResultatCloture.Succes;
                }
            }
            else if (!brEstPossibleLancerCloture.Value)
            {
                brClo.Value = ResultatCloture.ErreurTraitement;
            }
            else
            {
                brClo.Value = ResultatCloture.SuccesAvecAvertissement;
            }

            // The report is written only for recurrent closings ending in Succes or
            // SuccesAvecAvertissement.
            this.GenererRapportTraitement(brClo);
            return brClo;
        }

        /// <summary>
        /// Runs the checks in a fixed order. Most checks run only while the result is still
        /// successful, so the first failing check stops the later ones. Value is set to IsSuccess
        /// at the end, and derived classes can extend the method.
        /// </summary>
        protected virtual BusinessResult<bool> VerifierEstPossibleLancerCloture()
        {
            BusinessResult<bool> br = new BusinessResult<bool>();
            if (EtapesAFaire == EtapeProcessusCloture.None)
            {
                // An empty step set is an error, but checking goes on. The message is returned
                // together with any later errors that do not depend on IsSuccess.
                br.AddError(COBusinessErrorKinds.DonneeIncorrecte, RESX + ".AucunTraitementSelectionne");
            }

            #region JIRA-BUG-CO-4467
            // The base EstPossibleLancerRecreationExerciceSuiteDeclotureN2 always adds an error.
            // The recreation step therefore blocks the run unless a derived class overrides that
            // method.
            if(EtapesAFaire.HasFlag(EtapeProcessusCloture.RecreationExerciceDeclotureN2))
            {
                br.Merge(EstPossibleLancerRecreationExerciceSuiteDeclotureN2());
            }
            #endregion


            // On resume with a finalisation already marked as done, the result returns at once
            // with Value true and all remaining checks are skipped. Errors added above stay in the
            // result.
            if (this.EtapesTerminees.HasFlag(EtapeProcessusCloture.FinalisationClotureExercice) || this.EtapesTerminees.HasFlag(EtapeProcessusCloture.FinalisationClotureProvisoire))
            {
                br.Value = true;
                return br;
            }

            // Creating the next year needs its description in ClotureParamComplement.ExerciceN1,
            // because CreerExerciceN1 dereferences it with no further check.
            if (br.IsSuccess && this.EtapesAFaire.HasFlag(EtapeProcessusCloture.CreationExercice) && (this.ClotureParam.ClotureParamComplement == null || this.ClotureParam.ClotureParamComplement.ExerciceN1 == null))
            {
                br.AddError(COBusinessErrorKinds.DonneeIntrouvable, RESX + ".ExerciceN1NonRenseigne");
            }

            // One interop sender serves the fixed-asset and stock checks and is disposed after
            // them. The loan and contract check placed inside the block does not use it.
            using (ClotureInteropServiceSender clotureInteropServiceSender = new ClotureInteropServiceSender(Context))
            {
                // The interop control of fixed assets is run only when the web fixed-asset module
                // cannot be activated. A null JnlGestion preference is passed as false.
                if (br.IsSuccess && this.EtapesAFaire.HasFlag(EtapeProcessusCloture.Immobilisations) && ApplicationHelper.EstInteropAutorise)
                {
                    BusinessResult<CO_PrefGenerale> brPrefCoGen = Context.InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(DossierId);
                    br.Merge(brPrefCoGen);
                    if (brPrefCoGen.IsSuccess && !ModuleAccesImmobilisationsVersWebRules.EstActivable(brPrefCoGen.Value))
                    {
                        br.Merge(clotureInteropServiceSender.ControlerImmoAvantCloture(brPrefCoGen.Value.JnlGestion ?? false));
                    }
                }

                if (br.IsSuccess && this.EtapesAFaire.HasFlag(EtapeProcessusCloture.Stocks) && ApplicationHelper.EstInteropAutorise)
                {

                    // The stock situation date is pushed to the interop side first, so that
                    // ControlerStockAvantCloture sees the current situation for this year code.
                    BusinessResult pretraitementStock = PreTraitementSituationStocks();
                    br.Merge(pretraitementStock);

                    if (br.IsSuccess)
                    {
                        br.Merge(clotureInteropServiceSender.ControlerStockAvantCloture(this.ExerciceCloture.Code));
                    }
                }

                // Loans and contracts are checked through EstPossibleClotureEmpruntContrat, which
                // needs an étalon link, no situation period and the required visas.
                if (br.IsSuccess && this.EtapesAFaire.HasFlag(EtapeProcessusCloture.EmpruntsContrats))
                {
                    var brVerifClotureEmprunt = EstPossibleClotureEmpruntContrat();
                    br.Merge(brVerifClotureEmprunt);
                }
            }

            // The monthly-closing check only does work for dossiers that
            // DossierRules.EstDossierGCGI accepts.
            if (br.IsSuccess && this.EtapesAFaire.HasFlag(EtapeProcessusCloture.ArreterMensuel))
            {
                if (br.IsSuccess)
                {
                    br.Merge(this.VerifierArreteMensuel(this.Dossier));
                }
            }

            // The interop authorisation for the final closing is asked here only when no
            // ContexteGC value is set. Launches that carry one are the contexts that
            // EstPossibleLancerProcessusClotureGCGI handles.
            if (br.IsSuccess && this.EtapesAFaire.HasFlag(EtapeProcessusCloture.FinalisationClotureExercice))
            {
                if (this.ClotureParam.ClotureParamComplement== null || !this.ClotureParam.ClotureParamComplement.ContexteGC.HasValue)
                {
                    br.Merge(GCGIAutoriserClotureExerciceInterop(Context, this.Dossier, this.ExerciceCloture));
                }
            }

            // Besides checking, this call stores RepertoireFichierFEC, which the later export in
            // FinaliserCloture needs.
            if (br.IsSuccess && this.EtapesAFaire.HasFlag(EtapeProcessusCloture.GenerationFichierFEC))
            {
                br.Merge(this.EstPossibleLancerGenerationFichierFEC());
            }

                // The server-side checks run last and only when every local check has passed. They
                // receive the final step set and the parameter.
                if (br.IsSuccess)
            {
                //  Vérifications de base
                br.Merge(ServiceProviderHelper<IClotureService>.Instance.EstPossibleLancerCloture(this.DossierId, this.ExerciceId, this.EtapesAFaire, this.ClotureParam));
            }

            // Value mirrors IsSuccess. LancerClotureExercice reads Value to tell whether the run
            // got past the checks.
            br.Value = br.IsSuccess;
            return br;
        }

        /// <summary>
        /// Scans the periods of the year. Any situation period marks the year as having a
        /// situation, and the end date of the last open situation period in list order becomes the
        /// date sent. For example, with a closed situation ending D1 followed by an open one ending
        /// D2, D2 is sent. When every situation period is closed, a null date is sent.
        /// </summary>
        private BusinessResult PreTraitementSituationStocks()
        {
            BusinessResult br = new BusinessResult();
            var brPeriodes = Context.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerListePeriodeExercice(DossierId, ExerciceId);
            br.Merge(brPeriodes);
            if (br.IsSuccess)
            {
                bool possedeSituation = false;
                DateTime? dateSituation = default(DateTime?);
                foreach (Periode periode in brPeriodes.Value)
                {
                    if (periode.EstSituation)
                    {
                        possedeSituation = true;
                        if (periode.EtatPeriodeId == EtatPeriode.Ouverte)
                        {
                            dateSituation = periode.DtFin;
                        }
                    }
                }

                // Nothing is sent when the year has no situation period.
                if (possedeSituation && ApplicationHelper.EstInteropAutorise)
                {
                    // The year is reloaded only to obtain its code for the stock interop call.
                    var brExercice = Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(DossierId, ExerciceId);
                    br.Merge(StocksInteropServiceSender.MajDateSituationStocks(brExercice.Value.Code, dateSituation));
                }
            }
            return br;
        }

        /// <summary>
        /// Static so that both EstPossibleLancerProcessusClotureGCGI and the instance check can use
        /// it. It does nothing, and returns success, unless the dossier passes
        /// DossierRules.EstDossierGCGI and interop is allowed.
        /// </summary>
        private static BusinessResult GCGIAutoriserClotureExerciceInterop(IObjectProvider context, Dossier dossier, Exercice exerciceCloture)
        {
            BusinessResult br = new BusinessResult();

            // ReSharper disable once PossibleNullReferenceException
            if (DossierRules.EstDossierGCGI(dossier) && ApplicationHelper.EstInteropAutorise)
            {
                BusinessResult<bool> brGCGIAutoriseClotureExercice = null;
                using (ClotureInteropServiceSender clotSender = new ClotureInteropServiceSender(context))
                {
                    // The interop side decides from the year code and its end date alone. The
                    // sender is disposed before the answer is examined.
                    brGCGIAutoriseClotureExercice = clotSender.GCGIAutoriserClotureExercice(
                        exerciceCloture.Code,
                        exerciceCloture.DtFin);
                }

                // A failed call and an explicit refusal both become the same DonneeIncorrecte
                // error keyed GCGIAutorisePasClotureExercice.
                if (!(brGCGIAutoriseClotureExercice.IsSuccess && brGCGIAutoriseClotureExercice.Value))
                {
                    var etatGCGI = String.Empty;

                    br.AddError(COBusinessErrorKinds.DonneeIncorrecte, RESX + ".GCGIAutorisePasClotureExercice", etatGCGI);
                }
            }

            return br;
        }

        /// <summary>
        /// Makes sure a stored process state exists and belongs to this run before ExecuterCloture
        /// starts polling it.
        /// </summary>
        protected BusinessResult PreparerExecuterCloture()
        {
            BusinessResult br = new BusinessResult();

            if (br.IsSuccess)//  cette condition ne se justifie plus car cette méthode est appelée systématiquement
            {
                // The stored state decides between a fresh start and the resume or reset path.
                BusinessResult<ClotureEtatProcessus> brEtatProcess = ServiceProviderHelper<IClotureService>.Instance.DonnerEtatProcessusCloture(this.DossierId, this.ExerciceId);
                br.Merge(brEtatProcess);
                if (br.IsSuccess)
                {
                    //  Si un état existe en base, on reprend le traitement avec les étapes à faire non cochées
                    //  Si pas d'état, on sauvegarde le dossier puis on initialise l'état du processus en tenant compte des étapes à faire cochées.
                    if (brEtatProcess.Value == null)
                    {
                        br.Merge(SauvegarderDossierEtIntialiserEtatProcessus());
                    }
                    else
                    {
                        br.Merge(RepriseClotureOuRAZProcessusCloture(brEtatProcess.Value));
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Resumes or resets a stored state. When
        /// ClotureEtatProcessusRules.EstPossibleReprendreProcessus refuses for the current login
        /// and machine, the run fails with ProcessusEnCours and the year's CodeAlpha. Otherwise the
        /// state is reset to the current steps and marked with the current user and machine.
        /// </summary>
        private BusinessResult RepriseClotureOuRAZProcessusCloture(ClotureEtatProcessus clotureEtatProcessus)
        {
            var br = new BusinessResult();

            if (!ClotureEtatProcessusRules.EstPossibleReprendreProcessus(clotureEtatProcessus, ClientContext.Current.AuthenticatedUser.Login, Environment.MachineName))
            {
                br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Exercices.ErreursCloture.ProcessusEnCours", this.ExerciceCloture.CodeAlpha);
            }
            else
            {
                // The reset is computed against the steps of this run, so a stored state from an
                // earlier selection is brought in line with EtapesAFaire.
                ClotureEtatProcessusRules.RazProcessus(clotureEtatProcessus, this.EtapesAFaire);

                clotureEtatProcessus.CodeUtilisateur = ClientContext.Current.AuthenticatedUser.Login;
                clotureEtatProcessus.UtilisateurId = ClientContext.Current.AuthenticatedUser.Id;
                clotureEtatProcessus.NomMachine = Environment.MachineName;

                // The claimed state must be persisted before LancerTraitementsCloture reads it
                // back.
                br.Merge(ServiceProviderHelper<IClotureService>.Instance.MettreAJourEtatProcessus(clotureEtatProcessus));
            }

            return br;
        }

        /// <summary>
        /// For recurrent closings only, the closing parameter is saved so that the resume
        /// constructor can reload it, and with interop allowed the dossier is backed up. A new
        /// process state holding the steps to do is created only when both succeed.
        /// </summary>
        private BusinessResult SauvegarderDossierEtIntialiserEtatProcessus()
        {
            BusinessResult br = new BusinessResult();

            if (this.TypesCloture.HasFlag(TypeCloture.Recurrente))
            {
                // Without this saved parameter, a later resume of the same year would fail in the
                // resume constructor.
                br.Merge(ServiceProviderHelper<IClotureParamService>.Instance.EnregistrerClotureParam(this.ClotureParam));

                if (br.IsSuccess && ApplicationHelper.EstInteropAutorise)
                {
                    br.Merge(LancerSauvegardeDossier());
                }
            }

            if (br.IsSuccess)
            {
                // ReSharper disable once PossibleInvalidOperationException
                ClotureEtatProcessus clotureEtatProcessus = ClotureEtatProcessusRules.InitialiserEtatProcessus(this.DossierId, this.ExerciceId, ClientContext.Current.AuthenticatedUser.Id, ClientContext.Current.AuthenticatedUser.Login, this.EtapesAFaire);
                // The new state starts from EtapesAFaire and the authenticated user's id and
                // login.
                br.Merge(ServiceProviderHelper<IClotureService>.Instance.CreerEtatProcessusCloture(clotureEtatProcessus));
            }
            return br;
        }

        /// <summary>
        /// Backs the dossier up into the automatic-backup directory for closings. No backup is made
        /// when the complement forces automatic backup off, when it carries a ContexteGC, when
        /// DossierRules.EstDossierGI accepts the dossier, or when the directory is empty. In each
        /// of these cases success is returned.
        /// </summary>
        protected BusinessResult LancerSauvegardeDossier()
        {
            var br = new BusinessResult();

            if (this.ClotureParam.ClotureParamComplement == null || (!this.ClotureParam.ClotureParamComplement.ForcerDesactivationSvgAuto && !this.ClotureParam.ClotureParamComplement.ContexteGC.HasValue))
            {
                if (!DossierRules.EstDossierGI(this.Dossier))
                {
                    BusinessResult<string> brRepSvg = ServiceProviderHelper<ISauvegardeService>.Instance.DonnerRepertoireSauvegardeAuto(ModuleAppelantSauvegarde.ClotureExercice, ApplicationHelper.ObtenirRepertoireDossiers());
                    br.Merge(brRepSvg);
                    if (br.IsSuccess && !String.IsNullOrEmpty(brRepSvg.Value))
                    {
                        // The dossier code and directory are passed with the flags true and false.
                        br.Merge(SauvegardeHelper.CreerSauvegardeDossier(this.Dossier.Code, brRepSvg.Value, true, false));
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Runs before the steps. It only carries legal information from year N to N+1, and only
        /// when the report type derived from the parameter includes InformationsJuridiques.
        /// </summary>
        protected virtual BusinessResult ExecuterTraitementAvantCloture()
        {
            BusinessResult br = new BusinessResult();

            TypeReportValeur typeReportValeur = ClotureRules.DonnerTypeReportValeur(this.ClotureParam);
            if (typeReportValeur.HasFlag(TypeReportValeur.InformationsJuridiques))
            {
                // On a un mode "Avant Clo" ou "Après Clo" qui va nous éviter de faire un raffinement inutile
                ModeReportInfosJuridiques modeReport = ((this.EtapesAFaire.HasFlag(EtapeProcessusCloture.CreationExercice) || this.EtapesTerminees.HasFlag(EtapeProcessusCloture.CreationExercice)) ? ModeReportInfosJuridiques.Apres : ModeReportInfosJuridiques.Avant);
                br.Merge(ServiceProviderHelper<IExerciceService>.Instance.ReporterValeurInfosJuridiquesNVersNPlus1(this.DossierId, this.ExerciceId, modeReport));
            }

            return br;
        }

        /// <summary>
        /// Lance un traitement de clôture.
        /// </summary>
        /// <returns>Retourne un objet <see cref="BusinessResult"/>.</returns>
        protected virtual BusinessResult ExecuterCloture()
        {
            BusinessResult br = new BusinessResult();

            // Runs the local steps in order, then fires the server closing. The loop below follows
            // that closing through the stored state.
            this.LancerTraitementsCloture();

            // This first read is used only for the loop test. Each pass reads again, raises
            // ProgressChanged and then sleeps two seconds.
            ClotureEtatProcessus clotureEtatProcessus = this.DonnerEtatProcessus();

            // Polling ends when the state cannot be read, when it is in error, or when
            // ClotureEtatProcessusRules.EstProcessusTermine says it has ended. There is no time
            // limit.
            while (clotureEtatProcessus != null && (!ClotureEtatProcessusRules.EstEnErreur(clotureEtatProcessus) && !ClotureEtatProcessusRules.EstProcessusTermine(clotureEtatProcessus)))
            {
                clotureEtatProcessus = this.DonnerEtatProcessus();

                this.OnProgressChanged(clotureEtatProcessus);

                Thread.Sleep(_requestTimespan);
            }

            // Finalisation is skipped when the state vanished or could not be read. The result
            // then stays successful and DateFin is not set.
            if (clotureEtatProcessus != null)
            {
                br.Merge(this.FinaliserCloture());
            }

            return br;
        }

        /// <summary>
        /// Reads the state afresh after polling. When it is not in error, it applies the final year
        /// state through interop, exports the FEC file, recreates a deleted year, and marks the
        /// state Finished and finalised. It then decides whether to delete the stored state and
        /// moves the default entry year.
        /// </summary>
        protected virtual BusinessResult FinaliserCloture()
        {
            BusinessResult br = new BusinessResult();

            ClotureEtatProcessus clotureEtatProcessus = this.DonnerEtatProcessus();

            if (clotureEtatProcessus != null)
            {
                if (!ClotureEtatProcessusRules.EstEnErreur(clotureEtatProcessus))
                {
                    if (this.EtapesAFaire.HasFlag(EtapeProcessusCloture.FinalisationClotureExercice) || this.EtapesAFaire.HasFlag(EtapeProcessusCloture.FinalisationClotureProvisoire))    // Clo ou CloProv , on n'est pas en FinalisationReouvertureExercice
                    {
                        // Full closing gives EtatExercice.Clos with the provisional flag off.
                        // Provisional closing keeps the year's current state and turns the flag
                        // on.
                        EtapeProcessusCloture	etape = EtapeProcessusCloture.None;
                        EtatExercice	etatExercice = EtatExercice.Ouvert;

                        bool	estClotureProvisoire = false;
                        if( this.EtapesAFaire.HasFlag( EtapeProcessusCloture.FinalisationClotureExercice))
                        {
                            etape = EtapeProcessusCloture.FinalisationClotureExercice;
                            etatExercice = EtatExercice.Clos;	//	Soit on clôture
                            estClotureProvisoire = false;
                        }
                        else
                        {
                            etape = EtapeProcessusCloture.FinalisationClotureProvisoire;
                            etatExercice = this.ExerciceCloture.EtatExerciceId;	// Soit on sort tel quel (état en entrée)
                            estClotureProvisoire = true;
                        }

			            // The client-side year record is updated with the same code, dates and
			            // CodeAlpha, and only the state and the provisional flag change.
			            if (ApplicationHelper.EstInteropAutorise)	// JIRA BUG-1368.
			            {
				            using( ExercicesInteropServiceSender exercicesInteropServiceSender = new ExercicesInteropServiceSender())
				            {
					            br.Merge( exercicesInteropServiceSender.ModifierExercice(
						            this.ExerciceCloture.Code,
						            this.ExerciceCloture.DtDeb,
						            this.ExerciceCloture.DtFin,
						            this.ExerciceCloture.CodeAlpha,
						            etatExercice,
                                    estClotureProvisoire));
        				}
			            }
                        // Sauvegarde des codes erreurs dans l'état du processus
                        ClotureEtatProcessusRules.MergeBusinessResult(clotureEtatProcessus, br, true);

                        // Export FEC si on est à la dernière étape
                        if (br.IsSuccess && this.EtapesAFaire.HasFlag(EtapeProcessusCloture.GenerationFichierFEC) && !clotureEtatProcessus.EtapesTerminees.HasFlag(EtapeProcessusCloture.GenerationFichierFEC))
                        {
                            // The FEC export is skipped when an earlier run already recorded it as
                            // done. It relies on RepertoireFichierFEC from the checks.
                            br.Merge(this.GenerationFichierFEC(clotureEtatProcessus));
                        }

                        // Recréation exercice supprimé si on est à la dernière étape
                        if (br.IsSuccess && this.EtapesAFaire.HasFlag(EtapeProcessusCloture.RecreationExerciceDeclotureN2))
                        {
                            // Recreation reports its problems as warnings and step flags in
                            // EtapesEnWarning.
                            br.Merge(this.RecreerExerciceSuiteDeclotureN2(clotureEtatProcessus));
                        }

                        //  Mise à jour de l'état en cloturé si pas d'erreur
                        if (br.IsSuccess)
                        {
                            // Only after every sub-step above has succeeded is the finalisation
                            // step added to EtapesTerminees. The resume constructor reads that bit
                            // to skip finalisation.
                            clotureEtatProcessus.Etat = WorkStateProcessus.Finished;
                            clotureEtatProcessus.EtapesTerminees |= etape;
                            clotureEtatProcessus.EstFinalise = true;
                        }
                    }
                    else
                    {
                        // With no finalisation step to run, the state is only marked as finalised.
                        clotureEtatProcessus.EstFinalise = true;
                    }

                    // The final state is written back and pushed to subscribers before the stored
                    // errors are read out below.
                    br.Merge(ServiceProviderHelper<IClotureService>.Instance.MettreAJourEtatProcessus(clotureEtatProcessus));

                    this.OnProgressChanged(clotureEtatProcessus);
                }

                // Sauvegarde de l'état final du processus
                br.Merge(ClotureEtatProcessusRules.CreateBusinessResult(clotureEtatProcessus));

                // ClotureEtatProcessusRules.PeutSupprimerProcessus decides from the result and the
                // steps whether the stored state may go. A kept state lets a later call of the
                // resume constructor pick the run up again.
                var peutSupprimerProcessus = ClotureEtatProcessusRules.PeutSupprimerProcessus(br, this.EtapesAFaire);
                if (peutSupprimerProcessus)
                {
                    // Suppression de l'état du processus
                    // Pas de log en cas de plantage de cet appel car pas critique
                    ServiceProviderHelper<IClotureService>.Instance.SupprimerEtatProcessusCloture(this.DossierId, this.ExerciceId);
                }

                // Mise à jour du dossier courant
                if (br.IsSuccess)
                {
                    // The dossier is reloaded to read its default entry year. When that year is
                    // the one just closed and a next year exists, the next year becomes the
                    // default.
                    BusinessResult<Dossier> brDossier = Context.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(this.DossierId);
                    // ReSharper disable once PossibleNullReferenceException
                    if (brDossier.IsSuccess && brDossier.Value != null && this.ExerciceN1 != null && GuidHelper.IsEqual(this.ExerciceCloture.Id, brDossier.Value.ExoDefaultSaisieId))
                    {
                        ExerciceServiceManager.ModifierExerciceParDefaut(Context, this.DossierId, this.ExerciceN1, true);
                    }
                }

                // The web fixed-asset referential is updated only after a fully successful
                // finalisation with no error stored in the state.
                if (br.IsSuccess && !ClotureEtatProcessusRules.EstEnErreur(clotureEtatProcessus))
                {
                    br.Merge(MettreAJourReferentielWeb());
                }
            }

            // End time for the report. When FinaliserCloture is not reached,
            // GenererRapportTraitement falls back to the current time.
            DateFin = DateTime.Now;
            return br;
        }

        /// <summary>
        /// Used only when the web fixed-asset module can be activated. It opens a connection for
        /// the dossier through ConnexionMsalHelper and runs the referential migration, blocking on
        /// the asynchronous call. An exception becomes an error result and triggers a progress
        /// event with the re-read state.
        /// </summary>
        private BusinessResult MettreAJourReferentielWeb()
        {
            BusinessResult<bool> br = new BusinessResult<bool>();

            BusinessResult<CO_PrefGenerale> brPrefCoGen = Context.InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(DossierId);
            br.Merge(brPrefCoGen);

            if (brPrefCoGen.IsSuccessAndNotNull && ModuleAccesImmobilisationsVersWebRules.EstActivable(brPrefCoGen.Value))
            {
                try
                {
                    var brApiManager = ConnexionMsalHelper.CreerConnexionMsal(DossierId);
                    br.Merge(brApiManager);

                    if (brApiManager.IsSuccessAndNotNull)
                    {
                        // GetAwaiter().GetResult() waits on the asynchronous migration on the
                        // calling thread, so the closing does not go on until the migration
                        // finishes.
                        br.Merge(MigrateurReferentielVersWeb.MigrerReferentielImmobilisation(new ConnecteurReferentielWeb(brApiManager.Value, ClientContext.Current.InstalledLicence), new MigrateurReferentielVersJson(), DossierId, true, false).GetAwaiter().GetResult());
                    }
                }
                catch (Exception ex)
                {
                    br.Merge(this.GererException(ex));

                    ClotureEtatProcessus status = this.DonnerEtatProcessus();
                    this.OnProgressChanged(status);
                }
            }

            return br;
        }

        /// <summary>
        /// Shows the wait status, reads the stored state once, and runs the local steps in a fixed
        /// order: fixed assets, stocks, unused accounts, unused activities, next-year creation,
        /// value carry-over. A step is skipped when it was already done. The same state object is
        /// updated by each step, and a Cancelled state stops the later steps and the server call.
        /// </summary>
        protected void LancerTraitementsCloture()
        {
            Wait.ShowWaitStatus();

            // LancerTraitementsCloture relies on PreparerExecuterCloture having created or claimed
            // this state.
            ClotureEtatProcessus status = DonnerEtatProcessus();

            //Le traitement GI-GC doit être lancé avant validation exercice clos par le client pour le signalement de l'exercice comme SitexCa
            if (this.EtapesAFaire.HasFlag(EtapeProcessusCloture.Immobilisations) && !status.EtapesTerminees.HasFlag(EtapeProcessusCloture.Immobilisations))
            {
                this.ExecuterTraitementInterop(status, EtapeProcessusCloture.Immobilisations);
            }

            // Each later step first tests the Etat left by the previous step on the shared status
            // object.
            if (status.Etat != WorkStateProcessus.Cancelled && this.EtapesAFaire.HasFlag(EtapeProcessusCloture.Stocks) && !status.EtapesTerminees.HasFlag(EtapeProcessusCloture.Stocks))
            {
                this.ExecuterTraitementInterop(status, EtapeProcessusCloture.Stocks);
            }

            if (status.Etat != WorkStateProcessus.Cancelled && this.EtapesAFaire.HasFlag(EtapeProcessusCloture.SuppressionComptesNonUtilises) && !status.EtapesTerminees.HasFlag(EtapeProcessusCloture.SuppressionComptesNonUtilises))
            {
                this.ExecuterTraitementInterop(status, EtapeProcessusCloture.SuppressionComptesNonUtilises);
            }

            if (status.Etat != WorkStateProcessus.Cancelled && this.EtapesAFaire.HasFlag(EtapeProcessusCloture.SuppressionActivitesNonUtilisees) && !status.EtapesTerminees.HasFlag(EtapeProcessusCloture.SuppressionActivitesNonUtilisees))
            {
                this.ExecuterTraitementInterop(status, EtapeProcessusCloture.SuppressionActivitesNonUtilisees);
            }

            if (status.Etat != WorkStateProcessus.Cancelled && this.EtapesAFaire.HasFlag(EtapeProcessusCloture.CreationExercice) && !status.EtapesTerminees.HasFlag(EtapeProcessusCloture.CreationExercice))
            {
                this.ExecuterTraitementInterop(status, EtapeProcessusCloture.CreationExercice);
            }

            if (status.Etat != WorkStateProcessus.Cancelled && this.EtapesAFaire.HasFlag(EtapeProcessusCloture.ReportValeurs) && !status.EtapesTerminees.HasFlag(EtapeProcessusCloture.ReportValeurs))
            {
                this.ExecuterTraitementInterop(status, EtapeProcessusCloture.ReportValeurs);
            }

            if (status.Etat != WorkStateProcessus.Cancelled)
            {
                // The server call receives the whole step set, including the steps just run
                // locally. Its outcome is seen only through the stored state that ExecuterCloture
                // polls.
                ServiceProviderHelper<IClotureOneWayService>.Instance.CloturerExercice(this.DossierId, this.ExerciceId, this.EtapesAFaire, this.ClotureParam);
            }
        }

        /// <summary>
        /// Invalide les caches pour prendre en compte les modifications de la clôture
        /// </summary>
        private void InvaliderCaches()
        {
            // Clean Cache
            this.Context.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).InvaliderCacheDossierCourant();
            // Years, periods and work periods are always invalidated, because the closing changes
            // their states.
            this.Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).InvaliderCache();
            this.Context.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).InvaliderCachePeriode();
            this.Context.InstanceFor<PeriodeTravailDataProvider>(PeriodeTravailDataProvider.Description).ViderCache();

            // The VAT data is only cleared when a year was created or recreated.
            if (EtapesAFaire.HasFlag(EtapeProcessusCloture.CreationExercice) || EtapesAFaire.HasFlag(EtapeProcessusCloture.RecreationExerciceDeclotureN2))
            {
                this.Context.InstanceFor<TVADataProvider>(TVADataProvider.Description).Clear();
            }

            #region Cache Journal
            // The journal lists of N, and of N+1 when it exists, are reloaded when the monthly
            // closing ran or when ClotureRules reports an entry-generation step.
            bool lancerGenerationEcritures = ClotureRules.ContientEtapeGenerationEcritures(EtapesAFaire);
            if (EtapesAFaire.HasFlag(EtapeProcessusCloture.ArreterMensuel) || lancerGenerationEcritures)
            {
                this.Context.InstanceFor<JournalDataProvider>(JournalDataProvider.Description).RechargerrListeJournalAsync(DossierId, this.ExerciceCloture.Id);
                if (this.ExerciceN1 != null)
                {
                    this.Context.InstanceFor<JournalDataProvider>(JournalDataProvider.Description).RechargerrListeJournalAsync(DossierId, this.ExerciceN1.Id);
                }
            }
            #endregion
            #region Cache Comptes
            if (EtapesAFaire.HasFlag(EtapeProcessusCloture.SuppressionComptesNonUtilises))
            {
                this.Context.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).RechargerListeCompteAsync(DossierId, this.ExerciceCloture.Id);
                // The N+1 accounts are reloaded here only without entry generation. With it, the
                // block below reloads them, so they are not reloaded twice.
                if (this.ExerciceN1 != null && !lancerGenerationEcritures)
                {
                    this.Context.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).RechargerListeCompteAsync(DossierId, this.ExerciceN1.Id);
                }
            }

            // Si la génération des écritures a été lancer, on invalide quand meme le cache des comptes d'exerice N1 parceque ceux qui existent dans l'exercice N mais n'existent pas dans l'exercice N-1 (comptes de bilan qui ont des soldes) vont etre crées.
            if (lancerGenerationEcritures && this.ExerciceN1 != null)
            {
                this.Context.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).RechargerListeCompteAsync(DossierId, this.ExerciceN1.Id);
            }
            #endregion
            #region Cache Activités
            // The activity lists of N and N+1 are reloaded with a null first argument whenever
            // unused activities were removed.
            if (EtapesAFaire.HasFlag(EtapeProcessusCloture.SuppressionActivitesNonUtilisees))
            {
              this.Context.InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description).RechargerListeActiviteAsync(null, DossierId, this.ExerciceCloture.Id);
              if (this.ExerciceN1 != null)
                {
                  this.Context.InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description).RechargerListeActiviteAsync(null, DossierId, this.ExerciceN1.Id);
                }
            }
            #endregion
        }

        /// <summary>
        /// Exécute un traitement interop
        /// </summary>
        private void ExecuterTraitementInterop(ClotureEtatProcessus etatProcessus, EtapeProcessusCloture etapeInterop)
        {
            // Runs one local step under the stored state: marks it Running with the step as
            // EtapeEnCours, persists it and notifies subscribers. It runs the step only if that
            // update succeeded, merges the outcome into the state, persists it again and notifies
            // again. Nothing is returned, so a failed step shows only through the stored state.
            BusinessResult br = new BusinessResult();

            etatProcessus.Etat = WorkStateProcessus.Running;
            etatProcessus.EtapeEnCours = etapeInterop;
            br.Merge(ServiceProviderHelper<IClotureService>.Instance.MettreAJourEtatProcessus(etatProcessus));

            this.OnProgressChanged(etatProcessus);

            if (br.IsSuccess)
            {
                // Execution du traitement spécifique
                switch (etapeInterop)
                {
                    // These six steps are the only ones handled here. Any other step value runs
                    // nothing but still goes through the two state updates.
                    case EtapeProcessusCloture.Immobilisations:
                        br.Merge(this.CloturerImmos());
                        break;

                    case EtapeProcessusCloture.Stocks:
                        br.Merge(this.CloturerStocks());
                        break;

                    case EtapeProcessusCloture.CreationExercice:
                        br.Merge(this.CreerExerciceN1());
                        break;

                    case EtapeProcessusCloture.ReportValeurs:
                        br.Merge(this.ReporterValeursN1());
                        break;

                    case EtapeProcessusCloture.SuppressionActivitesNonUtilisees:
                        br.Merge(this.SupprimerActivitesNonUtilisees());
                        break;

                    case EtapeProcessusCloture.SuppressionComptesNonUtilises:
                        br.Merge(this.SupprimerComptesNonUtilises());
                        break;
                }
            }

            // Sauvegarde des codes erreurs dans l'état du processus
            ClotureEtatProcessusRules.MergeBusinessResult(etatProcessus, br, true);

            br.Merge(ServiceProviderHelper<IClotureService>.Instance.MettreAJourEtatProcessus(etatProcessus));

            this.OnProgressChanged(etatProcessus);
        }

        /// <summary>
        /// Removes unused activities from the closed year first. The codes returned are then
        /// removed from N+1, when that year exists and the list is not empty.
        /// </summary>
        private BusinessResult SupprimerActivitesNonUtilisees()
        {
            BusinessResult br = new BusinessResult();

            // On doit mettre les activités à jour depuis le serveur pour récupérer les données sauvegardées par interop CGI
            BusinessResult<List<CodeActivite>> brCodeActivite;

            brCodeActivite = ActiviteServiceManager.SuppressionActivitesNonUtilisees(this.DossierId, this.ExerciceCloture);
            br.Merge(brCodeActivite);

            // Pas besoin de forcer la reload des règles de calculs en amont, vu que l'opération serveur ne verrouille pas, le cache sera vidé lors de la première utilisation de la méthode getValue ==> reload au moment du besoin

            // Cas de l'exercice N+1 si déjà crée (exercice "ré-ouvert" pour saisie écritures AN).
            if (br.IsSuccess && this.ExerciceN1 != null && !EnumerableHelper.IsNullOrEmpty(brCodeActivite.Value))
            {
                // Year N+1 receives only the codes removed from N, not a separate scan of its own
                // activities.
                br.Merge(ActiviteServiceManager.SuppressionActivitesNonUtilisees(this.DossierId, this.ExerciceN1, brCodeActivite.Value));
            }

            return br;
        }

        private BusinessResult SupprimerComptesNonUtilises()
        {
            // Delegates to CompteServiceManager with the shared context, the dossier, a null third
            // argument and the flags true and false.
            return CompteServiceManager.SupprimerComptesNonUtilises(this.Context, this.DossierId, null, true, false);
        }

        private BusinessResult CreerExerciceN1()
        {
            // EstExerciceCloture is added to the report flags of the parameter. For example, flags
            // InformationsJuridiques become InformationsJuridiques|EstExerciceCloture.
            TypeReportValeur typeReportValeur = ClotureRules.DonnerTypeReportValeur(this.ClotureParam);
            // On enregistre dans EstExerciceCloture, à regrouper avec l'ajout de la création si des valeurs doivent être reportées
            typeReportValeur |= TypeReportValeur.EstExerciceCloture;

            // ClotureParamComplement.ExerciceN1 was required by VerifierEstPossibleLancerCloture
            // whenever CreationExercice is selected, so it is not tested again here.
            return ExerciceServiceManager.CreerExercice(this.DossierId, this.ExerciceCloture, this.ClotureParam.ClotureParamComplement.ExerciceN1, typeReportValeur);
        }

        /// <summary>
        /// Does nothing unless the parameter asks for a report type and N+1 exists. It runs the
        /// interop carry-over for InformationsJuridiques or CapitalStatutaire, then the server
        /// carry-over for CPTRAN or CPTREL.
        /// </summary>
        private BusinessResult ReporterValeursN1()
        {
            BusinessResult br = new BusinessResult();
            TypeReportValeur typeReportValeur = ClotureRules.DonnerTypeReportValeur(this.ClotureParam);
            if (typeReportValeur != TypeReportValeur.None && this.ExerciceN1 != null)
            {
                #region Interop pour valeurs extra-comp os stocks...
                if (typeReportValeur.HasFlag(TypeReportValeur.InformationsJuridiques) || typeReportValeur.HasFlag(TypeReportValeur.CapitalStatutaire))
                {
                    if (ApplicationHelper.EstInteropAutorise)
                    {
                        using (ExercicesInteropServiceSender exercicesInteropServiceSender = new ExercicesInteropServiceSender())
                        {
                            // ReporterStocks takes the CapitalStatutaire flag as it stands.
                            // CoCloVecCreationExo is true when the creation step is to do or
                            // already done.
                            br.Merge(exercicesInteropServiceSender.ReporterValeurs(new Interop.ExerciceInteropCreationExercice()
                            {
                                DossierId = this.DossierId,
                                CodeExerciceN = this.ExerciceCloture.Code,
                                CodeExerciceN1 = this.ExerciceN1.Code,
                                ReporterDonneesExtraComptable = typeReportValeur.HasFlag(TypeReportValeur.InformationsJuridiques),
                                ReporterStocks = typeReportValeur.HasFlag(TypeReportValeur.CapitalStatutaire),
                                CoCloVecCloture = this.TypesCloture.HasFlag(TypeCloture.Recurrente),
                                CoCloVecCreationExo = (this.EtapesAFaire.HasFlag(EtapeProcessusCloture.CreationExercice) || this.EtapesTerminees.HasFlag(EtapeProcessusCloture.CreationExercice))
                            }));
                        }
                    }
                }
                #endregion

                #region Report de valeurs et comptes COGen
                if (typeReportValeur.HasFlag(TypeReportValeur.CPTRAN) || typeReportValeur.HasFlag(TypeReportValeur.CPTREL))
                {
                    // The server receives the full report flag set and the closed year's id.
                    br.Merge(ServiceProviderHelper<IExerciceService>.Instance.ReporterValeurN1(this.DossierId, this.ExerciceCloture.Id, typeReportValeur));
                }
                #endregion
            }

            return br;
        }

        /// <summary>
        /// When the web fixed-asset module can be activated, only the fixed-asset state of the year
        /// is set to Clos on the server, as the comment below says. Otherwise, with interop
        /// allowed, the interop side closes the fixed assets for the year code. A failed preference
        /// load is returned as is.
        /// </summary>
        private BusinessResult CloturerImmos()
        {
            var br = new BusinessResult();
            var brPrefCoGen = Context.InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(DossierId);
            br.Merge(brPrefCoGen);

            if (brPrefCoGen.IsSuccessAndNotNull)
            {
                // Dans une immo web, on fait la cloture mais pas la bascule des immos envoyées en cessation vers l'exercice N+1
                if (ModuleAccesImmobilisationsVersWebRules.EstActivable(brPrefCoGen.Value))
                {
                    br.Merge(ServiceProviderHelper<IExerciceService>.Instance.MettreAJourEtatExerciceImmos(DossierId, ExerciceId, EtatExercice.Clos));
                }
                else if (ApplicationHelper.EstInteropAutorise)
                {
                    using (ClotureInteropServiceSender clotureInteropServiceSender = new ClotureInteropServiceSender(this.Context))
                    {
                        // The interop result replaces the result so far rather than being merged,
                        // so only the interop outcome is returned.
                        br = clotureInteropServiceSender.CloturerImmobilisation(this.ExerciceCloture.Code);
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Closes stocks through interop and returns an empty success when interop is not allowed.
        /// </summary>
        private BusinessResult CloturerStocks()
        {
            var bsResult = new BusinessResult();
            if (ApplicationHelper.EstInteropAutorise)
            {
                using (ClotureInteropServiceSender clotureInteropServiceSender = new ClotureInteropServiceSender(this.Context))
                {
                    // Recurrent closings, and runs with no next year, pass 0 as the N+1 code and
                    // false for copying stock parameters. Otherwise the N+1 code and
                    // EstRecopieParamStocks are passed.
                    if (this.TypesCloture.HasFlag(TypeCloture.Recurrente) || this.ExerciceN1 == null)
                    {
                        bsResult = clotureInteropServiceSender.CloturerStocks(this.ExerciceCloture.Code, 0, false);
                    }
                    else
                    {
                        bsResult = clotureInteropServiceSender.CloturerStocks(this.ExerciceCloture.Code, this.ExerciceN1.Code, this.ClotureParam.EstRecopieParamStocks);
                    }
                }
            }
            return bsResult;
        }

        /// <summary>
        /// For dossiers accepted by DossierRules.EstDossierGCGI without a ContexteGC, checks that
        /// the journals can be closed up to a date. That date is the year end, or
        /// DateArreteValidation when the complement gives one, and the year is then the one
        /// containing that date.
        /// </summary>
        private BusinessResult VerifierArreteMensuel(Dossier dossier)
        {
            BusinessResult br = new BusinessResult();
            // ReSharper disable once ConditionIsAlwaysTrueOrFalse
            if (DossierRules.EstDossierGCGI(dossier))
            {
                if (this.ClotureParam.ClotureParamComplement == null || this.ClotureParam.ClotureParamComplement.ContexteGC == null)
                {
                    var exercice = this.ExerciceCloture;
                    DateTime dtFin = this.ExerciceCloture.DtFin;

                    // ReSharper disable once ConditionIsAlwaysTrueOrFalse - on protège par précaution
                    if (this.ClotureParam.ClotureParamComplement != null)
                    {
                        // ReSharper disable once PossibleInvalidOperationException - Le flag n'a pas été levé
                        if (this.ClotureParam.ClotureParamComplement.DateArreteValidation != null)
                        {
                            dtFin = this.ClotureParam.ClotureParamComplement.DateArreteValidation.Value;
                        }

                        // ReSharper disable once PossibleInvalidOperationException - Le flag n'a pas été levé
                        if (this.ClotureParam.ClotureParamComplement.DateArreteValidation != null)
                        {
                            // The year is looked up by date. If that lookup fails, the error stops
                            // the final check, since br.IsSuccess turns false.
                            BusinessResult<Exercice> brExerciceTIToRun = Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(new FiltreExercice() { DossierId = DossierId }, this.ClotureParam.ClotureParamComplement.DateArreteValidation.Value);
                            br.Merge(brExerciceTIToRun);
                            if (brExerciceTIToRun.IsSuccess)
                            {
                                exercice = brExerciceTIToRun.Value;
                            }
                        }
                    }

                    var journaux = new List<Journal>();
                    BusinessResult<IEnumerable<Journal>> brJournal = Context.InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ObtenirListeJournauxFiltree(new JournalQueryFilter
                    {
                        DossierId = DossierId,
                        ExerciceId = exercice.Id
                    });
                    br.Merge(brJournal);

                    if (br.IsSuccess)
                    {
                        journaux.AddRange(brJournal.Value);

                        // ReSharper disable once ConditionIsAlwaysTrueOrFalse - on protège par précaution
                        if (this.ClotureParam.ClotureParamComplement != null && this.ClotureParam.ClotureParamComplement.ListeJournalId != null && this.ClotureParam.ClotureParamComplement.ListeJournalId.Count > 0)
                        {
                            // A non-empty ListeJournalId narrows the check to those journals. An
                            // empty or null list keeps every journal of the year.
                            journaux = journaux.Where(jnl => this.ClotureParam.ClotureParamComplement.ListeJournalId.Contains(jnl.Id)).ToList();
                        }

                        br.Merge(ExerciceServiceManager.EstPossibleArreteJournaux(Context, Dossier, exercice, journaux, dtFin));
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Checks that the FEC file can be written and stores its directory. An admin directory
        /// that is set must contain the "%DOSSIER%" placeholder, while an empty one is accepted.
        /// The export manager must be available, and the directory read from it becomes
        /// RepertoireFichierFEC.
        /// </summary>
        private BusinessResult EstPossibleLancerGenerationFichierFEC()
        {
            BusinessResult br = new BusinessResult();
            BusinessResult<CO_PrefAdminGenerales> brPrefAdmin = Context.InstanceFor<AdminGeneralesPrefDataProvider>(AdminGeneralesPrefDataProvider.Description).ChargerSynthese();
            br.Merge(brPrefAdmin);
            if (!br.IsSuccess)
            {
                return br;
            }

            if (brPrefAdmin.Value != null && !string.IsNullOrEmpty(brPrefAdmin.Value.RepertoireStockageFicherFEC) && !brPrefAdmin.Value.RepertoireStockageFicherFEC.Contains("%DOSSIER%"))
            {
                br.AddError(COBusinessErrorKinds.DonneeIncorrecte, RESX + ".ErreurRepertoireStockageFecSansJoker");
            }
            if (!br.IsSuccess)
            {
                return br;
            }
            BusinessResult<IManagerExportFEC> brManager = ExportateurFichierFEC.ObtenirManagerExportFEC(DossierId, ExerciceId, null);
            br.Merge(brManager);
            // A null manager adds ErreurObtentionManagerExportFEC, even when the manager call
            // itself returned no violation.
            if (brManager.Value == null)
            {
                br.AddError(COBusinessErrorKinds.ErreurInattendue, RESX + ".ErreurObtentionManagerExportFEC");
            }
            if (!br.IsSuccess)
            {
                return br;
            }
            BusinessResult<string> brRepExport = ExportFichierFECRules.LireRepertoireExportFEC(brManager.Value);
            br.Merge(brRepExport);
            if (br.IsSuccess)
            {
                RepertoireFichierFEC = brRepExport.Value;
            }
            return br;
        }

        /// <summary>
        /// Marks GenerationFichierFEC as the current step, persists and notifies. It then exports
        /// the closed year's full date range to RepertoireFichierFEC with the three Reponse flags
        /// set to true, and stores the outcome in the state.
        /// </summary>
        private BusinessResult GenerationFichierFEC(ClotureEtatProcessus etatProcessus)
        {
            BusinessResult br = new BusinessResult();

            etatProcessus.EtapeEnCours = EtapeProcessusCloture.GenerationFichierFEC;
            br.Merge(ServiceProviderHelper<IClotureService>.Instance.MettreAJourEtatProcessus(etatProcessus));
            this.OnProgressChanged(etatProcessus);

            if (br.IsSuccess)
            {
                //  Lancement de la génération du fichier FEC
                ExportFichierFECParam param = new ExportFichierFECParam
                {
                    DossierId = this.Dossier.Id,
                    ExerciceId = this.ExerciceId,
                    DtDebut = this.ExerciceCloture.DtDeb,
                    DtFin = this.ExerciceCloture.DtFin,
                    RepertoireExport = RepertoireFichierFEC,
                    ReponseAbsenceANDeTransfertSolde = true,
                    ReponsePresenceANNonValide = true,
                    ReponsePresenceEcritureNonValidee = true
                };
                // Génération du fichier FEC
                BusinessResult<ExportFichierFECQuestion> brFEC = ExportateurFichierFEC.ExporterFichierFEC(param, false);
                br.Merge(brFEC);
            }

            // Merged into the state and persisted even when the first update failed, so the stored
            // state always reflects this step's outcome.
            ClotureEtatProcessusRules.MergeBusinessResult(etatProcessus, br, true);
            br.Merge(ServiceProviderHelper<IClotureService>.Instance.MettreAJourEtatProcessus(etatProcessus));
            this.OnProgressChanged(etatProcessus);

            return br;
        }

        /// <summary>
        /// Value starts true. A missing étalon link for loans and contracts adds an error without
        /// clearing Value, and the caller then relies on IsSuccess. A situation period on the year
        /// clears Value. The work-program check, the contract check and the loan check follow, each
        /// combined into Value with &amp;=.
        /// </summary>
        private BusinessResult<bool> EstPossibleClotureEmpruntContrat()
        {
            BusinessResult<bool> br = new BusinessResult<bool>();
            br.Value = true;

            var lienDossierEtalonEmpruntContrat = DossierEtalonRules.DonnerListeLienDossierEtalonValide(Dossier.ListeLienDossierEtalon, RoleEtalon.EmpruntsContrats).FirstOrDefault();
            if ((lienDossierEtalonEmpruntContrat == null) || !lienDossierEtalonEmpruntContrat.DossierEtalonId.HasValue)
            {
                br.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Cloture.ErreurEtalonEmpruntContrat, "ComptaGenerale.Periodes.Exercices.ErreursCloture.ErreurLienEtalonEmpruntsContrats");
            }

            var brPeriode = ServiceProviderHelper<IPeriodeService>.Instance.ChargerPeriodePourExercice(DossierId, ExerciceId);
            br.Merge(brPeriode);
            if (br.IsSuccess && brPeriode.Value != null)
            {
                if (brPeriode.Value.EstSituation)
                {
                    br.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Cloture.ErreurEmprSituationOuverte, "ComptaGenerale.Periodes.Exercices.ErreursCloture.ErreurDateSituationPresente");
                    br.Value = false;
                }
            }

            if (br.IsSuccess && br.Value)
            {
                // The existence of a periodic work program decides whether the visa checks below
                // apply.
                var brExistenceProgTrvPerio = ServiceProviderHelper<IRevisionService>.Instance.VerifierExistenceProgTrvPerio(DossierId, brPeriode.Value.Id);
                br.Merge(brExistenceProgTrvPerio);
                br.Value = br.IsSuccess;

                if (br.IsSuccess)
                {
                    var brEstPossibleClotureContrat = EstPossibleClotureContrat(DossierId, ExerciceCloture.DtFin, brExistenceProgTrvPerio.Value);
                    br.Merge(brEstPossibleClotureContrat);
                    // The contract check runs first, and the loan check only runs while Value is
                    // still true.
                    br.Value &= brEstPossibleClotureContrat.Value;

                    if (br.IsSuccess && br.Value)
                    {
                        var brEstPossibleClotureEmprunt = EstPossibleClotureEmprunt(DossierId, ExerciceCloture.DtFin, brExistenceProgTrvPerio.Value);
                        br.Merge(brEstPossibleClotureEmprunt);
                        br.Value &= brEstPossibleClotureEmprunt.Value;
                    }
                }
            }

            return br;
        }


        /// <summary>
        /// Requires a contract visa only when the preference ClotureSiNonVise is explicitly false
        /// (null counts as true), a work program exists, and the user has the
        /// RevisionModuleContrats feature. Then a missing visa at the year end adds
        /// ErreurVisaContratObligatoire and sets Value to false.
        /// </summary>
        private BusinessResult<bool> EstPossibleClotureContrat(Guid dossierId, DateTime dateFinExercice, bool existeProgTravail)
        {
            BusinessResult<bool> brPossibleCloture = new BusinessResult<bool>();
            brPossibleCloture.Value = true;

            var brPrefContrat = Context.InstanceFor<ContratPrefDataProvider>(ContratPrefDataProvider.Description).ChargerSynthese(dossierId);
            brPossibleCloture.Merge(brPrefContrat);

            if (brPossibleCloture.IsSuccess && brPrefContrat.Value != null && !(brPrefContrat.Value.ClotureSiNonVise ?? true))
            {
                if (existeProgTravail)
                {
                    BusinessResult brDroits;
                    // The user's features for this dossier and operating mode decide whether the
                    // contract module is in scope at all.
                    var fonctionnalites = Context.InstanceFor<DroitsComptaDataProvider>(DroitsComptaDataProvider.DefaultDescription).LireListeFonctionnalitesDroitsUtilisateur(ClientContext.Current.AuthenticatedUser.Login, dossierId, ApplicationHelper.ModeFonctionnement, out brDroits);
                    brPossibleCloture.Merge(brDroits);

                    if (brPossibleCloture.IsSuccess)
                    {
                        if (fonctionnalites.Any(f => string.Equals(f.Code, IdentifiantsFonctionnalites.Revision.RevisionModuleContrats)))
                        {
                            BusinessResult brModuleContrats;
                            var aVueModuleContrat = ServiceProviderHelper<IContratCalculChargesService>.Instance.VerifierPresenceVisaModule(dossierId, dateFinExercice, out brModuleContrats);
                            brPossibleCloture.Merge(brModuleContrats);
                            if (brPossibleCloture.IsSuccess && !aVueModuleContrat)
                            {
                                brPossibleCloture.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Cloture.ErreurVisaContratObligatoire, "ComptaGenerale.Periodes.Exercices.ErreursCloture.ErreurVisaContratObligatoire");
                                brPossibleCloture.Value = false;
                            }
                        }
                    }
                }
            }

            return brPossibleCloture;
        }

        /// <summary>
        /// Same rule as EstPossibleClotureContrat, applied to loans: the preference, the work
        /// program, the RevisionModuleEmprunts feature and the loan visa at the year end.
        /// </summary>
        private BusinessResult<bool> EstPossibleClotureEmprunt(Guid dossierId, DateTime dateFinExercice, bool existeProgTravail)
        {
            BusinessResult<bool> brPossibleCloture = new BusinessResult<bool>();
            brPossibleCloture.Value = true;

            var brPrefEmprunt = Context.InstanceFor<EmpruntPrefDataProvider>(EmpruntPrefDataProvider.Description).ChargerSynthese(dossierId);
            brPossibleCloture.Merge(brPrefEmprunt);

            if (brPossibleCloture.IsSuccess && brPrefEmprunt.Value != null && !(brPrefEmprunt.Value.ClotureSiNonVise ?? true))
            {
                if (existeProgTravail)
                {
                    BusinessResult brDroits;
                    var fonctionnalites = Context.InstanceFor<DroitsComptaDataProvider>(DroitsComptaDataProvider.DefaultDescription).LireListeFonctionnalitesDroitsUtilisateur(ClientContext.Current.AuthenticatedUser.Login, dossierId, ApplicationHelper.ModeFonctionnement, out brDroits);
                    brPossibleCloture.Merge(brDroits);

                    if (brPossibleCloture.IsSuccess)
                    {
                        if (fonctionnalites.Any(f => string.Equals(f.Code, IdentifiantsFonctionnalites.Revision.RevisionModuleEmprunts)))
                        {
                            BusinessResult brModuleEmprunts;
                            var aVueModuleEmprunt = ServiceProviderHelper<IEmpruntCalculChargesService>.Instance.VerifierPresenceVisaModule(dossierId, dateFinExercice, out brModuleEmprunts);
                            brPossibleCloture.Merge(brModuleEmprunts);
                            if (brPossibleCloture.IsSuccess && !aVueModuleEmprunt)
                            {
                                brPossibleCloture.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Cloture.ErreurVisaEmprObligatoire, "ComptaGenerale.Periodes.Exercices.ErreursCloture.ErreurVisaEmpruntObligatoire");
                                brPossibleCloture.Value = false;
                            }
                        }
                    }
                }
            }

            return brPossibleCloture;
        }
        #endregion

        /// <summary>
        /// True only for a recurrent closing whose next year exists and whose backup file, found
        /// under the dossier directory, is on disk. As a side effect it stores that path in
        /// CheminFichierExerciceSupprime, which RecreerExerciceSuiteDeclotureN2 reads later.
        /// </summary>
        private bool DoitLancerRecreationExerciceSuiteDeclotureN2()
        {
            bool doitLancer = false;
            if (TypesCloture.HasFlag(TypeCloture.Recurrente) && this.ExerciceN1 != null)
            {
                BusinessResult<string> brDonnerRepertoireDossierParId = ServiceProviderHelper<IDossierService>.Instance.ObtenirRepertoireDossierParId(DossierId);
                if (brDonnerRepertoireDossierParId.IsSuccess)
                {
                    this.CheminFichierExerciceSupprime = DeclotureRules.ChercherCheminSauvegardeExercice(this.ExerciceN1, ApplicationHelper.ObtenirRepertoireDossier(brDonnerRepertoireDossierParId.Value));
                    // EnumerableHelper.IsNullOrEmpty is applied to the path string as a sequence
                    // of characters. An empty path therefore counts as no backup.
                    if (!EnumerableHelper.IsNullOrEmpty(this.CheminFichierExerciceSupprime) && System.IO.File.Exists(this.CheminFichierExerciceSupprime))
                    {
                        doitLancer = true;
                    }
                }
            }

            return doitLancer;
        }

        /// <summary>
        /// The base version always refuses, with an error naming the year's CodeAlpha. A derived
        /// class that supports recreation must override it for the step to pass the checks.
        /// </summary>
        protected virtual BusinessResult<bool> EstPossibleLancerRecreationExerciceSuiteDeclotureN2()
        {
            var br = new BusinessResult<bool>
            {
                Value = false
            };
            br.AddError(COBusinessErrorKinds.DonneeIncorrecte, $"{RESX}.RecreationExerciceSuiteDeclotureN2", ExerciceCloture.CodeAlpha);
            return br;
        }

        #region Méthodes à redéfinir pour la Compta Générale
        /// <summary>
        /// Recréation de l'exercice supprimé lors de la clôture de l'exercice suivant
        /// </summary>
        protected BusinessResult RecreerExerciceSuiteDeclotureN2(ClotureEtatProcessus status)
        {
            // Any problem here becomes a warning plus the recreation flag in EtapesEnWarning
            // rather than an error, and the finally block always writes the outcome to the stored
            // state.
            var br = new BusinessResult();
            try
            {
                status.EtapeEnCours = EtapeProcessusCloture.RecreationExerciceDeclotureN2;
                this.OnProgressChanged(status);

                string datedebut, datefin;
                // The start and end of the deleted year are read from the backup path. They are
                // only used for the report text.
                DeclotureRules.ExtraireDateSauvegardeExercice(this.CheminFichierExerciceSupprime, out datedebut, out datefin);

                // The report lines built here are added to ContenuRapport, which
                // GenererRapportTraitement completes and saves.
                ContenuRapport += Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.Cloture.CreationExerciceRapport", datedebut, datefin);    // "Création d'exercice : Dates de l'exercice supprimé [" + dateSvgExo + "]" 
                ContenuRapport += Environment.NewLine;
                ContenuRapport += Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.Cloture.IntegrationFichierSvgRapport", this.CheminFichierExerciceSupprime);    // "Integration du fichier de sauvegarde [" + cheminFichierExerciceASupprimer + "]";
                ContenuRapport += Environment.NewLine + Environment.NewLine;

                // The same new id is given to the exchange run by the derived class and to the
                // report lookup below, so that the matching treatment report can be found.
                Guid id = Guid.NewGuid();

                BusinessResult brRecreationExercice = this.RecreerExerciceSuiteDeclotureN2Internal(id);
                if (!brRecreationExercice.IsSuccess)
                {
                    status.EtapesEnWarning |= EtapeProcessusCloture.RecreationExerciceDeclotureN2;

                    // Mise en violation de résultat de traitement
                    foreach (var violation in brRecreationExercice.Violations)
                    {
                        // Each error of the recreation is copied as a warning with its kind and
                        // message.
                        br.AddWarning(violation.ErrorKind, violation.Message);
                    }
                }

                // A report with state Warning or Error also flags the step. A missing report is
                // not treated as a problem.
                TreatmentReport trtReport = ChargerRapportEchangePrest(id);
                if (trtReport != null)
                {
                    if (trtReport.TreatmentState == TreatmentState.Warning || trtReport.TreatmentState == TreatmentState.Error)
                    {
                        status.EtapesEnWarning |= EtapeProcessusCloture.RecreationExerciceDeclotureN2;

                        br.AddWarning(COBusinessErrorKinds.ErreurInattendue, $"{RESX}.ErreurRecreationExerciceSupprime");
                    }
                }
            }
            catch (Exception ex)
            {
                status.EtapesEnWarning |= EtapeProcessusCloture.RecreationExerciceDeclotureN2;
                br.AddWarning(COBusinessErrorKinds.ErreurInattendue, $"{RESX}.ExceptionRecreationExerciceSupprime", ex.Message);
            }
            finally
            {
                // Sauvegarde des codes erreurs dans l'état du processus
                ClotureEtatProcessusRules.MergeBusinessResult(status, br, true);
                br.Merge(ServiceProviderHelper<IClotureService>.Instance.MettreAJourEtatProcessus(status));
                this.OnProgressChanged(status);
            }

            return br;
        }

        /// <summary>
        /// Code spécifique à redéfinir pour creéer l'exercice supprimé
        /// </summary>
        protected virtual BusinessResult RecreerExerciceSuiteDeclotureN2Internal(Guid identifiantEchange)
        {
            // The base version does nothing and succeeds. Derived classes put the actual
            // recreation here.
            return new BusinessResult();
        }

        /// <summary>
        /// Asks the treatment-report service for a single report by domain, id, the treatment type
        /// TIRecreationExerciceSuppression and the running assembly version. It deserializes the
        /// stream with DataContractSerializer and returns the first report, or null when the call
        /// fails or returns none.
        /// </summary>
        private TreatmentReport ChargerRapportEchangePrest(Guid identifiant)
        {
            TreatmentReport rapport = null;

            // Recherche des informations sur le traitement en ligne
            TreatmentReportParameters parameters = new TreatmentReportParameters();
            parameters.TreatmentReports = new List<TreatmentReport>();
            parameters.TreatmentReports.Add(new TreatmentReport()
            {
                DomainId = this.Dossier.DomaineId,

                Id = identifiant,
                TreatmentType = new TreatmentType { Id = (short)EnumHelper.GetNumericValue(EnumTreatmentType.TIRecreationExerciceSuppression) },
                VersionApplication = Assembly.GetExecutingAssembly().GetName().Version.ToString()
            });

            using (StreamResponse streamResponse = ServiceProviderHelper<ITreatmentReportService>.Instance.Load(parameters))
            {
                if (streamResponse.Br.IsSuccess)
                {
                    TreatmentReportResponse response = (TreatmentReportResponse)new DataContractSerializer(typeof(TreatmentReportResponse)).ReadObject(streamResponse.Stream);
                    if (response != null && !EnumerableHelper.IsNullOrEmpty(response.TreatmentReports))
                    {
                        // Il n'y a pas de chargement de rapports, donc 1 seul rapport.
                        rapport = response.TreatmentReports[0];
                    }
                }
            }

            return rapport;
        }
        #endregion

        #region Méthodes protected

        /// <summary>
        /// Donne l'état du processus de clôture en cours.
        /// </summary>
        /// <returns>Retourne l'état sous forme d'un objet <see cref="ClotureEtatProcessus" />.</returns>
        protected ClotureEtatProcessus DonnerEtatProcessus()
        {
            // Returns null both when no state is stored and when the read fails. ExecuterCloture
            // stops polling on null.
            ClotureEtatProcessus status = null;
            BusinessResult<ClotureEtatProcessus> br = ServiceProviderHelper<IClotureService>.Instance.DonnerEtatProcessusCloture(this.DossierId, this.ExerciceId);
            if (br.IsSuccess)
            {
                status = br.Value;
            }

            return status;
        }

        /// <summary>
        /// Déclenche l'évènement <see cref="ProgressChanged " />.
        /// </summary>
        /// <param name="etatProcessus">L'état de progression de la clôture.</param>
        protected void OnProgressChanged(ClotureEtatProcessus etatProcessus)
        {
            // The handler runs on the calling thread, which is the polling thread during
            // ExecuterCloture.
            if (this.ProgressChanged != null)
            {
                this.ProgressChanged(this, new ClotureEtatProcessusEventArgs(etatProcessus));
            }
        }

        /// <summary>
        /// Déclenche l'évènement <see cref="ProgressChanged " />.
        /// </summary>
        /// <remarks>L'état est recherché en base.</remarks>
        protected virtual void OnProgressChanged()
        {
            // Unlike the other overload, this one reads the state from the server before raising
            // the event.
            if (this.ProgressChanged != null)
            {
                this.ProgressChanged(this, new ClotureEtatProcessusEventArgs(DonnerEtatProcessus()));
            }
        }

        /// <summary>
        /// Génère et enregistre le rapport de traitement de la clôture.
        /// </summary>
        /// <param name="brResultatCloture">Résultat de la clôture.</param>
        protected void GenererRapportTraitement(BusinessResult<ResultatCloture> brResultatCloture)
        {
            // Reports are saved only for recurrent closings ending in Succes or
            // SuccesAvecAvertissement. The text is ContenuRapport followed by every violation
            // message, and the end date falls back to now when FinaliserCloture never set DateFin.
            // Any exception is swallowed.
            if (this.TypesCloture.HasFlag(TypeCloture.Recurrente))
            {
                if (brResultatCloture.Value == ResultatCloture.Succes || brResultatCloture.Value == ResultatCloture.SuccesAvecAvertissement)
                {
                    try
                    {
                        this.ContenuRapport += brResultatCloture.GetAllViolationMessages();

                        var traitement = new TreatmentReport
                        {
                            Comment = this.ContenuRapport.ToCharArray(),
                            ComputerName = Environment.MachineName,
                            DomainId = ClientContext.Current.DomainId,
                            FunctionalId = this.ExerciceCloture.Id,
                            Id = Guid.NewGuid(),
                            StartDate = DateDemarrage,
                            EndDate = DateFin ?? DateTime.Now,
                            Title = Lanlavik.ApplicationResources.Instance.GetString(RESX + ".LibelleRapportTraitement", this.ExerciceCloture.DtDeb.ToShortDateString(), this.ExerciceCloture.DtFin.ToShortDateString()),
                            TreatmentState = ClotureEtatProcessusRules.ObtenirEtatTraitementResultat(brResultatCloture),
                            Grouping = this.Dossier.Code,
                            UserCode = ClientContext.Current.AuthenticatedUser.Login,
                            TreatmentType = new TreatmentType() { Id = (short)EnumHelper.GetNumericValue(EnumTreatmentType.Cloture) },
                            TreatmentReportInformations = new System.Collections.ObjectModel.Collection<TreatmentReportInformation>(),
                            VersionApplication = Assembly.GetExecutingAssembly().GetName().Version.ToString()
                        };

                        // Sauvegarde du rapport
                        ServiceProviderHelper<IClotureService>.Instance.AjouterRapportTraitement(traitement);
                    }
                    catch (Exception)
                    {
                        // Erreur de gestion du rapport de traitement mais il faut continuer le traitement qui à eu lieu sans problème.
                    }
                }
            }
        }

        /// <summary>
        /// Gère une erreur en envoyant les messages à l'interface utilisateur.
        /// </summary>
        /// <param name="e">Exception à transmettre.</param>
        /// <returns>Retourne un objet <see cref="BusinessResult"/>.</returns>
        protected BusinessResult GererException(Exception e)
        {
            // The exception is traced, then turned into an ErreurInattendue error with its
            // message. That error is also stored in the process state unless the state is missing
            // or Cancelled. Failures while doing so are swallowed, so the method always returns
            // the error result.
            Trace.Write(e, TraceLevel.Verbose, ExceptionUserImpact.Unknown);
            BusinessResult br = new BusinessResult();

            //  En cas d'exception dans ce bloc il faut rendre la main car on répercute une exception levée dans un bloc "finally".
            try
            {
                br.AddError(COBusinessErrorKinds.ErreurInattendue, e.Message);

                ClotureEtatProcessus status = this.DonnerEtatProcessus();

                if (status != null && status.Etat != WorkStateProcessus.Cancelled)
                {
                    // Sauvegarde des codes erreurs dans l'état du processus
                    ClotureEtatProcessusRules.MergeBusinessResult(status, br, true);
                    br.Merge(ServiceProviderHelper<IClotureService>.Instance.MettreAJourEtatProcessus(status));
                }
            }
            catch (Exception)
            {
            }

            return br;
        }
        #endregion

    }
}
