/*
 * Reopens a closed accounting year of a dossier and, as the context parameters ask, its
 * fixed-asset, loan/contract and stock modules. The constructor loads the dossier and the year and
 * throws ArgumentException if either cannot be loaded. EstPossibleLancerDecloture runs the checks.
 * LancerDecloture then does the work in a fixed order: harmonise with the following year, notify
 * the interop side, reopen the year through the closing service, reopen the modules, record a
 * treatment report and refresh the caches. The context, the year list, the following year and the
 * module flag are loaded lazily and kept in fields for the life of the instance. Each step merges
 * into a BusinessResult, and later steps test IsSuccess before they run.
 */
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ApiConnect;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Helper;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Interop;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Manager du Decloture.
    /// </summary>
    public class DeclotureManager
    {
        /// <summary>
        /// Takes the context given to the constructor, which may be null; Context then creates one
        /// on first use.
        /// </summary>
        private IObjectProvider _context;

        /// <summary>
        /// Identifiant du dossier pour la décloture.
        /// </summary>
        protected Guid DossierId { get; private set; }

        /// <summary>
        /// Identifiant de l'exercice à decloturer.
        /// </summary>
        protected Guid ExerciceId { get; private set; }

        /// <summary>
        /// Objet contenant les paramètres du contexte.
        /// </summary>
        protected ParamContexteDecloture ParamContexteDecloture { get; private set; }

        /// <summary>
        /// L'exercice à clôturer.
        /// </summary>
        protected Exercice ExerciceDecloture { get; private set; }

        /// <summary>
        /// Le dossier courant.
        /// </summary>
        protected Dossier Dossier { get; private set; }

        /// <summary>
        /// Le contexte.
        /// </summary>
        protected IObjectProvider Context
        {
            get
            {
                // A null context is replaced by a new ObjectContext, which is reused afterwards,
                // so every data provider used in InvaliderCaches comes from the same context.
                if (null == _context)
                {
                    _context = new ObjectContext(null);
                }
                return _context;
            }
        }

        private Exercice _exerciceN1;

        /// <summary>
        /// Obtient l'exercice suivant de celui en cours d'ouverture.
        /// </summary>
        protected Exercice ExerciceN1
        {
            get
            {
                // A null result is not cached, so the lookup runs again on each access. That
                // happens when the year list failed to load or when the reopened year has no
                // following year.
                if (null == _exerciceN1 && null != ListeExercice)
                {
                    _exerciceN1 = ExerciceRules.ObtenirExerciceSuivant(ListeExercice, ExerciceId);
                }
                return _exerciceN1;
            }
        }

        private List<Exercice> _listeExercice;
        private List<Exercice> ListeExercice
        {
            get
            {
                if (_listeExercice == null)
                {
                    // The list is loaded through the service on first access only. A failed load
                    // leaves the field null, so the next access retries and callers must cope with
                    // null.
                    var brListe = ServiceProviderHelper<IExerciceService>.Instance.ChargerListeExercice(DossierId);
                    if (brListe.IsSuccess)
                    {
                        this._listeExercice = brListe.Value;
                    }
                }
                return _listeExercice;
            }
        }
        private bool? _estModuleImmobilisationActivable;

        private bool EstModuleImmobilisationActivable
        {
            get
            {
                // This reads the preferences through a fresh ObjectContext, not through Context.
                // If the load fails, the flag stays unset and is retried on the next access.
                if (!_estModuleImmobilisationActivable.HasValue)
                {
                    var br = new ObjectContext(null).InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(DossierId);
                    if (br.IsSuccess)
                    {
                        _estModuleImmobilisationActivable = ModuleAccesImmobilisationsVersWebRules.EstActivable(br.Value);
                    }
                }
                // While the preferences cannot be loaded, the web fixed-asset module counts as not
                // activatable.
                return _estModuleImmobilisationActivable ?? false;
            }
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="context">Le contexte.</param>
        /// <param name="dossierId">Identifiant du dossier pour la décloture.</param>
        /// <param name="exerciceId">Identifiant de l'exercice à decloturer.</param>
        /// <param name="paramContexte">Paramètre du contexte.</param>
        public DeclotureManager(IObjectProvider context, Guid dossierId, Guid exerciceId, ParamContexteDecloture paramContexte)
        {
            // _context is assigned before Context is first read below, so the caller's context is
            // the one used to load the dossier.
            DossierId = dossierId;
            ExerciceId = exerciceId;
            ParamContexteDecloture = paramContexte;
            this._context = context;

            // Récupération du dossier
            var brDossier = this.Context.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(dossierId);
            // A failed load or a null dossier aborts construction, so an existing instance always
            // has Dossier and ExerciceDecloture set.
            if (brDossier.IsSuccess && brDossier.Value != null)
            {
                Dossier = brDossier.Value;
            }
            else
            {
                throw new ArgumentException("Le dossier n'a pas pu être récupéré");
            }

            // Récupération de l'exercice à décloturer
            var brExo = ServiceProviderHelper<IExerciceService>.Instance.DonnerExerciceParId(dossierId, exerciceId);
            if (brExo.IsSuccess && brExo.Value != null)
            {
                ExerciceDecloture = brExo.Value;
            }
            else
            {
                throw new ArgumentException("L'exercice de déclôture n'a pas pu être récupéré");
            }
        }

        /// <summary>
        /// Effectuer les vérifications pour la possibilité de lancer la décloture d'un exercice.
        /// </summary>
        /// <returns>Le résultat de l'opération.</returns>
        public BusinessResult EstPossibleLancerDecloture()
        {
            // The year list is loaded directly from the service here, not through the cached
            // ListeExercice property.
            var br = new BusinessResult();
            var brListe = ServiceProviderHelper<IExerciceService>.Instance.ChargerListeExercice(DossierId);
            br.Merge(brListe);
            if (brListe.IsSuccessAndNotNull)
            {
                // Its value is passed on to DeclotureRules together with the year list.
                var brDossier = ServiceProviderHelper<IExerciceService>.Instance.DonnerCodeExerciceBasculeGestionTiers(Dossier.Code);
                br.Merge(brDossier);
                if (br.IsSuccess)
                {
                    var brClotureImmo = EstDeclotureImmoPossible();
                    br.Merge(brClotureImmo);

                    if (br.IsSuccess)
                    {
                        // Reopening fixed assets is allowed only when it was requested and either
                        // the web module is activatable or interop is authorised. For example,
                        // with EstDeclotureImmos true but both of those false, the rules receive
                        // false, and brClotureImmo.Value is also false.
                        var isAutoriseDeclotureImmo = this.ParamContexteDecloture.EstDeclotureImmos && (EstModuleImmobilisationActivable || ApplicationHelper.EstInteropAutorise);
                        br.Merge(DeclotureRules.EstPossibleDecloturerExercice(
                            DossierId,
                            ExerciceId,
                            brListe.Value,
                            brDossier.Value,
                            isAutoriseDeclotureImmo,
                            this.ParamContexteDecloture.EstDeclotureStocks,
                            this.ParamContexteDecloture.EstDeclotureEmpruntsContrats,
                            brClotureImmo.Value));
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// Lancer la décloture di'un exercice.
        /// </summary>
        /// <returns>Le résultat de l'opératio</returns>
        public BusinessResult<bool> LancerDecloture(bool supprimerSituationHarmonisation)
        {
            // The report is created before any step runs, so its StartDate covers the whole
            // operation.
            var br = new BusinessResult<bool>();
            var rapport = InitialiserRapportTraitement();

            // Harmonisation needs a following year. For the last year of the dossier this step is
            // skipped.
            if (ExerciceN1 != null)
            {
                br.Merge(ServiceProviderHelper<IClotureService>.Instance.HarmoniserPCPourDecloture(DossierId, ExerciceDecloture.Id, ExerciceN1.Id));
            }

            // Under interop, the external side is told that the year is open again before the
            // local reopening runs.
            if (br.IsSuccess && ApplicationHelper.EstInteropAutorise)
            {
                using (var exercicesInteropServiceSender = new ExercicesInteropServiceSender())
                {
                    br.Merge(exercicesInteropServiceSender.ModifierExercice(
                        ExerciceDecloture.Code,
                        ExerciceDecloture.DtDeb,
                        ExerciceDecloture.DtFin,
                        ExerciceDecloture.CodeAlpha,
                        Enumerations.EtatExercice.Ouvert,
                        false));
                }
            }

            // br.Value comes only from the closing service. If an earlier step failed, it keeps
            // its default of false.
            if (br.IsSuccess)
            {
                var brDecloture = ServiceProviderHelper<IClotureService>.Instance.DecloturerExercice(DossierId, ExerciceDecloture.Id,
                                                                                                 ParamContexteDecloture.SupprimerANouveaux,
                                                                                                 ParamContexteDecloture.SupprimerExtournes,
                                                                                                 supprimerSituationHarmonisation);
                br.Merge(brDecloture);
                br.Value = brDecloture.Value;
            }

            // The modules are reopened according to the returned Value, not IsSuccess.
            if (br.Value)
            {
                br.Merge(LancerDeclotureModules());
            }

            // The report is completed and saved, and the caches are invalidated, whether or not
            // the earlier steps succeeded.
            CompleterRapportTraitement(rapport, br);
            br.Merge(CloreRapportTraitement(rapport, br));

            InvaliderCaches();

            return br;
        }

        /// <summary>
        /// Reads the dossier's accounting-file id, asks the web fixed-asset connector for its
        /// migration date, and sets Value to true when that date is on or before the year start,
        /// comparing dates only. A migration on the same day as the year start gives true, one
        /// after it gives false. If there is no id or no date, Value stays false.
        /// </summary>
        public static BusinessResult<bool> PeutDecloturerModuleImmoWeb(IApiConnectManager connexion, Guid dossierId, DateTime dateDebutExercice)
        {
            var det = new BusinessResult<bool>();

            var brDossier = ServiceProviderHelper<Compta.ComptaGenerale.Administrations.Dossiers.IDossierEntrepriseService>.Instance.ObtenirAccountingFileId(dossierId);
            det.Merge(brDossier);

            if (brDossier.IsSuccessAndNotNull)
            {
                BusinessResult<DateTime?> brDateMigration;
                brDateMigration = new BusinessResult<DateTime?>();
                // The asynchronous connector call runs on the thread pool and the caller blocks
                // until it completes. Its result is merged with MergeAll into brDateMigration.
                Task.Run(async () => brDateMigration.MergeAll(
                    await new ConnecteurImmobilisationsWeb(connexion.AuthToken, brDossier.Value.Value.ToString(), ClientContext.Current.InstalledLicence).ObtenirDateMigration(brDossier.Value.Value)))
                    .GetAwaiter()
                    .GetResult();

                det.Merge(brDateMigration);
                if (brDateMigration.IsSuccessAndNotNull)
                {
                    // A null migration date leaves det.Value at false, which blocks reopening on
                    // the web path.
                    if (brDateMigration.Value != null)
                    {
                        det.Value = DateHelper.IsLessThanOrEqualTo(brDateMigration.Value.Value, dateDebutExercice, DateComparisonType.DateOnly);
                    }
                }
            }

            return det;
        }

        /// <summary>
        /// Clears the cached dossier, years, periods and working periods. It then reloads the
        /// journal and account lists for the reopened year and for the following year when there is
        /// one.
        /// </summary>
        private void InvaliderCaches()
        {
            Context.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).InvaliderCacheDossierCourant();
            Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).InvaliderCache();
            Context.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).InvaliderCachePeriode();
            Context.InstanceFor<PeriodeTravailDataProvider>(PeriodeTravailDataProvider.Description).ViderCache();
            Context.InstanceFor<JournalDataProvider>(JournalDataProvider.Description).RechargerrListeJournalAsync(DossierId, ExerciceDecloture.Id);
            if (ExerciceN1 != null)
            {
                Context.InstanceFor<JournalDataProvider>(JournalDataProvider.Description).RechargerrListeJournalAsync(DossierId, ExerciceN1.Id);
            }
            Context.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).RechargerListeCompteAsync(DossierId, ExerciceDecloture.Id);
            if (ExerciceN1 != null)
            {
                Context.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).RechargerListeCompteAsync(DossierId, ExerciceN1.Id);
            }
        }

        #region Immobilisations

        /// <summary>
        /// The value stays false unless fixed-asset reopening was requested. An activatable web
        /// module gives true without a remote call. Otherwise interop is asked. With neither, the
        /// result is false and carries no error.
        /// </summary>
        private BusinessResult<bool> EstDeclotureImmoPossible()
        {
            var br = new BusinessResult<bool> { Value = false };
            if (ParamContexteDecloture.EstDeclotureImmos)
            {
                if(EstModuleImmobilisationActivable)
                {
                    br.Value = true;
                }
                else if (ApplicationHelper.EstInteropAutorise)
                {
                    using (var interop = new ClotureInteropServiceSender(this.Context))
                    {
                        var brInterop = interop.EstPossibleDeclotureImmo(ExerciceDecloture.Code);
                        br.Merge(brInterop);

                        if (br.IsSuccess)
                        {
                            br.Value = brInterop.Value;
                        }
                    }
                }
            }

            return br;
        }
        
        #endregion Immobilisations

        #region Autres Modules

        /// <summary>
        /// Each module step merges into the same result, so a failure in one does not stop the
        /// next.
        /// </summary>
        private BusinessResult LancerDeclotureModules()
        {
            var br = new BusinessResult();
            if (ParamContexteDecloture.EstDeclotureImmos)
            {
                br.Merge(DecloturerImmobilisation());
            }
            if (ParamContexteDecloture.EstDeclotureEmpruntsContrats)
            {
                br.Merge(DecloturerEmpruntsContrats());
            }
            // The stock step also runs when the Stocks licence module is not active, even if stock
            // reopening was not requested.
            if (ParamContexteDecloture.EstDeclotureStocks || !DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.Stocks))
            {
                br.Merge(DecloturerStocks());
            }

            return br;
        }

        private BusinessResult DecloturerEmpruntsContrats()
        {
            return ServiceProviderHelper<IClotureService>.Instance.DecloturerEmpruntContrat(DossierId, ExerciceDecloture.Id, string.Empty);
        }

        private BusinessResult DecloturerStocks()
        {
            var br = new BusinessResult();
            // Outside interop nothing is done and an empty result is returned. The year's stock
            // state is set to Ouvert only after the interop call succeeds.
            if (ApplicationHelper.EstInteropAutorise)
            {
                using (var stockInteropServiceSender = new ClotureInteropServiceSender(this.Context))
                {
                    br.Merge(stockInteropServiceSender.DecloturerStock(ExerciceDecloture.Code));
                    if(br.IsSuccess)
                    {
                        br.Merge(ServiceProviderHelper<IExerciceService>.Instance.MettreAJourEtatExerciceStocks(DossierId, ExerciceDecloture.Id, Enumerations.EtatExercice.Ouvert));
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// clotureDone records whether the module was actually reopened: on the web path it comes
        /// from the referential check's Value, and on the interop path from the call's success. If
        /// neither path applies, it stays false and the year's fixed-asset state is not changed.
        /// </summary>
        private BusinessResult DecloturerImmobilisation()
        {
            var br = new BusinessResult();
            var clotureDone = false;

            if (EstModuleImmobilisationActivable)
            {
                var brCloture = this.ControlerEtMettreAJourReferencielWeb();
                br.Merge(brCloture);
                clotureDone = brCloture.Value;
            }
            else if (ApplicationHelper.EstInteropAutorise)
            {
                using (var immoInteropServiceSender = new ClotureInteropServiceSender(this.Context))
                {
                    BusinessResult brInterop = immoInteropServiceSender.DecloturerImmobilisation(ExerciceDecloture.Code);
                    br.Merge(brInterop);
                    clotureDone = brInterop.IsSuccess;
                }
            }

            if (br.IsSuccess && clotureDone)
            {
                br.Merge(ServiceProviderHelper<IExerciceService>.Instance.MettreAJourEtatExerciceImmos(DossierId, ExerciceDecloture.Id, Enumerations.EtatExercice.Ouvert));
            }

            return br;
        }

        /// <summary>
        /// Opens an MSAL connection for the dossier and waits synchronously for the fixed-asset
        /// referential to be migrated to the web. Only on success does it check the migration date
        /// against the start of the year.
        /// </summary>
        private BusinessResult<bool> ControlerEtMettreAJourReferencielWeb()
        {
            var brClotureFull = new BusinessResult<bool>();

            var brInit = ConnexionMsalHelper.CreerConnexionMsal(DossierId);
            brClotureFull.Merge(brInit);

            if (brInit.IsSuccessAndNotNull)
            {
                brClotureFull.Merge(MigrateurReferentielVersWeb.MigrerReferentielImmobilisation(new ConnecteurReferentielWeb(brInit.Value, ClientContext.Current.InstalledLicence), new MigrateurReferentielVersJson(), DossierId, true, false).GetAwaiter().GetResult());

                if (brClotureFull.IsSuccess)
                {
                    // The merged result's Value is what DecloturerImmobilisation reads as
                    // clotureDone.
                    brClotureFull.MergeAll(PeutDecloturerModuleImmoWeb(brInit.Value, DossierId, this.ExerciceDecloture.DtDeb));
                }
            }

            return brClotureFull;
        }

        /// <summary>
        /// Builds the report for the operation type AnnulationCloture. It is titled with the year's
        /// start and end dates, grouped by dossier code, tied to the year's id, and starts in state
        /// InProgress.
        /// </summary>
        private TreatmentReport InitialiserRapportTraitement()
        {
            var report = new TreatmentReport();
            report.ComputerName = Environment.MachineName;
            report.DomainId = ClientContext.Current.DomainId;
            report.FunctionalId = ExerciceDecloture.Id;
            report.Id = Guid.NewGuid();
            report.StartDate = DateTime.Now;
            report.Title = ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.DeclotureExerciceForm.LibelleRapportTraitement", ExerciceDecloture.DtDeb.ToShortDateString(), ExerciceDecloture.DtFin.ToShortDateString());
            report.TreatmentState = TreatmentState.InProgress;
            report.Grouping = Dossier.Code;
            report.UserCode = ClientContext.Current.AuthenticatedUser.Login;
            report.TreatmentType = new TreatmentType { Id = (short)EnumHelper.GetNumericValue(EnumTreatmentType.AnnulationCloture) };
            report.TreatmentReportInformations = new System.Collections.ObjectModel.Collection<TreatmentReportInformation>();
            report.VersionApplication = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            return report;
        }

        private static void CompleterRapportTraitement(TreatmentReport rapport, BusinessResult br)
        {
            // The comment holds every violation message from the operation, as a char array.
            rapport.Comment = br.GetAllViolationMessages().ToCharArray();
        }

        private static BusinessResult CloreRapportTraitement(TreatmentReport rapport, BusinessResult<bool> br)
        {
            rapport.EndDate = DateTime.Now;
            // The state maps as follows: success gives Success; errors while the year itself was
            // reopened (Value true) give Warning; errors with Value false give Error.
            rapport.TreatmentState = br.IsSuccess ? TreatmentState.Success : TreatmentState.Error;

            if (rapport.TreatmentState == TreatmentState.Error && br.Value)
            {
                rapport.TreatmentState = TreatmentState.Warning;
            }

            // The result of saving the report is returned, and LancerDecloture merges it into its
            // own result.
            return ServiceProviderHelper<IClotureService>.Instance.AjouterRapportTraitement(rapport);
        }

        #endregion Autres Modules
    }
}
