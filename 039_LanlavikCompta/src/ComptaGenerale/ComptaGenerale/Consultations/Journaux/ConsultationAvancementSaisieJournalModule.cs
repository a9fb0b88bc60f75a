/*
 * Shows, for one exercise of the current dossier, a grid of journals with per-month counts of
 * entries (NbEcri) and movements (NbMvt), and opens the journal consultation for a chosen cell.
 * Loads come from Manager_LoadExecuted, the filter or a received notification, and all end in
 * ActualisationFenetre. It streams rows from the service, maps them to UI rows and sets
 * _nombreDeMoisActuel from the first row. That count drives the 24 month headers, the column
 * visibility list and the declared sums read by the TotalMoisN properties. Opening a cell goes
 * through OuvrirConsultationJournal, which switches to a situation-period path when the journal is
 * of situation type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Windows;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationAvancementSaisieJournal;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Interop;
using Lanlavik.Data;
using Lanlavik.Reporting.Rendering;
using Lanlavik.Reporting.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.Periodes.Listes;
using Lanlavik.Compta.ComptaGenerale.Periodes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux
{
    /// <summary>
    /// Works with a fixed maximum of 24 month columns. Headers, visibility entries and total
    /// properties each come in sets of 24, and only the first _nombreDeMoisActuel of each hold data
    /// after a load.
    /// </summary>
    public class ConsultationAvancementSaisieJournalModule : CFGIPListAvecFiltreModule<ConsultationAvancementSaisieJnlUI, ConsultationAvancementSaisieJournal.ConsultationAvancementSaisieJnlUIView, FiltresConsultationAvancementJnx, FiltresConsultationAvancementJnxView>, INotificationModule, IContexteInitialiseur<ContexteInformationJnl>
    {
        /// <summary>
        /// Command that opens the whole-exercise consultation. Its static handler receives the
        /// module as e.EntityView and passes month -1, which falls outside every month column and
        /// so selects the exercise-wide branch of OuvrirConsultationJournal.
        /// </summary>
        public static readonly ConsultationAvancementSaisieJournalModule.ViewCommandProperty<ConsultationAvancementSaisieJournalModule> ConsulterJournalCommandProperty = new ConsultationAvancementSaisieJournalModule.ViewCommandProperty<ConsultationAvancementSaisieJournalModule>("ConsulterJournalCommand", new EventHandler<ViewCommandExecutedEventArgs<ConsultationAvancementSaisieJournalModule>>(ConsultationAvancementSaisieJournalModule.ConsulterJournalCommandProperty_Execute), Array.Empty<IExtendedInputGesture>());

        /// <summary>
        /// Command whose handler does nothing but raise OnFocusCelluleApresJournalDuMois, leaving
        /// the subscribed view to act on the cell.
        /// </summary>
        public static readonly ConsultationAvancementSaisieJournalModule.ViewCommandProperty<ConsultationAvancementSaisieJournalModule> ConsulterJournalDuMoisCommandProperty = new ConsultationAvancementSaisieJournalModule.ViewCommandProperty<ConsultationAvancementSaisieJournalModule>("ConsulterJournalDuMoisCommand", new EventHandler<ViewCommandExecutedEventArgs<ConsultationAvancementSaisieJournalModule>>(ConsultationAvancementSaisieJournalModule.ConsulterJournalDuMoisCommandProperty_Execute), Array.Empty<IExtendedInputGesture>());

        /// <summary>
        /// Cached column visibility list. It is set to null whenever the month count may have
        /// changed, so that the next read through InitilisationVisibiliteMois rebuilds it from the
        /// new count.
        /// </summary>
        private List<Visibility> _listeDeVisible;

        /// <summary>
        /// Number of month columns holding data, taken from the first loaded row. Actualiser resets
        /// it to 0 before each reload. Headers, visibility, declared sums and the total getters all
        /// read it.
        /// </summary>
        private int _nombreDeMoisActuel;

        /// <summary>
        /// Last day of the month of the situation periods offered in the month lookup. It must be
        /// set before that lookup opens, because PeriodeEditionInteropServiceReceiver_Initialize
        /// reads it while the lookup initialises.
        /// </summary>
        private DateTime _dateDeFinSituation;

        /// <summary>
        /// Raised by ConsulterJournalDuMoisCommand with the command's own sender and arguments.
        /// </summary>
        public event EventHandler<EventArgs> OnFocusCelluleApresJournalDuMois;

        /// <summary>
        /// Backing field of NotificationManager, created on first access; the constructor's
        /// subscription is that first access.
        /// </summary>
        private NotificationManager _notificationManager;

        /// <summary>
        /// Created on the first read of ImprimerCommand and reused by every later read.
        /// </summary>
        private DelegateCommand _imprimerCommand;

        /// <summary>Constructeur</summary>
        public ConsultationAvancementSaisieJournalModule()
        {
            // Both handlers are attached once, here. Reading NotificationManager on the next line
            // creates the manager with its message filter before the subscription.
            this.Manager.LoadExecuted += new EventHandler<ExecutedEventArgs>(this.Manager_LoadExecuted);
            this.NotificationManager.OnDemandeTraiterMessagesRecusEvent += new EventHandler<TraiterMessagesNotificationRecusEventArgs>(this.NotificationManager_OnDemandeTraiterMessagesRecusEvent);
        }

        /// <summary>Lance la demande de traitement des messages recus pour NotificationManager_OnDemandeTraiterMessagesRecusEvent.</summary>
        /// <param name="sender">Paramètre sender pour NotificationManager_OnDemandeTraiterMessagesRecusEvent</param>
        /// <param name="e">Paramètre e pour NotificationManager_OnDemandeTraiterMessagesRecusEvent</param>
        private void NotificationManager_OnDemandeTraiterMessagesRecusEvent(object sender, TraiterMessagesNotificationRecusEventArgs e)
        {
            // A received notification reloads the grid with the exercise currently held in the
            // filter, not the dossier's default one.
            this.Actualiser();
        }

        /// <summary>Do something after the view has been initialized.</summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            // Runs the manager's default load with an empty object as argument;
            // Manager_LoadExecuted was attached to LoadExecuted in the constructor.
            this.Manager.LoadExecutedDefault(new object());
        }

        private void DeclarerSousTotaux()
        {
            // Clears the sums of a previous load, so that a smaller month count leaves no stale
            // TotalMoisN entries behind.
            if (this.CurrentItems.HasDataTotal)
            {
                this.CurrentItems.DataTotal.Clear();
            }

            // For each month column index i, declares two sums keyed with the 1-based number. With
            // 12 months, i = 0 gives TotalMois1 over Mois[0].NbEcri and TotalMois1Mvt over
            // Mois[0].NbMvt, up to TotalMois12 and TotalMois12Mvt, which with the two exercise
            // sums makes 26.
            for (int i = 0; i < this._nombreDeMoisActuel; i++)
            {
                int idx = i + 1;
                this.CurrentItems.DataTotal.AddSum("TotalMois" + (idx).ToString(CultureInfo.CurrentCulture), "Mois[" + i.ToString(CultureInfo.CurrentCulture) + "].NbEcri");
                this.CurrentItems.DataTotal.AddSum("TotalMois" + (idx).ToString(CultureInfo.CurrentCulture) + "Mvt", "Mois[" + i.ToString(CultureInfo.CurrentCulture) + "].NbMvt");
            }

            // Exercise-wide sums over each row's TotalExo; unlike the month sums, they are
            // declared whatever the month count, including 0.
            this.CurrentItems.DataTotal.AddSum("TotalEcriture", "TotalExo.NbEcri");
            this.CurrentItems.DataTotal.AddSum("TotalMouvement", "TotalExo.NbMvt");

            // Totals are initialised only once every sum is declared. The key names must match
            // those built in RecuperationValeurDataTotalEcriture and
            // RecuperationValeurDataTotalMvt.
            this.CurrentItems.InitTotals();
        }

        /// <summary>
        /// Returns true only when the journal of that code loads, passes the check, is found and
        /// has TypeJournal.Situation. A failed load or a missing journal gives false, so the caller
        /// takes the ordinary monthly path.
        /// </summary>
        private bool EstSituation(Guid exerciceId, string codeJnl)
        {
            BusinessResult<Journal> br = this.InstanceFor(JournalDataProvider.Description).ChargerJournal(EntreeComptaUIContext.DefaultContext.DossierId, exerciceId, codeJnl);
            if (this.CheckBusinessResult(br) && br.Value != null && br.Value.TypeJournal == TypeJournal.Situation)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds the date range for opening a consultation. The start is the filter exercise's
        /// start; the end is dateFin when given, otherwise the exercise end. If the exercise fails
        /// to load, the result carries its errors and Value keeps a default IntervalDate, so
        /// callers check the result before reading the dates.
        /// </summary>
        public BusinessResult<IntervalDate> ObtenirDateOuverture(DateTime? dateFin)
        {
            // On ramene la date de fin de l'exo sélectionner;
            BusinessResult<IntervalDate> resultat = new BusinessResult<IntervalDate>();
            resultat.Value = new IntervalDate();
            BusinessResult<Exercice> brExo = this.InstanceFor(ExerciceDataProvider.Description).ChargerExercice(EntreeComptaUIContext.DefaultContext.DossierId, this.Filtres.ExerciceId);
            resultat.Merge(brExo);
            if (resultat.IsSuccess && brExo.Value != null)
            {
                resultat.Value.DateDebut = brExo.Value.DtDeb;
                if (dateFin.HasValue)
                {
                    resultat.Value.DateFin = dateFin.Value;
                }
                else
                {
                    resultat.Value.DateFin = brExo.Value.DtFin;
                }
            }

            return resultat;
        }

        /// <summary>
        /// numeroMois is a 0-based month column index. A value outside 0 to 23, such as -1 from
        /// ConsulterJournalCommand, opens the whole exercise instead of one month.
        /// </summary>
        public void OuvrirConsultationJournal(int numeroMois)
        {
            Guid dossierId = EntreeComptaUIContext.DefaultContext.DossierId;
            Guid exerciceId = this.Filtres.ExerciceId;
            // The journal code comes from the grid's current row, so a row must be selected before
            // this runs.
            string codeJnl = this.CurrentItems.CurrentItem.CodeJnl;

            if (this.EstSituation(exerciceId, codeJnl))
            {
                this.OuvrirConsultationJournalSituation(numeroMois, dossierId, exerciceId);
            }
            else
            {
                // 24 is the largest number of month columns, matching the EnTeteMois and TotalMois
                // property sets.
                if (numeroMois >= 0 && numeroMois < 24)
                {
                    // Splits the column header on '/' and puts its first two parts after '01/',
                    // giving the first day of that month as parsed in the current culture; a
                    // header 'A/B' becomes '01/A/B'. The header must contain at least one '/', or
                    // the second index does not exist.
                    string[] libelleEnTete = Regex.Split(this.CurrentItems.CurrentItem.Mois[numeroMois].LibelleEnTete, "/", RegexOptions.None, Constants.RegexDefaultMatchTimeout);
                    DateTime dtDebMois = Convert.ToDateTime("01/" + libelleEnTete[0] + "/" + libelleEnTete[1], CultureInfo.CurrentCulture);
                    // The range ends on the last day of that same month, so the consultation
                    // covers exactly one calendar month.
                    DateTime dtFinMois = Convert.ToDateTime(DateTimeHelper.GetLastDayOfMonthDate(dtDebMois), CultureInfo.CurrentCulture);
                    ConsultationAvancementSaisieJournalModule.OuvertureConsultationJnl(codeJnl, dtDebMois, dtFinMois, null);
                }
                else
                {
                    // Outside any month column, the range is the whole filter exercise and no
                    // situation period is passed.
                    BusinessResult<IntervalDate> brRepere = this.ObtenirDateOuverture(null);
                    if (this.CheckBusinessResult(brRepere))
                    {
                        ConsultationAvancementSaisieJournalModule.OuvertureConsultationJnl(codeJnl, brRepere.Value.DateDebut, brRepere.Value.DateFin, null);
                    }
                }
            }
        }

        /// <summary>
        /// Chooses a situation period and a date range for a situation journal. With a month
        /// column, it looks for situation periods ending in that month; without one, it works over
        /// all situation periods of the exercise. One candidate opens directly, several open a
        /// single-selection lookup, none gives an error. Errors from each load and check are merged
        /// into result and shown once at the end.
        /// </summary>
        public void OuvrirConsultationJournalSituation(int numeroMois, Guid dossierId, Guid exerciceId)
        {
            BusinessResult result = new BusinessResult();

            BusinessResult<List<Periode>> brResult = this.InstanceFor(PeriodeDataProvider.Description).ChargerListePeriodeExercice(dossierId, exerciceId);
            result.Merge(brResult);

            if (result.IsSuccess)
            {
                // Only periods flagged EstSituation are candidates; other periods of the exercise
                // are ignored.
                List<Periode> periodesExercice = brResult.Value.Where(item => item.EstSituation).ToList();

                // No situation period and no month column is an error straight away. With a month
                // column and no period, the month branch runs instead and ends with the
                // month-level error, because the filtered list comes back empty.
                if (Equals(periodesExercice.Count, 0) && (numeroMois < 0 || numeroMois >= 24))
                {
                    result.AddError(BusinessErrorKindsCompta.Journaux.ErreurJnlSituationSansSituation, "ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationAvancementSaisieJournalForm.ErreurSituationExercice");
                }
                else
                {
                    // Month column chosen: the candidates are narrowed to periods whose end falls
                    // in that column's month.
                    if (numeroMois >= 0 && numeroMois < 24)
                    {
                        BusinessResult<PeriodeEditionInterop> brInterop = new BusinessResult<PeriodeEditionInterop>();
                        result.Merge(brInterop);

                        if (result.IsSuccess)
                        {
                            // numeroMois is used as an offset in months from the exercise start to
                            // find the column's month.
                            List<Periode> periodestest = this.ObtenirPeriodeDeSituationAuMois(periodesExercice, numeroMois);

                            // No situation period ends in this month column, so the month-level
                            // error is added and nothing opens.
                            if (Equals(periodestest.Count, 0))
                            {
                                result.AddError(BusinessErrorKindsCompta.Journaux.ErreurJnlSituationSansSituation, "ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationAvancementSaisieJournalForm.ErreurSituationMois");
                            }
                            else if (Equals(periodestest.Count, 1))
                            {
                                DateTime datefinPeriode = periodestest[0].DtFin.Date;
                                // Splits the end date text on '/' and puts its second and third
                                // parts after '01/'. The range therefore starts on the first day
                                // of the period's end month only when the current culture writes
                                // dates as day, then month, then year.
                                string[] libelleEnTete = Regex.Split(datefinPeriode.ToString(CultureInfo.CurrentCulture), "/", RegexOptions.None, Constants.RegexDefaultMatchTimeout);
                                DateTime dtDebMois = Convert.ToDateTime("01/" + libelleEnTete[1] + "/" + libelleEnTete[2], CultureInfo.CurrentCulture);
                                // The range closes on the period's own end date rather than the
                                // month end, and the period Id ties the consultation to that
                                // situation.
                                ConsultationAvancementSaisieJournalModule.OuvertureConsultationJnl(this.CurrentItems.CurrentItem.CodeJnl, dtDebMois, periodestest[0].DtFin, periodestest[0].Id);
                            }
                            else
                            {
                                // Several situation periods end in this month, so the user picks
                                // one in a single-selection situations lookup.
                                LookupHelper lookupHelperSignature = LookupHelper.CreateHelper();
                                lookupHelperSignature.KindId = "CO.Periodes.SituationsLookupKind";
                                lookupHelperSignature.IsMultiSelection = false;

                                // Stores the last day of the month of the first candidate, read by
                                // PeriodeEditionInteropServiceReceiver_Initialize to limit the
                                // lookup to this month. It must be set before ShowDialog.
                                this._dateDeFinSituation = DateTimeHelper.GetLastDayOfMonthDate(periodestest[0].DtFin).Value;

                                // Attached before ShowDialog so that the lookup receives the month
                                // range when it initialises.
                                SituationsLookupModule.LookupEvents[lookupHelperSignature].Initialize += this.PeriodeEditionInteropServiceReceiver_Initialize;

                                if (lookupHelperSignature.ShowDialog() == DialogResult.OK)
                                {
                                    // The lookup allows one selection, so the first selected key
                                    // is the chosen period's Guid.
                                    BusinessResult<Periode> brPeriode = this.InstanceFor(PeriodeDataProvider.Description).ChargerPeriodeParId(dossierId, (Guid)lookupHelperSignature.SelectedKeys[0]);
                                    result.Merge(brPeriode);

                                    if (result.IsSuccess)
                                    {
                                        // Same first-of-month computation as in the single-period
                                        // case, applied to the period chosen in the lookup.
                                        DateTime datefinPeriode = brPeriode.Value.DtFin.Date;
                                        string[] libelleEnTete = Regex.Split(datefinPeriode.ToString(CultureInfo.CurrentCulture), "/", RegexOptions.None, Constants.RegexDefaultMatchTimeout);
                                        DateTime dtDebMois = Convert.ToDateTime("01/" + libelleEnTete[1] + "/" + libelleEnTete[2], CultureInfo.CurrentCulture);
                                        ConsultationAvancementSaisieJournalModule.OuvertureConsultationJnl(this.CurrentItems.CurrentItem.CodeJnl, dtDebMois, brPeriode.Value.DtFin, brPeriode.Value.Id);
                                    }
                                }
                            }
                        }
                    }
                    else

                        // Ouvrir la consultation du journal avec la date de fin de l'exercice par default
                        if (periodesExercice.Count == 1)
                        {
                            // Exactly one situation period in the exercise: the range is the full
                            // exercise and that period's Id is passed with it.
                            BusinessResult<Lanlavik.Compta.ComptaGenerale.Common.IntervalDate> brRepere = this.ObtenirDateOuverture(null);
                            result.Merge(brRepere);
                            if (result.IsSuccess)
                            {
                                ConsultationAvancementSaisieJournalModule.OuvertureConsultationJnl(this.CurrentItems.CurrentItem.CodeJnl, brRepere.Value.DateDebut, brRepere.Value.DateFin, periodesExercice[0].Id);
                            }
                        }
                        else
                        {
                            BusinessResult<PeriodeEditionInterop> brInterop = new BusinessResult<PeriodeEditionInterop>();
                            result.Merge(brInterop);

                            if (result.IsSuccess)
                            {
                                // Several situation periods and no month column: the lookup is
                                // initialised by
                                // ConsultationAvancementSaisieJournalModule_Initialize with the
                                // full exercise range.
                                LookupHelper lookupHelperSignature = LookupHelper.CreateHelper();
                                lookupHelperSignature.KindId = "CO.Periodes.SituationsLookupKind";
                                lookupHelperSignature.IsMultiSelection = false;
                                SituationsLookupModule.LookupEvents[lookupHelperSignature].Initialize += this.ConsultationAvancementSaisieJournalModule_Initialize;
                                if (lookupHelperSignature.ShowDialog() == DialogResult.OK)
                                {
                                    BusinessResult<Periode> brPeriode = this.InstanceFor(PeriodeDataProvider.Description).ChargerPeriodeParId(dossierId, (Guid)lookupHelperSignature.SelectedKeys[0]);
                                    result.Merge(brPeriode);
                                    if (result.IsSuccess)
                                    {
                                        // The chosen period supplies only its Id; the dates still
                                        // span the whole exercise.
                                        BusinessResult<IntervalDate> brRepere = this.ObtenirDateOuverture(null);
                                        result.Merge(brRepere);
                                        if (result.IsSuccess)
                                        {
                                            ConsultationAvancementSaisieJournalModule.OuvertureConsultationJnl(this.CurrentItems.CurrentItem.CodeJnl, brRepere.Value.DateDebut, brRepere.Value.DateFin, brPeriode.Value.Id);
                                        }
                                    }
                                }
                            }
                        }
                }
            }

            // Shows, in one check, every error merged above, including those of the loads.
            this.CheckBusinessResult(result);
        }

        /// <summary>
        /// Fills the lookup parameters with the current dossier and the filter exercise's start and
        /// end. If the exercise fails to load, the parameters are left as the lookup supplied them.
        /// </summary>
        private void ConsultationAvancementSaisieJournalModule_Initialize(object sender, InitializeLookupModuleEventArgs<SituationsLookupModuleParams> e)
        {
            BusinessResult<IntervalDate> brRepere = this.ObtenirDateOuverture(null);
            if (this.CheckBusinessResult(brRepere) && brRepere.Value != null)
            {
                e.Params.DossierId = this.InstanceFor(ContextDossierCourant.Description).DossierCourant.Id;
                e.Params.DateDebutExercice1 = brRepere.Value.DateDebut;
                e.Params.DateFinExercice1 = brRepere.Value.DateFin;
            }
        }

        /// <summary>
        /// Returns the periods of listePeriode whose end falls in the month nbMoisSupplementaire
        /// months after the exercise start. With an offset of 2, the target is the exercise start
        /// moved two months. Each period's end is reduced to the first of its month and kept when
        /// NumberOfMonthsBetween with the target is 0. An empty list, or an exercise that fails to
        /// load, gives an empty result.
        /// </summary>
        private List<Periode> ObtenirPeriodeDeSituationAuMois(List<Periode> listePeriode, int nbMoisSupplementaire)
        {
            BusinessResult<IntervalDate> brRepere = this.ObtenirDateOuverture(null);

            List<Periode> resultat = new List<Periode>();
            if (this.CheckBusinessResult(brRepere) && brRepere.Value != null)
            {
                DateTime dtDebsits = brRepere.Value.DateDebut;
                dtDebsits = dtDebsits.AddMonths(nbMoisSupplementaire);

                // Traitement de la liste pour ne remonter que les bonnes périodes
                if (listePeriode.HasElement())
                {
                    foreach (Periode periode in listePeriode)
                    {
                        if (new DateTime(periode.DtFin.Year, periode.DtFin.Month, 1).NumberOfMonthsBetween(dtDebsits) == 0)
                        {
                            resultat.Add(periode);
                        }
                    }
                }
            }

            return resultat;
        }

        /// <summary>Ouvertures the consultation JNL.</summary>
        /// <param name="codeJnl">The code JNL.</param>
        /// <param name="dateDebut">The date debut.</param>
        /// <param name="dateFin">The date fin.</param>
        /// <param name="periodeSitationId">The periode sitation identifier.</param>
        private static void OuvertureConsultationJnl(string codeJnl, DateTime dateDebut, DateTime dateFin, Guid? periodeSitationId)
        {
            // Packs the journal code, the range and the optional situation period into the context
            // the journal consultation form receives; null means no situation period applies.
            ContexteConsultationJnl contexteConsult = new ContexteConsultationJnl()
            {
                Journal = codeJnl,
                DateDtConsultation = dateDebut,
                DateFinConsultation = dateFin,
                PeriodeSituationId = periodeSitationId,
            };

            ContexteInformationJnl contexteOuvertureJnl = new ContexteInformationJnl(contexteConsult);
            // Opens the consultation through the form proxy's shared instance; nothing comes back
            // to this module.
            ConsultationJournalFormProxy.Instance.Show(contexteOuvertureJnl);
        }

        /// <summary>
        /// Limits the lookup to one month, from the first day of _dateDeFinSituation's month to
        /// _dateDeFinSituation itself.
        /// </summary>
        private void PeriodeEditionInteropServiceReceiver_Initialize(object sender, InitializeLookupModuleEventArgs<SituationsLookupModuleParams> e)
        {
            // Writes the month and year with the default ToString and parses '01/month/year' in
            // the current culture. This yields the first day of the month when that culture reads
            // day, then month, then year.
            DateTime dtDebSit = DateTime.Parse("01/" + this._dateDeFinSituation.Month.ToString() + "/" + this._dateDeFinSituation.Year.ToString(), CultureInfo.CurrentCulture);
            e.Params.DossierId = this.InstanceFor(ContextDossierCourant.Description).DossierCourant.Id;
            e.Params.DateDebutExercice1 = dtDebSit;
            e.Params.DateFinExercice1 = this._dateDeFinSituation;
        }

        /// <summary>
        /// Initial load. Unlike Actualiser, it uses the dossier context's default exercise rather
        /// than the filter, and it does not reset the month count or cached visibility first.
        /// </summary>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            Wait wait = new Wait();
            // One-step gauge with the loading label as both title and message; it is stopped once
            // ActualisationFenetre returns.
            wait.Start(WaitDialogMode.Jauge, WaitOptions.None, 1, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationAvancementSaisieJournalForm.LibelleChgtEnCours"), ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationAvancementSaisieJournalForm.LibelleChgtEnCours"));

            Guid dossierId = EntreeComptaUIContext.DefaultContext.DossierId;
            ConsultationAvancementSaisieJnlParameters parametre = new ConsultationAvancementSaisieJnlParameters()
            {
                DossierId = dossierId,
                ExerciceId = this.InstanceFor(ContextDossierCourant.Description).IdentifiantExerciceParDefaut,
            };

            // The default Exercice object is passed along, so rows are mapped against it without
            // loading it again.
            Exercice exercice = this.InstanceFor(ContextDossierCourant.Description).ExerciceParDefaut;

            this.ActualisationFenetre(parametre, dossierId, exercice);

            wait.Stop();
        }

        /// <summary>
        /// Copies the month headers of the first row into EnTeteMois1 to EnTeteMois24. Indexes at
        /// or above _nombreDeMoisActuel are not in the dictionary and get an empty string, so with
        /// 12 months EnTeteMois13 to EnTeteMois24 are blank. An empty list leaves every header
        /// unchanged.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "J'ai besoin de l'existant, mettre des lambdas fait tout flipper")]
        private void InitilisationEnTete(List<ConsultationAvancementSaisieJnlUI> listeConsultationJnlUI)
        {
            if (listeConsultationJnlUI.HasElement())
            {
                Dictionary<int, string> entry = new Dictionary<int, string>();

                // Relies on the first row having at least _nombreDeMoisActuel months, which holds
                // when the count was taken from that row.
                for (int i = 0; i < this._nombreDeMoisActuel; i++)
                {
                    entry.Add(i, listeConsultationJnlUI[0].Mois[i].LibelleEnTete);
                }

                EnTeteMois1 = ConsultationAvancementSaisieJournalModule.ValoriserEntete(entry, 0);
                EnTeteMois2 = ConsultationAvancementSaisieJournalModule.ValoriserEntete(entry, 1);
                EnTeteMois3 = ConsultationAvancementSaisieJournalModule.ValoriserEntete(entry, 2);
                EnTeteMois4 = ConsultationAvancementSaisieJournalModule.ValoriserEntete(entry, 3);
                EnTeteMois5 = ConsultationAvancementSaisieJournalModule.ValoriserEntete(entry, 4);
                EnTeteMois6 = ConsultationAvancementSaisieJournalModule.ValoriserEntete(entry, 5);
                EnTeteMois7 = ConsultationAvancementSaisieJournalModule.ValoriserEntete(entry, 6);
                EnTeteMois8 = ConsultationAvancementSaisieJournalModule.ValoriserEntete(entry, 7);
                EnTeteMois9 = ConsultationAvancementSaisieJournalModule.ValoriserEntete(entry, 8);
                EnTeteMois10 = ConsultationAvancementSaisieJournalModule.ValoriserEntete(entry, 9);
                EnTeteMois11 = ConsultationAvancementSaisieJournalModule.ValoriserEntete(entry, 10);
                EnTeteMois12 = ConsultationAvancementSaisieJournalModule.ValoriserEntete(entry, 11);
                EnTeteMois13 = ConsultationAvancementSaisieJournalModule.ValoriserEntete(entry, 12);
                EnTeteMois14 = ConsultationAvancementSaisieJournalModule.ValoriserEntete(entry, 13);
                EnTeteMois15 = ConsultationAvancementSaisieJournalModule.ValoriserEntete(entry, 14);
                EnTeteMois16 = ConsultationAvancementSaisieJournalModule.ValoriserEntete(entry, 15);
                EnTeteMois17 = ConsultationAvancementSaisieJournalModule.ValoriserEntete(entry, 16);
                EnTeteMois18 = ConsultationAvancementSaisieJournalModule.ValoriserEntete(entry, 17);
                EnTeteMois19 = ConsultationAvancementSaisieJournalModule.ValoriserEntete(entry, 18);
                EnTeteMois20 = ConsultationAvancementSaisieJournalModule.ValoriserEntete(entry, 19);
                EnTeteMois21 = ConsultationAvancementSaisieJournalModule.ValoriserEntete(entry, 20);
                EnTeteMois22 = ConsultationAvancementSaisieJournalModule.ValoriserEntete(entry, 21);
                EnTeteMois23 = ConsultationAvancementSaisieJournalModule.ValoriserEntete(entry, 22);
                EnTeteMois24 = ConsultationAvancementSaisieJournalModule.ValoriserEntete(entry, 23);
            }
        }

        /// <summary>
        /// Returns the header stored for index, or an empty string when that index was not filled.
        /// </summary>
        private static string ValoriserEntete(Dictionary<int, string> dico, int index)
        {
            if (dico.ContainsKey(index))
            {
                return dico[index];
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The filter starts on the dossier's default exercise, the same one the initial load uses,
        /// so the first grid and the filter agree.
        /// </summary>
        protected override FiltresConsultationAvancementJnx CreerFiltreEntity()
        {
            return new FiltresConsultationAvancementJnx()
            {
                ExerciceId = this.InstanceFor(ContextDossierCourant.Description).IdentifiantExerciceParDefaut
            };
        }

        /// <summary>
        /// The list is cached. It is rebuilt only after a reload sets it back to null, so it
        /// reflects _nombreDeMoisActuel at the time of the first read after a reload.
        /// </summary>
        public List<Visibility> InitilisationVisibiliteMois()
        {
            // Builds 24 entries, one per possible month column. With _nombreDeMoisActuel = 12,
            // indexes 0 to 11 are Visible and 12 to 23 Collapsed; with 0, every column is
            // collapsed.
            if (this._listeDeVisible == null)
            {
                this._listeDeVisible = new List<Visibility>();
            }
            else
            {
                return this._listeDeVisible;
            }

            for (int i = 0; i < 24; i++)
            {
                if (i < this._nombreDeMoisActuel)
                {
                    this._listeDeVisible.Add(Visibility.Visible);
                }
                else
                {
                    this._listeDeVisible.Add(Visibility.Collapsed);
                }
            }

            return this._listeDeVisible;
        }

        /// <summary>
        /// Returns the cached visibility list. It changes only after a reload has set
        /// _listeDeVisible back to null.
        /// </summary>
        [DependOn("CurrentItems[AnyItems].Mois.Count")]
        [DependOn("Filtres.IsValidated")]
        public List<Visibility> VisibiliteListeMois
        {
            get
            {
                return this.InitilisationVisibiliteMois();
            }
        }

        /// <summary>Fait l'initialisation du traitement du module selon les objets de contexte fournis.</summary>
        /// <param name="contexte"></param>
        public void InitialiserContexte(ContexteInformationJnl contexte)
        {
        }

        /// <summary>
        /// Reload driven by the filter or a notification. The cached visibility and month count are
        /// reset first. If the exercise then fails to load, the grid rows are not replaced, every
        /// column reads as collapsed and every month total as null.
        /// </summary>
        private void Actualiser()
        {
            Wait wait = new Wait();
            wait.Start(WaitDialogMode.Jauge, WaitOptions.None, 1, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationAvancementSaisieJournalForm.LibelleChgtEnCours"), ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationAvancementSaisieJournalForm.LibelleChgtEnCours"));

            this._listeDeVisible = null;
            this._nombreDeMoisActuel = 0;

            Guid dossierId = EntreeComptaUIContext.DefaultContext.DossierId;

            // The exercise is loaded from the filter's id, and the service parameters below use
            // the same id.
            BusinessResult<Exercice> brExercice = this.InstanceFor(ExerciceDataProvider.Description).ChargerExercice(dossierId, this.Filtres.ExerciceId);

            if (this.CheckBusinessResult(brExercice) && brExercice.Value != null)
            {
                ConsultationAvancementSaisieJnlParameters parametre = new ConsultationAvancementSaisieJnlParameters()
                {
                    DossierId = dossierId,
                    ExerciceId = this.Filtres.ExerciceId
                };

                this.ActualisationFenetre(parametre, dossierId, brExercice.Value);
            }

            wait.Stop();
        }

        /// <summary>
        /// Loads the progress rows from the streaming service and replaces the grid contents. A row
        /// is kept only when its journal loads and is found, and is then mapped by
        /// ConsultationAvancementSaisieJnlUIRules. The month count is taken from the first kept
        /// row, so all rows are expected to have the same number of months.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Existant")]
        private void ActualisationFenetre(ConsultationAvancementSaisieJnlParameters parametre, Guid dossierId, Exercice exercice)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(List<ConsultationAvancementSaisieJnl>));
            // The service instance is released in the finally block, even when reading,
            // deserialising or mapping throws.
            IConsultationAvancementSaisieJnlService service = ServiceProviderHelper<IConsultationAvancementSaisieJnlService>.Instance;

            try
            {
                // The using block disposes the response and its stream once the rows have been
                // read.
                using (StreamResponse response = service.ChargerConsultationAvancementSaisieJnl(parametre))
                {
                    if (this.CheckBusinessResult(response.Br))
                    {
                        // The stream is deserialised only after the response's business result
                        // passes the check; otherwise the grid keeps its previous rows.
                        List<ConsultationAvancementSaisieJnl> resultatServiceAvancement = (List<ConsultationAvancementSaisieJnl>)serializer.ReadObject(response.Stream);

                        List<ConsultationAvancementSaisieJnlUI> listeAvancementUI = new List<ConsultationAvancementSaisieJnlUI>();
                        foreach (ConsultationAvancementSaisieJnl avancement in resultatServiceAvancement)
                        {
                            BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> brJournalExistant = this.InstanceFor(JournalDataProvider.Description).ChargerJournal(dossierId, exercice.Id, avancement.JnlId);
                            if (this.CheckBusinessResult(brJournalExistant) && brJournalExistant.Value != null)
                            {
                                ConsultationAvancementSaisieJnlUI listeAvancementSaisieJnlUI = ConsultationAvancementSaisieJnlUIRules.ConsultationAvancementSaisieJnlVersConsultationAvancementSaisieJnlUI(avancement, exercice, brJournalExistant.Value);
                                listeAvancementUI.Add(listeAvancementSaisieJnlUI);
                            }
                        }

                        if (listeAvancementUI.HasElement())
                        {
                            // The order matters here. The month count is set and the cached
                            // visibility cleared before headers, entities and sums are built,
                            // because InitilisationEnTete and DeclarerSousTotaux both read
                            // _nombreDeMoisActuel.
                            this._nombreDeMoisActuel = listeAvancementUI[0].Mois.Count;
                            this._listeDeVisible = null;
                            this.InitilisationEnTete(listeAvancementUI);

                            // Entities are loaded before the sums are declared, so the totals
                            // cover the new rows; Refresh comes last.
                            this.CurrentEntities.LoadFrom(listeAvancementUI);
                            this.DeclarerSousTotaux();
                            this.Refresh();
                        }
                        else
                        {
                            // An empty result still clears the grid and redeclares the sums,
                            // keeping the current month count and headers.
                            this.CurrentEntities.LoadFrom(listeAvancementUI);
                            this.DeclarerSousTotaux();
                            this.Refresh();
                        }
                    }
                }
            }
            finally
            {
                ServiceStreamingHelper.LibererServiceStreaming(service);
            }
        }

        protected override void AppliquerFiltre()
        {
            // The base filter handling runs first, then the grid is reloaded with the filter's
            // exercise.
            base.AppliquerFiltre();
            this.Actualiser();
        }

        /// <summary>
        /// Created on first access and set to listen only to RechercheComptable messages. The
        /// constructor's first access attaches the handler that reloads the grid.
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                if (this._notificationManager == null)
                {
                    this._notificationManager = new NotificationManager();
                    this._notificationManager.TypesMessageAEcouter = Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations.TypeMessageNotification.RechercheComptable;
                }

                return this._notificationManager;
            }
        }

        public void TraiterMessagesRecus()
        {
            // Hands message handling to the manager; this module reloads only when the manager
            // raises OnDemandeTraiterMessagesRecusEvent.
            this.NotificationManager.TraiterMessages();
        }

        /// <summary>
        /// Unlike ConsulterJournalCommand, a position outside 0 to 23 shows a warning instead of
        /// opening the whole exercise.
        /// </summary>
        public void ControleAvantOuvertureJournalDuMois(int position)
        {
            if (position >= 0 && position < 24)
            {
                this.OuvrirConsultationJournal(position);
            }
            else
            {
                DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationAvancementSaisieJournalForm.MsgErreurPasMois"));
            }
        }

        public ViewCommand ConsulterJournalCommand
        {
            get
            {
                return this.GetValue(ConsultationAvancementSaisieJournalModule.ConsulterJournalCommandProperty);
            }
        }

        private static void ConsulterJournalCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationAvancementSaisieJournalModule> e)
        {
            e.EntityView.OuvrirConsultationJournal(-1);
        }

        public event EventHandler<ImprimerGridEventArgs> ImprimerEvent;

        public DelegateCommand ImprimerCommand
        {
            get
            {
                if (this._imprimerCommand == null)
                {
                    this._imprimerCommand = new DelegateCommand("ImprimerCommand", typeof(ConsultationAvancementSaisieJournalModule), new Action<object>(this.ImprimerCommand_Execute));
                }

                return this._imprimerCommand;
            }
        }

        /// <summary>
        /// Asks the view for its grid through ImprimerEvent and shows it in a tabular report
        /// dialog. Nothing is printed when no handler is attached or when the handlers leave
        /// DataGrid null.
        /// </summary>
        private void ImprimerCommand_Execute(object parameter)
        {
            if (this.ImprimerEvent != null)
            {
                ImprimerGridEventArgs e = new ImprimerGridEventArgs();
                this.ImprimerEvent(this, e);

                if (e.DataGrid != null)
                {
                    TabularReportManager tabularreportmanager = new ExtendedDataGridReportManager(e.DataGrid, null, null);
                    tabularreportmanager.ShowDialog(null);
                }
            }
        }

        #region ConsulterJournalDuMoisCommand ViewCommand
        public ViewCommand ConsulterJournalDuMoisCommand
        {
            get
            {
                return this.GetValue(ConsultationAvancementSaisieJournalModule.ConsulterJournalDuMoisCommandProperty);
            }
        }

        private static void ConsulterJournalDuMoisCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationAvancementSaisieJournalModule> e)
        {
            // Forwards the command's sender and arguments unchanged to the
            // OnFocusCelluleApresJournalDuMois subscribers.
            e.EntityView.OnFocusCelluleApresJournalDuMois.Invoke(sender, e);
        }
        #endregion ConsulterJournalDuMoisCommand ViewCommand

        #region Total
        /// <summary>
        /// mois is 1-based and matches the TotalMoisNMvt keys declared in DeclarerSousTotaux. A
        /// month beyond _nombreDeMoisActuel returns null instead of reading a key that was never
        /// declared.
        /// </summary>
        private decimal? RecuperationValeurDataTotalMvt(int mois)
        {
            if (mois <= this._nombreDeMoisActuel)
            {
                return this.CurrentItems.DataTotal.GetTotal("TotalMois" + mois.ToString() + "Mvt");
            }

            return null;
        }

        /// <summary>
        /// Same rule for the entry-count sums keyed TotalMoisN; with 12 months loaded, mois 13 to
        /// 24 give null.
        /// </summary>
        private decimal? RecuperationValeurDataTotalEcriture(int mois)
        {
            if (mois <= this._nombreDeMoisActuel)
            {
                return this.CurrentItems.DataTotal.GetTotal("TotalMois" + mois.ToString());
            }

            return null;
        }
        #endregion Total

        #region EnteteMois
        /// <summary>
        /// Header texts for the 24 month columns. They are set only by InitilisationEnTete and are
        /// blank past the loaded month count.
        /// </summary>
        public string EnTeteMois1 { get; set; }

        public string EnTeteMois2 { get; set; }

        public string EnTeteMois3 { get; set; }

        public string EnTeteMois4 { get; set; }

        public string EnTeteMois5 { get; set; }

        public string EnTeteMois6 { get; set; }

        public string EnTeteMois7 { get; set; }

        public string EnTeteMois8 { get; set; }

        public string EnTeteMois9 { get; set; }

        public string EnTeteMois10 { get; set; }

        public string EnTeteMois11 { get; set; }

        public string EnTeteMois12 { get; set; }

        public string EnTeteMois13 { get; set; }

        public string EnTeteMois14 { get; set; }

        public string EnTeteMois15 { get; set; }

        public string EnTeteMois16 { get; set; }

        public string EnTeteMois17 { get; set; }

        public string EnTeteMois18 { get; set; }

        public string EnTeteMois19 { get; set; }

        public string EnTeteMois20 { get; set; }

        public string EnTeteMois21 { get; set; }

        public string EnTeteMois22 { get; set; }

        public string EnTeteMois23 { get; set; }

        public string EnTeteMois24 { get; set; }
        #endregion EnteteMois

        #region TotalEcriture
        /// <summary>
        /// TotalMois1 to TotalMois24 expose the entry-count sums of month columns 1 to 24; each is
        /// null past the loaded month count.
        /// </summary>
        public decimal? TotalMois1
        {
            get
            {
                return this.RecuperationValeurDataTotalEcriture(1);
            }
        }

        public decimal? TotalMois2
        {
            get
            {
                return this.RecuperationValeurDataTotalEcriture(2);
            }
        }

        public decimal? TotalMois3
        {
            get
            {
                return this.RecuperationValeurDataTotalEcriture(3);
            }
        }

        public decimal? TotalMois4
        {
            get
            {
                return this.RecuperationValeurDataTotalEcriture(4);
            }
        }

        public decimal? TotalMois5
        {
            get
            {
                return this.RecuperationValeurDataTotalEcriture(5);
            }
        }

        public decimal? TotalMois6
        {
            get
            {
                return this.RecuperationValeurDataTotalEcriture(6);
            }
        }

        public decimal? TotalMois7
        {
            get
            {
                return this.RecuperationValeurDataTotalEcriture(7);
            }
        }

        public decimal? TotalMois8
        {
            get
            {
                return this.RecuperationValeurDataTotalEcriture(8);
            }
        }

        public decimal? TotalMois9
        {
            get
            {
                return this.RecuperationValeurDataTotalEcriture(9);
            }
        }

        public decimal? TotalMois10
        {
            get
            {
                return this.RecuperationValeurDataTotalEcriture(10);
            }
        }

        public decimal? TotalMois11
        {
            get
            {
                return this.RecuperationValeurDataTotalEcriture(11);
            }
        }

        public decimal? TotalMois12
        {
            get
            {
                return this.RecuperationValeurDataTotalEcriture(12);
            }
        }

        public decimal? TotalMois13
        {
            get
            {
                return this.RecuperationValeurDataTotalEcriture(13);
            }
        }

        public decimal? TotalMois14
        {
            get
            {
                return this.RecuperationValeurDataTotalEcriture(14);
            }
        }

        public decimal? TotalMois15
        {
            get
            {
                return this.RecuperationValeurDataTotalEcriture(15);
            }
        }

        public decimal? TotalMois16
        {
            get
            {
                return this.RecuperationValeurDataTotalEcriture(16);
            }
        }

        public decimal? TotalMois17
        {
            get
            {
                return this.RecuperationValeurDataTotalEcriture(17);
            }
        }

        public decimal? TotalMois18
        {
            get
            {
                return this.RecuperationValeurDataTotalEcriture(18);
            }
        }

        public decimal? TotalMois19
        {
            get
            {
                return this.RecuperationValeurDataTotalEcriture(19);
            }
        }

        public decimal? TotalMois20
        {
            get
            {
                return this.RecuperationValeurDataTotalEcriture(20);
            }
        }

        public decimal? TotalMois21
        {
            get
            {
                return this.RecuperationValeurDataTotalEcriture(21);
            }
        }

        public decimal? TotalMois22
        {
            get
            {
                return this.RecuperationValeurDataTotalEcriture(22);
            }
        }

        public decimal? TotalMois23
        {
            get
            {
                return this.RecuperationValeurDataTotalEcriture(23);
            }
        }

        public decimal? TotalMois24
        {
            get
            {
                return this.RecuperationValeurDataTotalEcriture(24);
            }
        }
        #endregion TotalEcriture

        #region TotalMvt
        /// <summary>
        /// TotalMois1Mvt to TotalMois24Mvt expose the movement-count sums the same way, null past
        /// the loaded month count.
        /// </summary>
        public decimal? TotalMois1Mvt
        {
            get
            {
                return this.RecuperationValeurDataTotalMvt(1);
            }
        }

        public decimal? TotalMois2Mvt
        {
            get
            {
                return this.RecuperationValeurDataTotalMvt(2);
            }
        }

        public decimal? TotalMois3Mvt
        {
            get
            {
                return this.RecuperationValeurDataTotalMvt(3);
            }
        }

        public decimal? TotalMois4Mvt
        {
            get
            {
                return this.RecuperationValeurDataTotalMvt(4);
            }
        }

        public decimal? TotalMois5Mvt
        {
            get
            {
                return this.RecuperationValeurDataTotalMvt(5);
            }
        }

        public decimal? TotalMois6Mvt
        {
            get
            {
                return this.RecuperationValeurDataTotalMvt(6);
            }
        }

        public decimal? TotalMois7Mvt
        {
            get
            {
                return this.RecuperationValeurDataTotalMvt(7);
            }
        }

        public decimal? TotalMois8Mvt
        {
            get
            {
                return this.RecuperationValeurDataTotalMvt(8);
            }
        }

        public decimal? TotalMois9Mvt
        {
            get
            {
                return this.RecuperationValeurDataTotalMvt(9);
            }
        }

        public decimal? TotalMois10Mvt
        {
            get
            {
                return this.RecuperationValeurDataTotalMvt(10);
            }
        }

        public decimal? TotalMois11Mvt
        {
            get
            {
                return this.RecuperationValeurDataTotalMvt(11);
            }
        }

        public decimal? TotalMois12Mvt
        {
            get
            {
                return this.RecuperationValeurDataTotalMvt(12);
            }
        }

        public decimal? TotalMois13Mvt
        {
            get
            {
                return this.RecuperationValeurDataTotalMvt(13);
            }
        }

        public decimal? TotalMois14Mvt
        {
            get
            {
                return this.RecuperationValeurDataTotalMvt(14);
            }
        }

        public decimal? TotalMois15Mvt
        {
            get
            {
                return this.RecuperationValeurDataTotalMvt(15);
            }
        }

        public decimal? TotalMois16Mvt
        {
            get
            {
                return this.RecuperationValeurDataTotalMvt(16);
            }
        }

        public decimal? TotalMois17Mvt
        {
            get
            {
                return this.RecuperationValeurDataTotalMvt(17);
            }
        }

        public decimal? TotalMois18Mvt
        {
            get
            {
                return this.RecuperationValeurDataTotalMvt(18);
            }
        }

        public decimal? TotalMois19Mvt
        {
            get
            {
                return this.RecuperationValeurDataTotalMvt(19);
            }
        }

        public decimal? TotalMois20Mvt
        {
            get
            {
                return this.RecuperationValeurDataTotalMvt(20);
            }
        }

        public decimal? TotalMois21Mvt
        {
            get
            {
                return this.RecuperationValeurDataTotalMvt(21);
            }
        }

        public decimal? TotalMois22Mvt
        {
            get
            {
                return this.RecuperationValeurDataTotalMvt(22);
            }
        }

        public decimal? TotalMois23Mvt
        {
            get
            {
                return this.RecuperationValeurDataTotalMvt(23);
            }
        }

        public decimal? TotalMois24Mvt
        {
            get
            {
                return this.RecuperationValeurDataTotalMvt(24);
            }
        }
        #endregion TotalMvt
    }
}
