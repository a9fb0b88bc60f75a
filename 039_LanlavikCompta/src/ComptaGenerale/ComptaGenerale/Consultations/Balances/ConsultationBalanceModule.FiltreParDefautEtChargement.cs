/*
 * Builds and runs a consultation of the general-ledger balance. ValoriserFiltrePardefaut fills a
 * criteria entity from the dictionary returned by VueModule.DonnerFiltreParDefaut, the dossier's
 * account interval and the working periods. ValoriserFiltreVVPPardefaut fills two flags of the
 * view filter the same way. ChargementConsultationBalance resolves the period, validates it,
 * prepares visa, revision and navigator data, and builds calculation parameters from the entity
 * that TransformerViewVersEntiteUI copies out of Filtres. It then either recalculates the balance
 * or reinitialises the current entity, and in every case removes the state flag it set at the
 * start and records the interval code used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Module de consultation des comptes généraux débit/crédit.
    /// </summary>
    public partial class ConsultationBalanceModule : CFGIPItemAvecFiltreModule<ConsultationBalanceUI, ConsultationBalanceUIView, CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView>, IContexteInitialiseur<ContexteInformationBal>, ISelectionPeriodeTravail, IVueModule, INotificationModule, IConsultationBalanceModule, ICtrlCommentaire
    {
        #region Méthodes


        /// <summary>
        /// Initialiser le filtre avec les informations récupérées à partir de la fiche prefence
        /// </summary>
        /// <param name="criteresConsultationBalanceUI">filtre</param>
        /// <trace>SAGII-8909</trace>
        public void ValoriserFiltrePardefaut(CriteresConsultationBalanceUI criteresConsultationBalanceUI)
        {
            // A missing preference dictionary is replaced by an empty one, so every VueHelper
            // lookup below gets a non-null dictionary and receives its third argument as the
            // fallback value for its save zone.
            Dictionary<string, string> entree = this.VueModule.DonnerFiltreParDefaut();
            if (entree == null)
            {
                entree = new Dictionary<string, string>();
            }

            // DossierId comes from the UI context, not from the preferences. It must be set before
            // the interval lookup further down, which passes it to the data provider.
            criteresConsultationBalanceUI.DossierId = EntreeComptaUIContext.GetContext(this).DossierId;

            // Each enum criterion is read from its own save zone, with the enum member given here
            // as the value to use when that zone holds nothing.
            criteresConsultationBalanceUI.ModeFiltreCptAuxDetaille = VueHelper.ValeurFiltreEnumNumericValue(ZoneSvgModeFiltreCptAuxDetaille, entree, ModeDetailCompte.CollectifOuTiers);

            criteresConsultationBalanceUI.ModeFiltreCptCentralisateur = VueHelper.ValeurFiltreEnumNumericValue(ZoneSvgModeFiltreCptCentralisateur, entree, ModeDetailCompte.GeneraEtCollectif);

            criteresConsultationBalanceUI.ModeFiscalGestion = VueHelper.ValeurFiltreEnumNumericValue(ZoneSvgModeFiscalGestion, entree, ModeFiscalGestion.Fiscal);

            criteresConsultationBalanceUI.TypeBalance = VueHelper.ValeurFiltreEnumNumericValue(ZoneSvgTypeBalance, entree, TypeBalance.General);

            criteresConsultationBalanceUI.TypeCptSoldes = VueHelper.ValeurFiltreEnumNumericValue(ZoneSvgTypeCptSoldes, entree, TypeCptSoldes.TousSoldes);

            criteresConsultationBalanceUI.TypeMouvemente = VueHelper.ValeurFiltreEnumNumericValue(ZoneSvgTypeMouvemente, entree, TypeMouvemente.TousMvt);

            criteresConsultationBalanceUI.TypeSolde = VueHelper.ValeurFiltreEnumNumericValue(ZoneSvgTypeSolde, entree, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeSolde.TousPosition);

            // Sub-totals are not read from the preferences: this criterion is always forced to
            // detailed sub-totals, whatever was saved.
            criteresConsultationBalanceUI.TypeSousTotaux = TypeSousTotaux.SousTotauxDetailes;

            criteresConsultationBalanceUI.EtatCompteVisa = VueHelper.ValeurFiltreEnumNumericValue(ZoneSvgEtatCompteVisa, entree, EtatCompteVisa.CompteVisePartiellement);

            #region Plage de compte

            // The default account range comes from the dossier interval named by the rule
            // constant. If the call fails or returns no value, CptDebut and CptFin keep whatever
            // they held before.
            BusinessResult<IntervalleCompte> resultIntervalle = this.InstanceFor<IntervallesDataProvider>().CodeVersIntervalle(criteresConsultationBalanceUI.DossierId, IntervalleRules.CodeInterv_1_CptesDebutEtFinCptaGene);
            if (this.CheckBusinessResult(resultIntervalle) && resultIntervalle.Value != null)
            {
                // Only the first interval detail is used. The list must hold at least one entry,
                // because First() throws on an empty sequence.
                IntervalleDetail intervalleDetail = resultIntervalle.Value.ListeIntervalle.First();
                if (intervalleDetail != null)
                {
                    // The saved account, or else the interval bound, is converted to the dossier's
                    // account-number length. The end bound also passes the completion-character
                    // constant, which the start bound does not.
                    criteresConsultationBalanceUI.CptDebut = VueRules.ConvertirCompte(VueHelper.ValeurFiltre(ZoneSvgCompteDebut, entree, intervalleDetail.CompteDebut), this.InstanceFor<ContextDossierCourant>().TailleNumeroCompte);
                    criteresConsultationBalanceUI.CptFin = VueRules.ConvertirCompte(VueHelper.ValeurFiltre(ZoneSvgCompteFin, entree, intervalleDetail.CompteFin), this.InstanceFor<ContextDossierCourant>().TailleNumeroCompte, CompteRules.CaractereCompletionCompteZ);
                }
            }

            #endregion

            #region Dates de consultations

            // Consultation dates are not read from the dictionary at all; they come from the
            // working-period logic in ValoriserFiltrePardefautDtConsultation.
            ValoriserFiltrePardefautDtConsultation(criteresConsultationBalanceUI);


            #endregion

            // Boolean display options default to false when nothing was saved.
            criteresConsultationBalanceUI.EstAffichageCommentaires = VueHelper.ValeurFiltre(ZoneSvgEstAffichageCommentaires, entree, false);

            criteresConsultationBalanceUI.EstANExclus = VueHelper.ValeurFiltre(ZoneSvgEstANExclus, entree, false);

            #region Soldes

            // Balance, cumul, gap and variation bounds are nullable decimals that stay null unless
            // a value was saved for their zone.
            criteresConsultationBalanceUI.SoldeDebut = VueHelper.ValeurFiltre(ZoneSvgSoldeDebut, entree, (decimal?)null);

            criteresConsultationBalanceUI.SoldeFin = VueHelper.ValeurFiltre(ZoneSvgSoldeFin, entree, (decimal?)null);

            #endregion

            #region Cumuls

            criteresConsultationBalanceUI.CumulDebut = VueHelper.ValeurFiltre(ZoneSvgCumulDebut, entree, (decimal?)null);

            criteresConsultationBalanceUI.CumulFin = VueHelper.ValeurFiltre(ZoneSvgCumulFin, entree, (decimal?)null);

            #endregion

            #region Ecarts

            criteresConsultationBalanceUI.EcartDebut = VueHelper.ValeurFiltre(ZoneSvgEcartDebut, entree, (decimal?)null);

            criteresConsultationBalanceUI.EcartFin = VueHelper.ValeurFiltre(ZoneSvgEcartFin, entree, (decimal?)null);

            #endregion

            #region Variation PP moins 1

            // Variation and Variation.PPMoins1 are dereferenced without checks, so the criteria
            // passed in must already contain both sub-objects.
            criteresConsultationBalanceUI.Variation.PPMoins1.ValeurDebut = VueHelper.ValeurFiltre(ZoneSvgVariationValeurPPMoins1Debut, entree, (decimal?)null);

            criteresConsultationBalanceUI.Variation.PPMoins1.ValeurFin = VueHelper.ValeurFiltre(ZoneSvgVariationValeurPPMoins1Fin, entree, (decimal?)null);

            criteresConsultationBalanceUI.Variation.PPMoins1.PourcentageDebut = VueHelper.ValeurFiltre(ZoneSvgVariationPctPPMoins1Debut, entree, (decimal?)null);

            criteresConsultationBalanceUI.Variation.PPMoins1.PourcentageFin = VueHelper.ValeurFiltre(ZoneSvgVariationPctPPMoins1Fin, entree, (decimal?)null);

            #endregion

            // Any existing comment criteria are discarded. Each saved flag that reads true appends
            // its enum member in the order of the checks below, so with nothing saved the list
            // stays empty.
            criteresConsultationBalanceUI.CriteresCommentaire = new List<CriteresCommentaireRevision>();
            if (VueHelper.ValeurFiltre(ZoneSvgSuspensNonResolus, entree, false))
                criteresConsultationBalanceUI.CriteresCommentaire.Add(CriteresCommentaireRevision.SuspensNonResolus);
            if (VueHelper.ValeurFiltre(ZoneSvgSuspensNonResolusClient, entree, false))
                criteresConsultationBalanceUI.CriteresCommentaire.Add(CriteresCommentaireRevision.SuspensNonResolusClient);
            if (VueHelper.ValeurFiltre(ZoneSvgSuspensNonResolusSuperviseur, entree, false))
                criteresConsultationBalanceUI.CriteresCommentaire.Add(CriteresCommentaireRevision.SuspensNonResolusSuperviseur);
            if (VueHelper.ValeurFiltre(ZoneSvgSuspensNonResolusARevoir, entree, false))
                criteresConsultationBalanceUI.CriteresCommentaire.Add(CriteresCommentaireRevision.SuspensNonResolusARevoir);
            if (VueHelper.ValeurFiltre(ZoneSvgSuspensResolus, entree, false))
                criteresConsultationBalanceUI.CriteresCommentaire.Add(CriteresCommentaireRevision.SuspensResolus);
            if (VueHelper.ValeurFiltre(ZoneSvgSuspensTous, entree, false))
                criteresConsultationBalanceUI.CriteresCommentaire.Add(CriteresCommentaireRevision.SuspensTous);
            if (VueHelper.ValeurFiltre(ZoneSvgImportants, entree, false))
                criteresConsultationBalanceUI.CriteresCommentaire.Add(CriteresCommentaireRevision.Importants);
            if (VueHelper.ValeurFiltre(ZoneSvgNoteSynthese, entree, false))
                criteresConsultationBalanceUI.CriteresCommentaire.Add(CriteresCommentaireRevision.NoteSynthese);
            if (VueHelper.ValeurFiltre(ZoneSvgReportables, entree, false))
                criteresConsultationBalanceUI.CriteresCommentaire.Add(CriteresCommentaireRevision.Reportables);
            if (VueHelper.ValeurFiltre(ZoneSvgExcluDA, entree, false))
                criteresConsultationBalanceUI.CriteresCommentaire.Add(CriteresCommentaireRevision.ExcluDA);
            if (VueHelper.ValeurFiltre(ZoneSvgNonQualifies, entree, false))
                criteresConsultationBalanceUI.CriteresCommentaire.Add(CriteresCommentaireRevision.NonQualifies);
        }
        /// <summary>
        /// Chooses the consultation date range. If a Balance-type working period exists and has no
        /// PeriodeId, its own dates are used. If it is linked to a period, the range runs from the
        /// start of that period's exercice to the period's end. Otherwise the default working
        /// period from PeriodeTravailRules is used, and failing that the current date and time for
        /// both bounds.
        /// </summary>
        private void ValoriserFiltrePardefautDtConsultation(CriteresConsultationBalanceUI criteresConsultationBalanceUI)
        {
            BusinessResult<List<PeriodeTravail>> brPeriodeTravail = InstanceFor<PeriodeTravailDataProvider>().ChargerListePeriodeTravail(EntreeComptaUIContext.GetContext(this).DossierId);
            // The same Balance predicate is evaluated here to test for existence and again below
            // to fetch the item, so both calls pick the same first match.
            if (CheckBusinessResult(brPeriodeTravail) && brPeriodeTravail.Value != null && brPeriodeTravail.Value.HasElement() && brPeriodeTravail.Value.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.Balance) != null)
            {
                // A partir du 29/09/2020 les DT de la période travail = celles de la période situation (SAGII-8915)
                var periodeTravail = brPeriodeTravail.Value.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.Balance);

                // Par défaut prise en compte des DT de la période de balance définie dans Précédences
                if (GuidHelper.IsNullOrEmpty(periodeTravail.PeriodeId))
                {
                    // With no linked period, the working period's own dates are used directly, and
                    // PeriodeSituationId is left untouched.
                    criteresConsultationBalanceUI.DtConsultationDebut = periodeTravail.DateDebut;
                    criteresConsultationBalanceUI.DtConsultationFin = periodeTravail.DateFin;
                }
                else
                {
                    // PeriodeSituationId is assigned before the period is loaded. If that load
                    // fails, the id is still set but both dates keep their previous values.
                    criteresConsultationBalanceUI.PeriodeSituationId = periodeTravail.PeriodeId.Value;
                    BusinessResult<Periode> brPeriode = this.PeriodeDataProvider.ChargerPeriodeParId(EntreeComptaUIContext.GetContext(this).DossierId, periodeTravail.PeriodeId.Value);
                    if (CheckBusinessResult(brPeriode) && brPeriode.Value != null)
                    {
                        // The end date is the period's end, while the start is the start of the
                        // exercice holding that period. For example, a period ending on the 31st
                        // of month three of an exercice that starts on the 1st of month one yields
                        // month one to month three.
                        criteresConsultationBalanceUI.DtConsultationFin = brPeriode.Value.DtFin;
                        BusinessResult<Exercice> brExercice = this.ExerciceDataProvider.ChargerExercice(EntreeComptaUIContext.GetContext(this).DossierId, brPeriode.Value.ExerciceId);
                        if (this.CheckBusinessResult(brExercice))
                        {
                            // Unlike the period result above, the exercice value is read without a
                            // null test; only CheckBusinessResult guards it.
                            criteresConsultationBalanceUI.DtConsultationDebut = brExercice.Value.DtDeb;
                        }
                    }
                }
            }
            else
            {
                // Par défaut prise en compte des DT de la période fixée dans préférences
                BusinessResult<PeriodeTravail> prdtDefaut = PeriodeTravailRules.DonnerPeriodeTravailParDefaut(this, EntreeComptaUIContext.GetContext(this).DossierId);
                // Reached when there are no working periods or none of Balance type; the default
                // working period's dates are then copied.
                if (this.CheckBusinessResult(prdtDefaut))
                {
                    criteresConsultationBalanceUI.DtConsultationDebut = prdtDefaut.Value.DateDebut;
                    criteresConsultationBalanceUI.DtConsultationFin = prdtDefaut.Value.DateFin;
                }
                else
                {
                    // As a last resort both bounds take the current date and time, each from its
                    // own DateTime.Now call.
                    criteresConsultationBalanceUI.DtConsultationDebut = DateTime.Now;
                    criteresConsultationBalanceUI.DtConsultationFin = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Initialiser les critères de la vue
        /// avec les informations récupérées à partir de la fiche prefence
        /// </summary>
        /// <param name="filtre">filtre</param>
        /// <trace>SAGII-8909</trace>
        private void ValoriserFiltreVVPPardefaut(CriteresConsultationBalanceUIView filtre)
        {
            // The same null-to-empty fallback as in ValoriserFiltrePardefaut, applied here to the
            // view filter rather than the criteria entity.
            Dictionary<string, string> entree = this.VueModule.DonnerFiltreParDefaut();
            if (entree == null)
            {
                entree = new Dictionary<string, string>();
            }

            // Only these two view-level flags are restored from the preferences, both defaulting
            // to false.
            filtre.EstInclusSousTotaux = VueHelper.ValeurFiltre(ZoneSvgEstInclusSousTotaux, entree, false);

            //Fait parti de F.0003 En tant que Collaborateur/J'accède aux critères de consultation/Je visualise les critères sélectionnés
            filtre.EstCalculExtraComptable = VueHelper.ValeurFiltre(ZoneSvgEstCalculExtraComptable, entree, false);
        }

        /// <summary>
        /// Transforme le CriteresConsultationBalanceUIView en CriteresConsultationBalanceUI
        /// </summary>
        /// <returns>le CriteresConsultationBalanceUI</returns>
        private CriteresConsultationBalanceUI TransformerViewVersEntiteUI()
        {
            // Each call builds a separate entity from the current Filtres view, with a fresh Key,
            // so successive conversions never share an identity.
            CriteresConsultationBalanceUI criteresConsultationBalanceUI = new CriteresConsultationBalanceUI();
            criteresConsultationBalanceUI.Key = Guid.NewGuid();
            criteresConsultationBalanceUI.CodeIntervCyclesOuClassesBalance = this.Filtres.CodeIntervCyclesOuClassesBalance;
            criteresConsultationBalanceUI.CptDebut = this.Filtres.CptDebut;
            criteresConsultationBalanceUI.CptFin = this.Filtres.CptFin;
            criteresConsultationBalanceUI.CumulDebut = this.Filtres.CumulDebut;
            criteresConsultationBalanceUI.CumulFin = this.Filtres.CumulFin;
            criteresConsultationBalanceUI.DossierId = this.Filtres.DossierId;
            criteresConsultationBalanceUI.DtConsultationDebut = this.Filtres.DtConsultationDebut;
            criteresConsultationBalanceUI.DtConsultationFin = this.Filtres.DtConsultationFin;
            criteresConsultationBalanceUI.EcartDebut = this.Filtres.EcartDebut;
            criteresConsultationBalanceUI.EcartFin = this.Filtres.EcartFin;
            // Nullable booleans in the view are collapsed to false, so an unset checkbox behaves
            // like an unchecked one.
            criteresConsultationBalanceUI.EstAffichageCommentaires = this.Filtres.EstAffichageCommentaires ?? false;
            criteresConsultationBalanceUI.EstAffichageVisas = this.Filtres.EstAffichageVisas ?? false;
            criteresConsultationBalanceUI.EstANExclus = this.Filtres.EstANExclus ?? false;
            criteresConsultationBalanceUI.EtatCompteVisa = this.Filtres.EtatCompteVisa;
            criteresConsultationBalanceUI.ModeFiltreCptAuxDetaille = this.Filtres.ModeFiltreCptAuxDetaille;
            criteresConsultationBalanceUI.ModeFiltreCptCentralisateur = this.Filtres.ModeFiltreCptCentralisateur;
            criteresConsultationBalanceUI.ModeFiscalGestion = this.Filtres.ModeFiscalGestion;
            criteresConsultationBalanceUI.PeriodeSituationId = this.Filtres.PeriodeSituationId;
            criteresConsultationBalanceUI.SoldeDebut = this.Filtres.SoldeDebut;
            criteresConsultationBalanceUI.SoldeFin = this.Filtres.SoldeFin;
            criteresConsultationBalanceUI.TypeBalance = this.Filtres.TypeBalance;
            criteresConsultationBalanceUI.TypeCptSoldes = this.Filtres.TypeCptSoldes;
            criteresConsultationBalanceUI.TypeMouvemente = this.Filtres.TypeMouvemente;
            criteresConsultationBalanceUI.TypeSolde = this.Filtres.TypeSolde;
            criteresConsultationBalanceUI.TypeSousTotaux = this.Filtres.TypeSousTotaux;

            // When the view has no Variation, the entity's Variation is not assigned here. Each
            // sub-part below is likewise copied only when present in the view, and each new
            // sub-object gets its own fresh Key.
            if (this.Filtres.Variation != null)
            {
                criteresConsultationBalanceUI.Variation = new VariationUI();
                criteresConsultationBalanceUI.Variation.Key = Guid.NewGuid();
                criteresConsultationBalanceUI.Variation.EstProrataPourcentage = this.Filtres.Variation.EstProrataPourcentage ?? false;

                // PPMoins1 copies value and percentage bounds plus the quantity and quantity-price
                // percentage bounds, while PMoins1PMoins2 further down copies only value and
                // percentage bounds.
                if (this.Filtres.Variation.PPMoins1 != null)
                {
                    criteresConsultationBalanceUI.Variation.PPMoins1 = new PPMoins1UI();
                    criteresConsultationBalanceUI.Variation.PPMoins1.Key = Guid.NewGuid();
                    criteresConsultationBalanceUI.Variation.PPMoins1.PourcentageDebut = this.Filtres.Variation.PPMoins1.PourcentageDebut;
                    criteresConsultationBalanceUI.Variation.PPMoins1.PourcentageFin = this.Filtres.Variation.PPMoins1.PourcentageFin;
                    criteresConsultationBalanceUI.Variation.PPMoins1.Qte1PourcentageDebut = this.Filtres.Variation.PPMoins1.Qte1PourcentageDebut;
                    criteresConsultationBalanceUI.Variation.PPMoins1.Qte1PourcentageFin = this.Filtres.Variation.PPMoins1.Qte1PourcentageFin;
                    criteresConsultationBalanceUI.Variation.PPMoins1.Qte1PxMPourcentageDebut = this.Filtres.Variation.PPMoins1.Qte1PxMPourcentageDebut;
                    criteresConsultationBalanceUI.Variation.PPMoins1.Qte1PxMPourcentageFin = this.Filtres.Variation.PPMoins1.Qte1PxMPourcentageFin;
                    criteresConsultationBalanceUI.Variation.PPMoins1.Qte2PourcentageDebut = this.Filtres.Variation.PPMoins1.Qte2PourcentageDebut;
                    criteresConsultationBalanceUI.Variation.PPMoins1.Qte2PourcentageFin = this.Filtres.Variation.PPMoins1.Qte2PourcentageFin;
                    criteresConsultationBalanceUI.Variation.PPMoins1.Qte2PxMPourcentageDebut = this.Filtres.Variation.PPMoins1.Qte2PxMPourcentageDebut;
                    criteresConsultationBalanceUI.Variation.PPMoins1.Qte2PxMPourcentageFin = this.Filtres.Variation.PPMoins1.Qte2PxMPourcentageFin;
                    criteresConsultationBalanceUI.Variation.PPMoins1.ValeurDebut = this.Filtres.Variation.PPMoins1.ValeurDebut;
                    criteresConsultationBalanceUI.Variation.PPMoins1.ValeurFin = this.Filtres.Variation.PPMoins1.ValeurFin;
                }

                if (this.Filtres.Variation.PMoins1PMoins2 != null)
                {
                    criteresConsultationBalanceUI.Variation.PMoins1PMoins2 = new PMoins1PMoins2UI();
                    criteresConsultationBalanceUI.Variation.PMoins1PMoins2.Key = Guid.NewGuid();
                    criteresConsultationBalanceUI.Variation.PMoins1PMoins2.PourcentageDebut = this.Filtres.Variation.PMoins1PMoins2.PourcentageDebut;
                    criteresConsultationBalanceUI.Variation.PMoins1PMoins2.PourcentageFin = this.Filtres.Variation.PMoins1PMoins2.PourcentageFin;
                    criteresConsultationBalanceUI.Variation.PMoins1PMoins2.ValeurDebut = this.Filtres.Variation.PMoins1PMoins2.ValeurDebut;
                    criteresConsultationBalanceUI.Variation.PMoins1PMoins2.ValeurFin = this.Filtres.Variation.PMoins1PMoins2.ValeurFin;
                }

            }

            return criteresConsultationBalanceUI;
        }

        /// <summary>
        /// Exécution de la balance
        /// </summary>
        [Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Dynatrace]
        public void ChargementConsultationBalance()
        {
            // The state flag is included for the whole load. The outer finally block excludes it
            // again, so it is cleared even when an exception escapes.
            this.States.Include(this._desactiverMsgSousTotalIncompatible);

            try
            {
                // The wait dialog is started with a message resource and passed into
                // CalculerBalance; the inner finally block stops it on every exit path.
                var waitDialog = new Wait();
                var waitMessage = ObtenirResource("TitreAttenteChargement");
                waitDialog.Start(
                    WaitDialogMode.Message,
                    WaitOptions.None,
                    6,
                    waitMessage,
                    waitMessage);
                try
                {
                    //Récupérer si la période présente dans l'entête est un balance ou situation
                    this.ValoriserProprietePeriode();

                    // Order matters: the period properties are set first, then PeriodeId is
                    // resolved, and PeriodeId is what the period load just below uses.
                    this.ValoriserPeriodeId();

                    BusinessResult<Periode> brPeriode = this.PeriodeDataProvider.ChargerPeriodeParId(this.Filtres.DossierId, this.PeriodeId);
                    // A failed or null result gets an explicit invalid-period error, so that
                    // CheckBusinessResult has an error to report even when the call succeeded but
                    // returned nothing.
                    if (!brPeriode.IsSuccess || brPeriode.Value == null)
                    {
                        brPeriode.AddError(BusinessErrorKindsCompta.PeriodesTravail.ErreurPeriodeTravailPeriodeInvalide, BusinessErrorResCompta.PeriodesTravail.PeriodeNonValide);
                    }

                    if (this.CheckBusinessResult(brPeriode))
                    {
                        // Visa information, revision data and navigator visibility are only
                        // prepared once the period has been validated.
                        this.ValoriserInfoVisaPeriode();

                        //Récupérer les données et périodes de cyrles de révision s'ils n'ont pas été chargés lors du chargement des critères de consultation
                        this.ValoriserInfoRevisionSiNecessaire();

                        // Mettre à jour la visibilité des éléments cliquables du navigateur
                        this.ValoriserVisibiliteNavigateur();

                        // The initial true is always overwritten through the out parameter; the
                        // adapter decides whether a new calculation is needed.
                        var estRecalcul = true;
                        var brParametrage = ConsultationBalanceAdaptateur.CreerParametrageCalculBalance(this.TransformerViewVersEntiteUI(), this.Filtres.ListePeriodeTravail, this.Filtres.ModeFiscalGestion,
                                                                                        this.Filtres.EstCalculExtraComptable, this, ContextDossierCourantHelper.Instance.TailleNumeroCompte,
                                                                                        this.Filtres.ListeIntervCptCycleRevision, out estRecalcul, this.ListeCycleRevision, this.InfoRevision);
                        waitDialog.ProgressOne();

                        // If building the parameters fails, neither a recalculation nor a
                        // reinitialisation takes place.
                        if (this.CheckBusinessResult(brParametrage))
                        {
                            if (estRecalcul)
                            {
                                //Suppression des chargements déjà créés
                                this._resultatBalanceDataProvider.SupprimerTousLesChargement();

                                // Previous loads are removed before the new calculation so that
                                // results from an earlier run are not kept alongside the new one.
                                this.CalculerBalance(brParametrage.Value, waitDialog);
                            }
                            else
                            {
                                // When the adapter reports that no recalculation is needed, the
                                // data already loaded is reused by reinitialising the current
                                // entity.
                                InitialiserCurrentEntity();
                            }
                        }
                    }
                }
                finally
                {
                    // Stopping here covers normal completion, failed business checks and
                    // exceptions alike, before the outer finally block runs.
                    waitDialog.Stop();
                }
            }
            finally
            {
                //RQM 158264 - Le focus est invalide
                this.States.Exclude(this._desactiverMsgSousTotalIncompatible);

                //Le lookup n'est plus à recharger
                this.EstLookupARecharger = false;

                // Filtres is null-checked here before IntervallePrecedent records the interval
                // code that this load used.
                if (this.Filtres != null)
                {
                    this.IntervallePrecedent = this.Filtres.CodeIntervCyclesOuClassesBalance;
                }

            }

        }

        /// <summary>
        ///  Valorise l'identifiant de la période utilisée
        /// </summary>
        private void ValoriserPeriodeId()
        {
            // An explicit situation period takes precedence. Without one, IdPeriodeP is used.
            // PeriodeSituationId is set by ValoriserFiltrePardefautDtConsultation when the Balance
            // working period is linked to a period.
            if (this.Filtres.PeriodeSituationId.HasValue)
            {
                this.PeriodeId = this.Filtres.PeriodeSituationId.Value;
            }
            else
            {
                this.PeriodeId = this.IdPeriodeP;
            }
        }

        #endregion

    }
}
