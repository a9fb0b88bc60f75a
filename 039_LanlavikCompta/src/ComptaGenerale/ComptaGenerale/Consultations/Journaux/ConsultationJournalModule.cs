/*
 * Runs a journal consultation screen: it builds a default filter from the dossier's working
 * periods and saved view values, loads the movement lines of one journal, lets the user edit those
 * lines in a grid, and saves the changed lines back as movements. The constructor subscribes
 * handlers to property, refresh, save and lookup events, and OnInitialized creates the empty root
 * entity. Loading goes from InitialiserContexte or a refresh, to InternalChargerConsultation,
 * which copies the last applied filter and fills CurrentEntity.ListeMvt. The shared state is
 * JournalId, Filtres, DernierFiltreApplique and the line list. Commands open the balance, general
 * ledger, amount search and chart-of-accounts screens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Tools;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.Constantes;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups.Internal;

using Microsoft.Win32;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using static Lanlavik.Compta.Common.IdentifiantsFonctionnalites;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;using Lanlavik.Progiciel.Windows;
using Lanlavik.Data.FormatState;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux
{
    /// <summary>
    /// Journal-specific consultation module. The generic base supplies the filter, the applied
    /// filter, the refresh command and the line-loading pipeline, and this class overrides the
    /// hooks that pick the journal, build the load filter and save edited lines. The interfaces let
    /// other screens open it with a ContexteInformationJnl, and let the consultation rules call
    /// back into it through CompleterLigneConsultationUI.
    /// </summary>
    public class ConsultationJournalModule : ConsultationMvtModuleBase<ConsultationJournalUI, ConsultationJournal.ConsultationJournalUIView, FiltreConsultationMvt, FiltreConsultationMvtView>, IContexteInitialiseur<ContexteInformationJnl>, ISelectionPeriodeTravail, IConsultationMvtUIIntegration
    {
        #region Constantes
        /// <summary>
        /// Zone de sauvegarde de l'affichage des mouvements avec commentaire écriture
        /// </summary>
        private const string ZoneSvgPossedeCommentaireEcri = "01COMMENTECRI";

        /// <summary>
        /// Zone de sauvegarde du type d'écriture à l'affichage
        /// </summary>
        private const string ZoneSvgTypeEcri = "02TYPECRI";

        /// <summary>
        /// Code Idform (pour enregistrement de la VAF)
        /// </summary>
        internal const string CodeIdForm = "ConsultationJournal";
        #endregion

        #region Propriétés

        /// <summary>
        /// Contexte dans lequel est ouvert le journal
        /// </summary>
        public ContexteInformationJnl Contexte { get; set; }

        /// <summary>
        /// Exercice used to load the journal and to filter the journal lookup. It is recomputed
        /// from the data provider on every read, so each caller triggers a fresh load.
        /// </summary>
        private Guid _exerciceId
        {
            get
            {
                // Afin de prendre en compte la date de fin (le cas d'exo exercice arrêté variable) et le remplacement de l'id d'exercice par default
                if (Filtres.DateFin.HasValue)
                {
                    // Only DossierId is set on this query filter, and the exercice is looked up by
                    // the filter end date. For example, an end date inside the second exercice of
                    // the dossier yields that exercice's id, even if the dossier's default
                    // exercice is a different one.
                    FiltreExercice jqf = new FiltreExercice();
                    jqf.DossierId = DossierId;
                    BusinessResult<Exercice> resultatEx = ExerciceDataProvider.ChargerExerciceParDate(jqf, Filtres.DateFin.Value);
                    // If the lookup fails or finds no exercice for that date, control falls
                    // through to the default exercice below instead of returning an empty id.
                    if (this.CheckBusinessResult(resultatEx))
                    {
                        if (resultatEx.Value != null)
                        {
                            return resultatEx.Value.Id;
                        }
                    }
                }

                // This fallback is used when no end date is set, when the exercice load fails, or
                // when the load returns nothing.
                return this.InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut;
            }
        }



        /// <summary>
        /// Indique le JournalId.
        /// </summary>
        public Guid JournalId
        {
            get
            {
                return this.GetValue(JournalIdProperty);
            }
            set
            {
                this.SetValue(JournalIdProperty, value);
            }
        }

        /// <summary>
        /// Indique le LibelleJournal.
        /// </summary>
        [DependOn("JournalId")]
        public string LibelleJournal
        {
            get
            {
                // An empty JournalId, a failed load and a missing journal all produce an empty
                // label, so bindings never receive null from this getter.
                if (!GuidHelper.IsNullOrEmpty(this.JournalId))
                {
                    // The label is read from the journal as defined in the default exercice of the
                    // current dossier. It does not use the end-date-based _exerciceId, so the
                    // label can come from a different exercice than the displayed lines.
                    BusinessResult<Journal> resultat = this.InstanceFor<JournalDataProvider>().ChargerJournal(this.DossierId, this.InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut, this.JournalId);
                    if (this.CheckBusinessResult(resultat))
                    {
                        if (resultat.Value != null)
                        {
                            return resultat.Value.Libelle;
                        }
                        else
                        {
                            return "";
                        }
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Indique le LibelleEnteteFiltres.
        /// </summary>
        public string LibelleEnteteFiltres
        {
            get
            {
                return this.GetValue(LibelleEnteteFiltresProperty);
            }
            set
            {
                this.SetValue(LibelleEnteteFiltresProperty, value);
            }
        }

        /// <summary>
        /// Indique le Commentaire.
        /// </summary>
        public string Commentaire
        {
            get
            {
                return this.GetValue(CommentaireProperty);
            }
            set
            {
                this.SetValue(CommentaireProperty, value);
            }
        }

        /// <summary>
        /// Temps de chargement
        /// </summary>
        public long TempsChargement
        {
            get
            {
                return this.GetValue(TempsChargementProperty);
            }
            set
            {
                this.SetValue(TempsChargementProperty, value);
            }
        }

        /// <summary>
        /// Indique FiltreEstDeplie
        /// </summary>
        public bool FiltreEstDeplie
        {
            get
            {
                return this.GetValue(FiltreEstDeplieProperty);
            }
            set
            {
                this.SetValue(FiltreEstDeplieProperty, value);
            }
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// The view module is initialised first because MettreAjourFiltreConsultationDefaut reads
        /// the saved default filter values through VueModule.
        /// </summary>
        protected override FiltreConsultationMvt CreerFiltreEntity()
        {
            this.CreerFiltreEntityInitialiserVueModule();

            FiltreConsultationMvt filtre = new FiltreConsultationMvt();
            MettreAjourFiltreConsultationDefaut(filtre);
            return filtre;
        }

        /// <summary>
        /// The last applied filter starts as a blank instance, without dossier, dates or journal.
        /// Only the editable filter receives defaults.
        /// </summary>
        protected override FiltreConsultationMvt CreerDernierFiltreApplique()
        {
            return new FiltreConsultationMvt();
        }
        /// <summary>
        /// Retourne la visibilité du groupe GestionVisibility
        /// </summary>
        /// <returns></returns>
        public Visibility ObtenirGestionVisibility()
        {
            // The management visibility group is Collapsed unless the current journal is an
            // opening-balance (AN) journal on a dossier managed en gestion.
            Visibility visibilityGestionVisibility = Visibility.Collapsed;
            if (EstJnlANouveauSurDossierGestion())
            {
                visibilityGestionVisibility = Visibility.Visible;
            }
            return visibilityGestionVisibility;
        }
        /// <summary>
        /// Indique si le journal en cours est un journal d'à-nouveaux sur un dossier en gestion
        /// </summary>
        /// <returns></returns>
        private bool EstJnlANouveauSurDossierGestion()
        {
            // All three conditions must hold: a journal is selected, the dossier is en gestion,
            // and the journal loaded for _exerciceId has type AN. A failed load or a null journal
            // yields false. Each call reloads the journal and the exercice.
            if (!GuidHelper.IsNullOrEmpty(JournalId))
            {
                if (this.InstanceFor<ContextDossierCourant>().EstEnGestion)
                {
                    BusinessResult<Journal> resultatCharg = JournalDataProvider.ChargerJournal(DossierId, _exerciceId, JournalId);
                    if (CheckBusinessResult(resultatCharg))
                    {
                        if (resultatCharg.Value != null && resultatCharg.Value.TypeJournal == TypeJournal.AN)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        #region Gestion Contexte

        /// <summary>
        /// Applies a context supplied by another screen. Every step is conditional on
        /// SauvegardeSiModification returning true; otherwise the context is ignored and the
        /// current lines are kept.
        /// </summary>
        public void InitialiserContexte(ContexteInformationJnl contexte)
        {
            if (this.SauvegardeSiModification())
            {
                // Existing lines are cleared before any journal or date is resolved, so a context
                // whose journal cannot be loaded leaves an empty grid.
                this.CurrentEntity.ListeMvt.Clear();

                if (contexte != null)
                {
                    Contexte = contexte;

                    // A situation period in the context takes precedence over explicit
                    // consultation dates; the dates are only read when no period id is given.
                    if (!GuidHelper.IsNullOrEmpty(contexte.Parametre.PeriodeSituationId))
                    {
                        // The context values are written with SetValueWithoutEdit rather than
                        // through the filter property setters.
                        Filtres.SetValueWithoutEdit(FiltreConsultationMvtView.PeriodeSituationIdProperty, contexte.Parametre.PeriodeSituationId.Value);
                        //mise à jour des dates

                        BusinessResult<Periodes.Periode> results = PeriodeDataProvider.ChargerPeriodeParId(DossierId, contexte.Parametre.PeriodeSituationId.Value);
                        if (this.CheckBusinessResult(results) && results.Value != null)
                        {
                            // The range runs from the start of the period's exercice to the end of
                            // the period. For a period covering the third month of an exercice,
                            // the range is from the exercice's first day to the last day of that
                            // month.
                            BusinessResult<Exercice> resultatEx = ExerciceDataProvider.ChargerExercice(DossierId, results.Value.ExerciceId);
                            if (this.CheckBusinessResult(resultatEx) && resultatEx.Value != null)
                            {
                                Filtres.SetValueWithoutEdit(FiltreConsultationMvtView.DateDebutProperty, resultatEx.Value.DtDeb);
                                Filtres.SetValueWithoutEdit(FiltreConsultationMvtView.DateFinProperty, results.Value.DtFin);
                            }
                        }
                    }
                    else
                    {
                        // Explicit dates are applied only when both start and end are present. A
                        // start date without an end date leaves the filter dates as they were.
                        if (contexte.Parametre.DateDtConsultation.HasValue)
                        {
                            if (contexte.Parametre.DateFinConsultation.HasValue)
                            {
                                Filtres.SetValueWithoutEdit(FiltreConsultationMvtView.DateDebutProperty, contexte.Parametre.DateDtConsultation.Value);
                                Filtres.SetValueWithoutEdit(FiltreConsultationMvtView.DateFinProperty, contexte.Parametre.DateFinConsultation.Value);
                            }
                        }
                    }

                    // The working period of the filter is realigned with the dates and situation
                    // period just applied, so the period selector matches the new range.
                    if (Filtres.DateDebut.HasValue)
                    {
                        Filtres.ModifierPeriodeTravailP(Filtres.DateDebut.Value,
                                                            Filtres.DateFin.Value,
                                                            Filtres.PeriodeSituationId);
                    }

                    // The header text is recomputed from the filter dates before the load, so it
                    // shows the new range even if the journal cannot be found.
                    LibelleEnteteFiltres = ObtenirLblEnteteFiltrePrincipal(Filtres.DateDebut, Filtres.DateFin);

                    // This load must run after the dates are set, because _exerciceId derives the
                    // exercice from Filtres.DateFin. The context journal is resolved in the
                    // exercice of the new end date.
                    BusinessResult<Journal> resultat = JournalDataProvider.ChargerJournal(DossierId, _exerciceId, contexte.Parametre.Journal);
                    if (this.CheckBusinessResult(resultat))
                    {
                        if (resultat.Value != null)
                        {
                            // JournalId is assigned before the refresh so that
                            // InternalChargerConsultation loads this journal rather than picking
                            // the first one; the assignment also raises JournalIdProperty_Changed.
                            this.JournalId = resultat.Value.Id;
                            this.ActualiserConsultationCommand.Execute(this);
                        }
                    }
                }
                // The filter panel is folded whether or not a context was supplied, as long as the
                // pending-changes save succeeded.
                this.FiltreEstDeplie = false;

                // The help video is attached to the filter with its file name and a tooltip taken
                // from this form's resources.
                Filtres.VideoManager = new Video
                {
                    NomFichier = "VAF_TORTALIA_COMPTAGENE_CONSULT_JOURNAUX_01.htm",
                    InfoBulle = ObtenirResource("InfoBulleVideo")
                };
            }
        }
        #endregion

        /// <summary>
        /// Builds the root entity with a new key, the default visual settings with the quantity,
        /// unit price and excluding-tax total rows hidden, and an empty line list that later loads
        /// append to.
        /// </summary>
        private static ConsultationJournalUI InitialiserEntiteRacine()
        {
            ConsultationJournalUI entite = new ConsultationJournalUI();
            entite.Key = Guid.NewGuid();
            entite.ParamAffichage = ConsultationMvtUIRules.ObtenirParametrageVisuelParDefaut();
            entite.ParamAffichage.EstPresentTotalQuantite = false;
            entite.ParamAffichage.EstPresentTotalQuantiteEnSelection = false;
            entite.ParamAffichage.EstPresentTotalPU = false;
            entite.ParamAffichage.EstPresentTotalMontantHT = false;

            entite.ListeMvt = new List<LigneConsultationMvtUI>();
            return entite;
        }

        /// <summary>
        /// Resource keys are scoped to the journal consultation form, so a short name such as
        /// "InfoBulleVideo" becomes the form prefix, a dot, then that name.
        /// </summary>
        private static string ObtenirResource(string nomRessourceCourt)
        {
            return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationJournalForm" + "." + nomRessourceCourt);
        }

        /// <summary>
        /// The ConsultationDuAu resource is formatted in the current culture, with the start date
        /// as argument 0 and the end date as argument 1, each rendered as a short date.
        /// </summary>
        private static string ObtenirLblEnteteFiltrePrincipal(DateTime? dateDebut, DateTime? dateFin)
        {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, ObtenirResource("ConsultationDuAu"), dateDebut.ToShortDateString(), dateFin.ToShortDateString());
        }

        /// <summary>
        /// Fills a filter with defaults: dossier, journal functionality, the date range of the
        /// operations working period, and the comment and entry-class options saved for the view.
        /// It also resets the comment text and header label.
        /// </summary>
        private void MettreAjourFiltreConsultationDefaut(FiltreConsultationMvt filtres)
        {
            #region Récupération de la visio
            Dictionary<string, string> dicoDonnee = this.VueModule.DonnerFiltreParDefaut();

            // A missing saved filter is replaced by an empty dictionary, so the ValeurFiltre reads
            // below fall back to their default arguments instead of receiving null.
            if (dicoDonnee == null)
            {
                dicoDonnee = new Dictionary<string, string>();
            }
            #endregion

            filtres.DossierId = this.DossierId;
            filtres.Fonctionnalite = ConsultationMvtFonctionnalite.Journaux;
            // The journal sub-filter starts with no journal, no comment restriction and every
            // entry class. The last two values are overwritten from the saved view values further
            // down.
            filtres.FiltresJournal = new FiltresConsultationMvtJnl { JournalId = null, PossedeCommentaireEcri = false, TypeEcriture = ClasseEcriture.Toutes };

            BusinessResult<List<PeriodeTravail>> resultatLP = this.InstanceFor<PeriodeTravailDataProvider>().ChargerListePeriodeTravail(this.DossierId);

            if (this.CheckBusinessResult(resultatLP))
            {
                if (resultatLP.Value != null && resultatLP.Value.HasElement())
                {
                    // The operations working period drives the dates. When it has no situation
                    // period, its own start and end dates are used; when it has one, the range
                    // runs from the start of the exercice that period belongs to, up to the end of
                    // the period.
                    PeriodeTravail ptOperation = resultatLP.Value.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.Opérations);

                    if (GuidHelper.IsNullOrEmpty(ptOperation.PeriodeId))
                    {
                        filtres.PeriodeSituationId = null;
                        filtres.DateDebut = ptOperation.DateDebut.Value;
                        filtres.DateFin = ptOperation.DateFin.Value;
                    }
                    else
                    {
                        // The situation period id is stored on the filter even if the period or
                        // exercice loads that follow fail.
                        filtres.PeriodeSituationId = ptOperation.PeriodeId;
                        BusinessResult<Periodes.Periode> resultatP = this.InstanceFor<PeriodeDataProvider>().ChargerPeriodeParId(this.DossierId, ptOperation.PeriodeId.Value);
                        if (this.CheckBusinessResult(resultatP) && resultatP.Value != null)
                        {
                            // The end date is set as soon as the period loads. If the exercice
                            // load then fails, DateDebut keeps whatever value it had before.
                            filtres.DateFin = resultatP.Value.DtFin;
                            BusinessResult<Exercice> resultatEx = ExerciceDataProvider.ChargerExercice(this.DossierId, resultatP.Value.ExerciceId);
                            if (this.CheckBusinessResult(resultatEx) && resultatEx.Value != null)
                            {
                                filtres.DateDebut = resultatEx.Value.DtDeb;
                            }
                        }
                    }
                }
                else
                {
                    // When the dossier has no working periods, the dates come from the default
                    // working period computed by PeriodeTravailRules.
                    BusinessResult<PeriodeTravail> resultatP = PeriodeTravailRules.DonnerPeriodeTravailParDefaut(this, this.DossierId);
                    if (this.CheckBusinessResult(resultatP) && resultatP.Value != null)
                    {
                        filtres.DateDebut = resultatP.Value.DateDebut.Value;
                        filtres.DateFin = resultatP.Value.DateFin.Value;
                    }
                }
            }

            // Saved view values take priority over the defaults set above. The fallback values
            // false and Toutes are the ones passed to VueHelper.ValeurFiltre. The keys match those
            // written by CompleterDonneesFiltreASauvegarder.
            filtres.FiltresJournal.PossedeCommentaireEcri = VueHelper.ValeurFiltre<bool>(ZoneSvgPossedeCommentaireEcri, dicoDonnee, false);
            filtres.FiltresJournal.TypeEcriture = VueHelper.ValeurFiltre<ClasseEcriture>(ZoneSvgTypeEcri, dicoDonnee, ClasseEcriture.Toutes);

            // The comment shown under the grid is cleared, and the header follows the dates chosen
            // above.
            Commentaire = string.Empty;
            LibelleEnteteFiltres = ObtenirLblEnteteFiltrePrincipal(filtres.DateDebut, filtres.DateFin);
        }

        /// <summary>
        /// Loads the selected journal in the exercice given by _exerciceId, reports any error
        /// through CheckBusinessResult, and returns resu.Value. The balance and general-ledger
        /// commands read the journal's ClasseEcriture from it.
        /// </summary>
        private Journal ObtenirJournalEnCours()
        {
            BusinessResult<Journal> resu = JournalDataProvider.ChargerJournal(DossierId, _exerciceId, JournalId);
            CheckBusinessResult(resu);
            return resu.Value;
        }

        /// <summary>
        /// Builds the amount-search context from the last applied filter when one exists, so the
        /// search covers the range of the displayed lines rather than the filter being edited. The
        /// amount is the debit if present, else the credit: a line with debit 120.00 gives 120.00,
        /// and a line with only credit 45.50 gives 45.50. The caller requires a current line.
        /// </summary>
        private ContexteConsultationRechEcri ObtenirContexteRechEcritureParMontant()
        {
            DateTime? dateDebut = this.DernierFiltreApplique != null ? this.DernierFiltreApplique.DateDebut : this.Filtres.DateDebut;
            DateTime? dateFin = this.DernierFiltreApplique != null ? this.DernierFiltreApplique.DateFin : this.Filtres.DateFin;
            decimal? montant = ListeLigneConsultation.CurrentItem.MontantDebit.HasValue ? ListeLigneConsultation.CurrentItem.MontantDebit : ListeLigneConsultation.CurrentItem.MontantCredit;
            Guid? periodeSituationId = this.DernierFiltreApplique != null ? this.DernierFiltreApplique.PeriodeSituationId : this.Filtres.PeriodeSituationId;

            ContexteConsultationRechEcri contexteRechEcri = new ContexteConsultationRechEcri()
            {
                DateDebutConsultation = dateDebut.Value,
                DateFinConsultation = dateFin.Value,
                PeriodeSituationId = periodeSituationId,
                Montant = montant.Value,
                EstAppliquerAOuverture = true
            };

            return contexteRechEcri;
        }

        /// <summary>
        /// Retourne un jqf pré-rempli pour l'appel Lookup de la fenêtre Navigation journaux
        /// </summary>
        /// <param name="jqf"></param>
        public void ObtenirFiltreLookupNavigationJournaux(JournalQueryFilter jqf)
        {
            // The navigation lookup is limited to the dossier and its default exercice.
            // InternalChargerConsultation reuses the same filter to choose a journal when none is
            // selected.
            jqf.DossierId = DossierId;
            jqf.ExerciceId = InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut;
        }
        #endregion

        #region Commandes

        public ViewCommand ConsultationBalanceCommand
        {
            get { return this.GetValue(ConsultationBalanceCommandProperty); }
        }

        /// <summary>
        /// Opens the balance after a rights check. Without an applied filter the balance opens with
        /// no context; otherwise it receives the applied range or situation period, the working
        /// periods and the main-balance window type.
        /// </summary>
        private static void ConsultationBalanceCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationJournalModule> e)
        {
            // contrôle des droits
            if (ManagerDroitsCompta.Droit(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Consultations.ConsultationBalance))
            {
                if (e.EntityView.DernierFiltreApplique == null)
                {
                    UIFormProxy<Balances.ConsultationBalanceFormProxy>.Instance.Show();
                }
                else
                {
                    Balances.ContexteInformationBal contexte = new Balances.ContexteInformationBal(new ContexteConsultationBal());


                    // Dates and situation period are exclusive: the dates are passed only when no
                    // situation period was applied, and the period id alone otherwise.
                    if (GuidHelper.IsNullOrEmpty(e.EntityView.DernierFiltreApplique.PeriodeSituationId))
                    {
                        contexte.Parametre.DateDebutConsultation = e.EntityView.DernierFiltreApplique.DateDebut.Value;
                        contexte.Parametre.DateFinConsultation = e.EntityView.DernierFiltreApplique.DateFin.Value;
                    }
                    else
                    {
                        contexte.Parametre.PeriodeSituationId = e.EntityView.DernierFiltreApplique.PeriodeSituationId.Value;
                    }

                    contexte.Parametre.ListePeriodeTravail = e.EntityView.Filtres.ListePeriodeTravail.DeepCopy();
                    contexte.Parametre.TypeFenetreBal = TypeFenetreBal.BalancePrincipale;

                    // When the consulted journal holds extra-accounting entries, the balance is
                    // opened with those entries included.
                    Journal jnlEnCOurs = e.EntityView.ObtenirJournalEnCours();
                    if (jnlEnCOurs != null && jnlEnCOurs.ClasseEcriture == ClasseEcriture.Extracomptable)
                    {
                        contexte.Parametre.EstInclusExtraComptable = true;
                    }
                    UIFormProxy<Balances.ConsultationBalanceFormProxy>.Instance.Show(contexte);
                }
            }
            else
            {
                DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationJournalForm.MsgErreurDroit", MessageBoxButton.OK);
            }

        }
        
        public ViewCommand ModifierTableauCommand
        {
            get { return this.GetValue(ModifierTableauCommandProperty); }
        }

        /// <summary>
        /// A null parameter means the call came from the button, and only then is edit mode
        /// toggled. Other callers keep the current mode and only run the focus step. Leaving edit
        /// mode goes through EstGrilleEnModificationProperty_Changing, which can cancel it.
        /// </summary>
        private static void ModifierTableauCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationJournalModule> e)
        {
            // arrivée depuis le bouton
            if (e.Parameter == null)
            {
                // Inverser le mode de saisie
                e.EntityView.CurrentItem.ParamAffichage.EstGrilleEnModification = !e.EntityView.CurrentItem.ParamAffichage.EstGrilleEnModification;
            }

            // si on passe en modif on met le focus sur la cellule écriture
            if (e.EntityView.CurrentItem.ParamAffichage.EstGrilleEnModification && e.EntityView.MettreFocusCelluleEnModification != null)
            {
                // The focus call is queued at Loaded priority, so it runs after the dispatcher has
                // processed the pending layout work of the grid switching into edit mode.
                System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke((System.Action)(() =>
                {
                    e.EntityView.MettreFocusCelluleEnModification();
                }),
                    System.Windows.Threading.DispatcherPriority.Loaded);
            }
        }

        public ViewCommand RechercherEcritureParMontantCommand
        {
            get { return this.GetValue(RechercherEcritureParMontantCommandProperty); }
        }

        /// <summary>
        /// Amount search requires the search right, at least one loaded line, and a current line;
        /// ObtenirContexteRechEcritureParMontant reads that current line's amounts.
        /// </summary>
        private static void RechercherEcritureParMontantCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationJournalModule> e)
        {
            if (ManagerDroitsCompta.Droit(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Consultations.RechercheEcriture))
            {
                if (e.EntityView.ExisteAuMoinsUneLigne && e.EntityView.ListeLigneConsultation.CurrentItem != null)
                {
                    ContexteInformationRechEcri context = new ContexteInformationRechEcri(e.EntityView.ObtenirContexteRechEcritureParMontant());

                    UIFormProxy<ConsultationRechEcriFormProxy>.Instance.Show(context);
                }
                else
                {
                    DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationJournalForm.MsgAucunMouvementRecherche", MessageBoxButton.OK);
                }
            }
            else
            {
                DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationJournalForm.MsgErreurDroit", MessageBoxButton.OK);
            }
        }

        public ViewCommand OuvrirParametragePlanComptableCommand
        {
            get { return this.GetValue(OuvrirParametragePlanComptableCommandProperty); }
        }

        /// <summary>
        /// Opens the chart-of-accounts settings focused on the current line's account. When there
        /// is no view, list, current line or account code, the screen opens without an argument.
        /// </summary>
        private static void OuvrirParametragePlanComptableCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationJournalModule> e)
        {
            if (ManagerDroitsCompta.Droit(Parametres.ParametresPlanComptable))
            {
                if (e.EntityView == null || e.EntityView.ListeLigneConsultation == null || e.EntityView.ListeLigneConsultation.CurrentItem == null || string.IsNullOrEmpty(e.EntityView.ListeLigneConsultation.CurrentItem.Compte))
                {
                    UIFormProxy<SaisieParametragePCFormProxy>.Instance.Show();
                }
                else
                {
                    UIFormProxy<SaisieParametragePCFormProxy>.Instance.Show(e.EntityView.ListeLigneConsultation.CurrentItem.Compte);
                }
            }
            else
            {
                DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationJournalForm.MsgErreurDroit", MessageBoxButton.OK);
            }

        }
        #endregion

        #region Override
        /// <summary>
        /// Extends the base general-ledger context. Extra-accounting journals enable the
        /// extra-accounting calculation, and fiscal journals switch the fiscal mode to Gestion. Any
        /// other class, or a missing journal, keeps MultiDossiers with no extra-accounting
        /// calculation. A null base context is returned unchanged.
        /// </summary>
        protected override ContexteInformationGL InitContexteOuvrirGLCommand(bool compteContrepartie, bool estOuvertureAutreGL)
        {
            ContexteInformationGL context = base.InitContexteOuvrirGLCommand(compteContrepartie, estOuvertureAutreGL);
            if (context != null)
            {
                bool estCalculExtraComptable = false;
                ModeFiscalGestion modeFiscalGestion = ModeFiscalGestion.MultiDossiers;
                Journal jnlEnCours = ObtenirJournalEnCours();
                if (jnlEnCours != null)
                {
                    if (jnlEnCours.ClasseEcriture == ClasseEcriture.Extracomptable)
                    {
                        estCalculExtraComptable = true;
                    }
                    if (jnlEnCours.ClasseEcriture == ClasseEcriture.Fiscale)
                    {
                        modeFiscalGestion = ModeFiscalGestion.Gestion;
                    }
                }
                context.Parametre.ModeFiscalGestion = modeFiscalGestion;
                context.Parametre.EstCalculExtraComptable = estCalculExtraComptable;
            }
            return context;
        }
        #endregion

        #region Evènement

        /// <summary>
        /// Raised by the print command so the view can put its grid in the event arguments.
        /// </summary>
        public event EventHandler<ImprimerGridEventArgs> ImprimerEvent;

        #region Gestion commande Imprimer
        /// <summary>
        /// Gestion commande imprimer
        /// </summary>
        private DelegateCommand _imprimerCommand;

        /// <summary>
        /// Created on first access and reused afterwards, so every binding shares one command
        /// instance.
        /// </summary>
        public DelegateCommand ImprimerCommand
        {
            get
            {
                if (this._imprimerCommand == null)
                {
                    this._imprimerCommand = new DelegateCommand("ImprimerCommand", typeof(ConsultationJournalModule), ImprimerCommand_Execute);
                }
                return _imprimerCommand;
            }
        }
        /// <summary>
        /// Printing happens only if a handler is attached and that handler sets args.DataGrid;
        /// otherwise the command does nothing.
        /// </summary>
        private void ImprimerCommand_Execute(object parameter)
        {
            if (ImprimerEvent != null)
            {
                ImprimerGridEventArgs args = new ImprimerGridEventArgs();
                ImprimerEvent(this, args);
                if (args.DataGrid != null)
                {
                    ImprimerDataGrid(args.DataGrid);
                }
            }
        }

        #endregion

        #endregion

        #region Surcharges

        /// <summary>
        /// The quantity column follows the grid input right, except that Update is lowered to
        /// ReadOnly while analytic control is active. For example, Update with analytic control
        /// gives ReadOnly, while ReadOnly stays ReadOnly in all cases.
        /// </summary>
        [DependOn("CurrentItem.ParamAffichage.DroitSaisieTableau")]
        public override RightType DroitColonneQuantite
        {
            get
            {
                if (this.CurrentItem.ParamAffichage.DroitSaisieTableau == RightType.Update)
                {
                    if (EstControleAnalytiqueActif())
                    {
                        // Verrouiller l'accès à la colonne quantité
                        return RightType.ReadOnly;
                    }
                }
                return this.CurrentItem.ParamAffichage.DroitSaisieTableau;
            }
        }
        /// <summary>
        /// Exposes the view list bound to the grid. The base class reads the current line and
        /// selection through it.
        /// </summary>
        protected override ListView<LigneConsultationMvtUIView> ListeLigneConsultation
        {
            get
            {
                return this.CurrentItem.ListeMvt;
            }
        }

        /// <summary>
        /// Exposes the entity list behind the view list; loads and resets modify this list.
        /// </summary>
        protected override List<LigneConsultationMvtUI> ListeEntiteLigneConsultation
        {
            get
            {
                return this.CurrentEntity.ListeMvt;
            }
        }

        protected override ParamVisuelConsultationMvtUIView ParametrageVisuel
        {
            get
            {
                return this.CurrentItem.ParamAffichage;
            }
        }

        /// <summary>
        /// Resetting the root entity only empties its movement list; the key and visual settings
        /// are kept.
        /// </summary>
        protected override void ReinitialiserEntiteRacine()
        {
            this.CurrentEntity.ListeMvt.Clear();
        }

        /// <summary>
        /// Loads the lines. The filter panel is folded and previous lines are cleared, a journal is
        /// chosen if none is set, the applied filter is copied with that journal, and the result is
        /// appended to the list.
        /// </summary>
        protected override void InternalChargerConsultation()
        {
            this.FiltreEstDeplie = false;
            this.ReinitialiserEntiteRacine();

            // With no journal selected, the first journal returned for the dossier's default
            // exercice becomes current. If none is returned, JournalId stays empty and the load
            // runs with that empty id.
            if (GuidHelper.IsNullOrEmpty(JournalId))
            {
                JournalQueryFilter jqf = new JournalQueryFilter();
                ObtenirFiltreLookupNavigationJournaux(jqf);

                BusinessResult<IEnumerable<Journal>> resultJ = JournalDataProvider.ObtenirListeJournauxFiltree(jqf);

                if (this.CheckBusinessResult(resultJ))
                {
                    if (resultJ.Value != null && resultJ.Value.IsNotNullOrEmpty())
                        this.JournalId = resultJ.Value.First().Id;
                }
            }


            FiltreConsultationMvt filtreInst = this.CreerInstanceFiltrePourChargement();
            var resultat = this.ChargerListeLigneConsultationMvt(filtreInst, TypeChargementConsultationMvt.PeriodeConsultation);

            // On a failed load the list stays empty. On success the visibility group is
            // recomputed, because the journal may have been chosen just above.
            if (this.CheckBusinessResult(resultat))
            {
                this.CurrentEntity.ListeMvt.AddRange(resultat.Value);
                this.Filtres.FiltresJournal.ComposantGestionVisibilite = ObtenirGestionVisibility();
            }
        }

        /// <summary>
        /// Works on a copy so that the journal and entry-class changes below never alter
        /// DernierFiltreApplique. With no applied filter the result is null.
        /// </summary>
        protected override FiltreConsultationMvt CreerInstanceFiltrePourChargement()
        {
            FiltreConsultationMvt filtre = null;

            if (this.DernierFiltreApplique != null)
            {
                filtre = this.DernierFiltreApplique.DeepCopy();
                filtre.FiltresJournal.JournalId = JournalId;
                // The entry-class filter applies only to opening-balance journals on a dossier en
                // gestion. For any other journal TypeEcriture is set to null, so an applied filter
                // of, say, fiscal entries is ignored for an ordinary journal.
                if (!EstJnlANouveauSurDossierGestion())
                {
                    filtre.FiltresJournal.TypeEcriture = null;
                }
            }
            return filtre;
        }

        /// <summary>
        /// Default column order and sort used when no saved grid layout applies.
        /// </summary>
        protected override List<ExtendedDataGridColumnFormatState> ObtenirOrdreEtTriColonnesParDefaut()
        {
            return ConsultationMvtFormatStateParDefautManager.ObtenirColonnesFormaStateParDefautConsultationJournal();
        }

        /// <summary>
        /// The selection total row is shown only for a multiple selection; a single or empty
        /// selection hides it.
        /// </summary>
        [DependOn("CurrentItem.ListeMvt.SelectionState")]
        public override Visibility VisibiliteLigneTotalSelection
        {
            get
            {

                if (this.CurrentItem.ListeMvt.SelectionState != ListSelectionState.Multiple)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }

        /// <summary>
        /// Delegates to the consultation data provider and passes this module as the caller, which
        /// lets the provider call back through IConsultationMvtUIIntegration.
        /// </summary>
        protected override BusinessResult<List<LigneConsultationMvtUI>> ChargerListeLigneConsultationMvtInternal(FiltreConsultationMvt filtre, TypeChargementConsultationMvt typeChargement)
        {
            return ConsultationMvtDataProvider.ChargerListeLigneConsultationMvt(filtre, this, typeChargement);
        }

        /// <summary>
        /// Returns a new BusinessResult without changing the line, so lines loaded for this screen
        /// get no extra data from this module.
        /// </summary>
        public BusinessResult CompleterLigneConsultationUI(LigneConsultationMvtUI ligne)
        {
            BusinessResult resultat = new BusinessResult();
            return resultat;
        }
        /// <summary>
        /// Accounts in this screen are loaded with both general-ledger and chart-of-accounts
        /// content.
        /// </summary>
        public override NiveauContenuCompte ObtenirNiveauContenuCompte()
        {
            return NiveauContenuCompte.GrandLivreEtPCF;
        }

        protected override string ObtenirCodeFenetre()
        {
            return CstVueCodeFenetre.ConsultationJournal;
        }

        /// <summary>
        /// The form identifier is set after the base fills the format state, so it overrides any
        /// IdForm the base may set.
        /// </summary>
        protected override void CompleterMainFormatState(MainFormatState mainFormatState)
        {
            base.CompleterMainFormatState(mainFormatState);
            mainFormatState.IdForm = CodeIdForm;
        }

        /// <summary>
        /// Saves the two journal filter options under the keys read back in
        /// MettreAjourFiltreConsultationDefaut. Dictionary.Add throws an ArgumentException if
        /// either key is already present.
        /// </summary>
        protected override void CompleterDonneesFiltreASauvegarder(Dictionary<string, string> dictionnaireDonnees)
        {
            dictionnaireDonnees.Add(ZoneSvgPossedeCommentaireEcri, VueHelper.Serialiser(this.Filtres.FiltresJournal.PossedeCommentaireEcri));
            dictionnaireDonnees.Add(ZoneSvgTypeEcri, VueHelper.Serialiser(this.Filtres.FiltresJournal.TypeEcriture));
        }

        /// <summary>
        /// The header is rebuilt from the applied filter, so it shows the range of the loaded lines
        /// rather than the filter being edited.
        /// </summary>
        protected override void FaireApresMiseAjourJourFiltreApplique()
        {
            base.FaireApresMiseAjourJourFiltreApplique();
            LibelleEnteteFiltres = ObtenirLblEnteteFiltrePrincipal(DernierFiltreApplique.DateDebut, DernierFiltreApplique.DateFin);
        }

        protected override void FaireAvantChargerConsultation()
        {
            base.FaireAvantChargerConsultation();
        }

        protected override void FaireApresChargerConsultation()
        {
            base.FaireApresChargerConsultation();
        }

        /// <summary>
        /// Resetting puts the filter in edit mode if needed, clears its working period, reapplies
        /// the defaults to the filter entity, and then raises DonnerFocusSurBtAppliquerFiltre so
        /// the view can focus the apply button.
        /// </summary>
        protected override void ReinitialiserFiltre()
        {
            base.ReinitialiserFiltre();

            if (!this.Filtres.IsEditing)
            {
                this.Filtres.BeginEdit();
            }
            this.Filtres.ReinitialiserPeriodeTravail();
            MettreAjourFiltreConsultationDefaut(Filtres.Entity);
            this.DonnerFocusSurBtAppliquerFiltre(this, new EventArgs());
        }
        #endregion


        #region Evênements

        /// <summary>
        /// Raised by ReinitialiserFiltre to ask the view to focus the apply-filter button.
        /// </summary>
        public event EventHandler<EventArgs> DonnerFocusSurBtAppliquerFiltre;

        #endregion

        #region Gestion des Events

        /// <summary>
        /// Handlers are attached to static property descriptors and to the manager. The
        /// notification types are set here, so received messages trigger
        /// InternalTraiterMessagesRecus from construction onward.
        /// </summary>
        public ConsultationJournalModule()
        {
            ConsultationJournal.ConsultationJournalUIView.ListeMvtProperty.CurrentItemChange += ListeMvtProperty_CurrentItemChange;
            ConsultationJournal.ConsultationJournalUIView.ListeMvtProperty.SortDescriptionsChanged += ListeMvtProperty_SortDescriptionsChanged;
            ParamVisuelConsultationMvtUIView.EstGrilleEnModificationProperty.Changing += EstGrilleEnModificationProperty_Changing;

            this.Manager.RefreshExecuted += Manager_RefreshExecuted;
            this.Manager.SaveExecuted += Manager_SaveExecuted;

            RenseignerTypesMessageAEcouter();

            JournalIdProperty.Changed += JournalIdProperty_Changed;
            FiltresConsultationMvtJnlView.TypeEcritureProperty.Changed += TypeEcritureProperty_Changed;
            FiltresConsultationMvtJnlView.PossedeCommentaireEcriProperty.Changed += PossedeCommentaireEcriProperty_Changed;

            // Each time the journal lookup initialises, its exercice filter is set from the filter
            // end date.
            JournalLookupModule.LookupEvents[JournalIdProperty].Initialize += ConsultationJournalModule_Initialize;
        }

        /// <summary>
        /// The handler detaches itself while SurchargerTriMouvements runs, because changing the
        /// sort again would raise this event recursively. The finally block reattaches it even when
        /// the sort change throws.
        /// </summary>
        private void ListeMvtProperty_SortDescriptionsChanged(object sender, NotifyCollectionChangedEventArgs<LigneConsultationMvtUIView> e)
        {
            // Détacher l'écouteur pr relever l'event déclenché par l'appel à SurchargerTriMouvements
            ConsultationJournal.ConsultationJournalUIView.ListeMvtProperty.SortDescriptionsChanged -= ListeMvtProperty_SortDescriptionsChanged;
            try
            {
                SurchargerTriMouvements();
            }
            finally
            {
                // Rattacher l'écouteur
                ConsultationJournal.ConsultationJournalUIView.ListeMvtProperty.SortDescriptionsChanged += ListeMvtProperty_SortDescriptionsChanged;
            }
        }

        /// <summary>
        /// A different journal can change whether the AN management group applies, so its
        /// visibility is recomputed on every JournalId change.
        /// </summary>
        private void JournalIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<ConsultationJournalUI>, ConsultationJournalModule, Guid> e)
        {
            this.Filtres.FiltresJournal.ComposantGestionVisibilite = ObtenirGestionVisibility();
        }

        /// <summary>
        /// The root entity must exist before the visibility is computed and before any load appends
        /// lines to CurrentEntity.ListeMvt.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();

            this.CurrentEntity = InitialiserEntiteRacine();

            this.Filtres.FiltresJournal.ComposantGestionVisibilite = ObtenirGestionVisibility();

        }

        /// <summary>
        /// Renseigner la form de la fenêtre en cours
        /// </summary>
        /// <param name="uiFormMetier"></param>
        public void RenseignerForm(UIForm uiFormMetier)
        {
            // Wires the view module used for saved filters and layouts;
            // MettreAjourFiltreConsultationDefaut reads it through VueModule.
            this.BrancherVueModule(uiFormMetier);
        }
        /// <summary>
        /// The lookup uses the exercice of the filter end date, while
        /// ObtenirFiltreLookupNavigationJournaux uses the default exercice.
        /// </summary>
        private void ConsultationJournalModule_Initialize(object sender, Windows.Lookups.InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            e.Params.Filtres.ExerciceId = _exerciceId;
        }

        /// <summary>
        /// Changing the entry-class option shows the notice that the filter differs from the
        /// applied one.
        /// </summary>
        private void TypeEcritureProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltresConsultationMvtJnl, FiltresConsultationMvtJnlView, ClasseEcriture?> e)
        {
            this.AfficherNotificationFiltreEnModification();
        }

        private void PossedeCommentaireEcriProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltresConsultationMvtJnl, FiltresConsultationMvtJnlView, bool?> e)
        {
            this.AfficherNotificationFiltreEnModification();
        }

        /// <summary>
        /// Only leaving edit mode is guarded: if saving the pending edits fails, the change is
        /// cancelled and the grid stays editable. Entering edit mode is never cancelled.
        /// </summary>
        private void EstGrilleEnModificationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool> e)
        {
            // On annule le changement d'état si le traitement de sauvegarde des données en cours de saisie n'a pas abouti
            if (!e.ProposedValue)
            {
                e.CancelValue = !Manager.SaveExecutedDefault(this);
            }
        }

        /// <summary>
        /// Saves only when the grid has modified lines. Every line is converted to a movement, and
        /// the whole list is sent in one service call only if every conversion succeeded. e.Success
        /// reports the merged result.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            if (ConsultationJournal.ConsultationJournalUIView.ListeMvtProperty.GetModifiedItems(this.CurrentItem.ListeMvt).Count > 0)
            {
                BusinessResult resultSave = new BusinessResult();

                List<Mouvement> listeMvt = new List<Mouvement>();
                foreach (var ligneModifiee in ConsultationJournal.ConsultationJournalUIView.ListeMvtProperty.GetModifiedItems(this.CurrentItem.ListeMvt))
                {
                    // The entry is loaded for each modified line to get its exercice, which the
                    // conversion to a movement needs.
                    EcritureConsultationMvtUI ecritureConsultationMvtUI = this.InstanceFor<ConsultationMvtDataProvider>().GetEcriture(ligneModifiee.EcritureId);

                    BusinessResult<Mouvement> resulTMvt = UIRules.ConsultationMvtUIRules.ConvertirLigneConsultationEnMvt(ligneModifiee, NiveauContenuMouvement.InfoAnalytique, DossierId, ecritureConsultationMvtUI.ExerciceId, this);
                    resultSave.Merge(resulTMvt);

                    // The first failed conversion stops the loop, and the success test after the
                    // loop then skips the service call, so no movement is saved.
                    if (!resultSave.IsSuccess)
                        break;

                    listeMvt.Add(resulTMvt.Value);
                }

                if (resultSave.IsSuccess)
                {
                    BusinessResult result = ServiceProviderHelper<IConsultationMvtService>.Instance.EnregistrerListeMvt(this.DossierId, listeMvt);
                    resultSave.Merge(result);

                    if (resultSave.IsSuccess)
                    {
                        // After a successful save, a local dossier notification is queued and
                        // sent, so screens that listen for that message type can reload.
                        this.NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ContextDossierLocal);
                        this.NotificationManager.EnvoyerMessages();
                    }
                }

                e.Success = CheckBusinessResult(resultSave);
            }
        }

        /// <summary>
        /// A refresh reapplies the filter, then recomputes the visibility group for the journal now
        /// selected.
        /// </summary>
        private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            this.AppliquerFiltre();
            this.Filtres.FiltresJournal.ComposantGestionVisibilite = ObtenirGestionVisibility();
        }

        /// <summary>
        /// Shows the comment of the current line's entry and, when document handling is allowed,
        /// points the document viewer at that entry. Without a current line or entry, the comment
        /// is cleared.
        /// </summary>
        private void ListeMvtProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<LigneConsultationMvtUIView> e)
        {
            if (CurrentItem != null && CurrentItem.ListeMvt != null && !EnumerableHelper.IsEmpty(CurrentItem.ListeMvt) && CurrentItem.ListeMvt.CurrentItem != null && CurrentItem.ListeMvt.CurrentItem.Ecriture != null)
            {
                Commentaire = CurrentItem.ListeMvt.CurrentItem.Ecriture.Commentaire;
                if (EstPossibleManipulerDocumentEcriture)
                {
                    GEDHelper.ActualiserVisionneuse(DossierId, CurrentItem.ListeMvt.CurrentItem.EcritureId, CurrentItem.ListeMvt.CurrentItem.Ecriture.PeriodeId, TypeAssociationDocument.Ecriture, null, GEDModuleAppelant.ConsultationJournal, ObtenirCheminGEDComptaGene(CurrentItem.ListeMvt.CurrentItem.Ecriture.ExerciceId));
                }
            }
            else
            {
                Commentaire = "";
            }
        }

        /// <summary>
        /// Drives the commands that need lines, such as the amount search; it is declared as
        /// depending on the list count.
        /// </summary>
        [DependOn("CurrentItem.ListeMvt.Count")]
        public override bool ExisteAuMoinsUneLigne
        {
            get
            {
                return !this.CurrentItem.ListeMvt.IsEmpty;
            }
        }
        #endregion

        /// <summary>
        /// Retourne le premier exercice ouvert
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <returns>un résultat de business</returns>
        public BusinessResult<Exercice> DonnerPremierExoOuvert(Guid dossierId)
        {
            // Returns the data provider result unchanged, including its errors.
            return ExerciceDataProvider.ChargerPremierExerciceOuvert(dossierId);
        }

        /// <summary>
        /// Listens to local, server and external dossier-context messages and to the PDF list
        /// message, combined as flags.
        /// </summary>
        protected override void RenseignerTypesMessageAEcouter()
        {
            this.NotificationManager.TypesMessageAEcouter = TypeMessageNotification.ContextDossierLocal
                                                         | TypeMessageNotification.ContextDossierServeur
                                                         | TypeMessageNotification.ContextDossierExterne
                                                         | TypeMessageNotification.ListePdfChif;
        }

        /// <summary>
        /// Any received message of the listened types reapplies the filter, which reloads the
        /// lines.
        /// </summary>
        protected override void InternalTraiterMessagesRecus()
        {
            this.AppliquerFiltre();
        }

        /// <summary>
        /// Opens the grid report dialog for the given grid, with no extra report settings.
        /// </summary>
        public static void ImprimerDataGrid(Lanlavik.Windows.Controls.ExtendedDataGrid dataDrid)
        {
            Lanlavik.Reporting.Windows.ExtendedDataGridReportManager manager = new Lanlavik.Reporting.Windows.ExtendedDataGridReportManager(dataDrid, null, null);
            manager.ShowDialog(null);
        }

        #region Vues

        /// <summary>
        /// Jnl
        /// </summary>
        public static readonly ViewValueProperty<ConsultationJournalModule, Guid> JournalIdProperty = new ViewValueProperty<ConsultationJournalModule, Guid>("JournalId");
        /// <summary>
        /// LibelleJournal
        /// </summary>
        public static readonly ViewValueProperty<ConsultationJournalModule, string> LibelleJournalProperty = new ViewValueProperty<ConsultationJournalModule, string>("LibelleJournal");

        /// <summary>
        /// LibelleEnteteFiltres
        /// </summary>
        public static readonly ViewValueProperty<ConsultationJournalModule, string> LibelleEnteteFiltresProperty = new ViewValueProperty<ConsultationJournalModule, string>("LibelleEnteteFiltres");
        /// <summary>
        /// Commentaire
        /// </summary>
        public static readonly ViewValueProperty<ConsultationJournalModule, string> CommentaireProperty = new ViewValueProperty<ConsultationJournalModule, string>("Commentaire");
        /// <summary>
        /// Temps de chargement
        /// </summary>
        public static readonly ViewValueProperty<ConsultationJournalModule, long> TempsChargementProperty = new ViewValueProperty<ConsultationJournalModule, long>("TempsChargement");
        /// <summary>
        /// FiltreEstDeplie
        /// </summary>
        public static readonly ViewValueProperty<ConsultationJournalModule, bool> FiltreEstDeplieProperty = new ViewValueProperty<ConsultationJournalModule, bool>("FiltreEstDeplie");
        /// <summary>
        /// Each command property links a command name to its static handler; the handlers reach the
        /// module through e.EntityView.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationJournalModule> ConsultationBalanceCommandProperty = new ViewCommandProperty<ConsultationJournalModule>("ConsultationBalanceCommand", ConsultationBalanceCommandProperty_Execute);
        public static readonly ViewCommandProperty<ConsultationJournalModule> ModifierTableauCommandProperty = new ViewCommandProperty<ConsultationJournalModule>("ModifierTableauCommand", ModifierTableauCommandProperty_Execute);
        public static readonly ViewCommandProperty<ConsultationJournalModule> RechercherEcritureParMontantCommandProperty = new ViewCommandProperty<ConsultationJournalModule>("RechercherEcritureParMontantCommand", RechercherEcritureParMontantCommandProperty_Execute);
        public static readonly ViewCommandProperty<ConsultationJournalModule> OuvrirParametragePlanComptableCommandProperty = new ViewCommandProperty<ConsultationJournalModule>("OuvrirParametragePlanComptableCommand", OuvrirParametragePlanComptableCommandProperty_Execute);
        #endregion

    }
}
