/*
 * Opens the balance consultation from a context supplied by the caller, and builds the end-date
 * labels and tooltips for the work periods. OuvrirBalanceAvecContexte drives the flow on the
 * shared Filtres object. It sets the window type and title, applies the dossier defaults and then
 * the saved view defaults, and then overrides them with whatever the context carries: consultation
 * dates, work periods, account range, sub-totals, extra-accounting and fiscal/management mode. It
 * finishes by hiding the ribbon entry of the balance already shown. ValoriserDateFinPeriode turns
 * the filter end dates into short labels for period P and for P+1 through P-5.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    #region Classe
    /// <summary>
    /// Forme de la consultation de la balance des comptes d'ecriture
    /// </summary>
    public partial class ConsultationBalanceModule
    {
        #region Méthodes de la classe/instance
        /// <summary>
        /// Reads DtConsultationDebut and DtConsultationFin through .Value, so both must be set
        /// before this runs, or the nullable access throws InvalidOperationException. The P label
        /// is always the consultation end date.
        /// </summary>
        private void ValoriserDateFinPeriode()
        {
            //Periode Principale
            this.DateFinPeriodeP = this.Filtres.DtConsultationFin.Value.ToString("dd/MM/yy", CultureInfo.CurrentCulture);
            // The P tooltip is built from the P entry found in ListePeriodeTravail together with
            // the consultation start and end dates, unlike the other periods, whose tooltips
            // receive only their entry.
            this.InfobulleDateFinPeriodeP = this.InfobullePeriode(this.Filtres.ListePeriodeTravail.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.P), ((DateTime?)this.Filtres.DtConsultationDebut).Value, ((DateTime?)this.Filtres.DtConsultationFin).Value);

            //Periode P+1
            if (this.Filtres.DonnerPeriodeTravailDateFinPeriodeActive(TypePeriodeTravail.PPlus1) != null)
            {
                // With CurrentCulture, the "/" in "dd/MM/yy" is replaced by the culture's date
                // separator, giving a two-digit day, month and year.
                // DonnerPeriodeTravailDateFinPeriodeActive is called twice, once for the null test
                // and once here for the value.
                this.DateFinPeriodePPlus1 = this.Filtres.DonnerPeriodeTravailDateFinPeriodeActive(TypePeriodeTravail.PPlus1).Value.ToString("dd/MM/yy", CultureInfo.CurrentCulture);
                // Uses the one-argument InfobullePeriode overload, fed only with the P+1 entry of
                // ListePeriodeTravail.
                this.InfobulleDateFinPeriodePPlus1 = this.InfobullePeriode(this.Filtres.ListePeriodeTravail.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.PPlus1));
            }
            else
            {
                // When P+1 has no active end date, the label and the tooltip both fall back to the
                // resource text of the period type, so the column still shows a caption.
                this.DateFinPeriodePPlus1 = EnumHelper.GetResourceString(TypePeriodeTravail.PPlus1);
                this.InfobulleDateFinPeriodePPlus1 = EnumHelper.GetResourceString(TypePeriodeTravail.PPlus1);
            }

            //Periode P-1
            if (this.Filtres.DonnerPeriodeTravailDateFinPeriodeActive(TypePeriodeTravail.PMoins1) != null)
            {
                // P-1 through P-5 repeat the P+1 pattern: a formatted end date and a period
                // tooltip when an active end date exists, and otherwise the period type's resource
                // text in both fields.
                this.DateFinPeriodePMoins1 = this.Filtres.DonnerPeriodeTravailDateFinPeriodeActive(TypePeriodeTravail.PMoins1).Value.ToString("dd/MM/yy", CultureInfo.CurrentCulture);
                this.InfobulleDateFinPeriodePMoins1 = this.InfobullePeriode(this.Filtres.ListePeriodeTravail.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.PMoins1));
            }
            else
            {
                this.DateFinPeriodePMoins1 = EnumHelper.GetResourceString(TypePeriodeTravail.PMoins1);
                this.InfobulleDateFinPeriodePMoins1 = EnumHelper.GetResourceString(TypePeriodeTravail.PMoins1);
            }

            //Periode P-2
            if (this.Filtres.DonnerPeriodeTravailDateFinPeriodeActive(TypePeriodeTravail.PMoins2) != null)
            {
                // Same rule for P-2. The label and the tooltip are always assigned together, so
                // they never mix a date with the fallback text.
                this.DateFinPeriodePMoins2 = this.Filtres.DonnerPeriodeTravailDateFinPeriodeActive(TypePeriodeTravail.PMoins2).Value.ToString("dd/MM/yy", CultureInfo.CurrentCulture);
                this.InfobulleDateFinPeriodePMoins2 = this.InfobullePeriode(this.Filtres.ListePeriodeTravail.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.PMoins2));
            }
            else
            {
                this.DateFinPeriodePMoins2 = EnumHelper.GetResourceString(TypePeriodeTravail.PMoins2);
                this.InfobulleDateFinPeriodePMoins2 = EnumHelper.GetResourceString(TypePeriodeTravail.PMoins2);
            }

            //Periode P-3
            if (this.Filtres.DonnerPeriodeTravailDateFinPeriodeActive(TypePeriodeTravail.PMoins3) != null)
            {
                this.DateFinPeriodePMoins3 = this.Filtres.DonnerPeriodeTravailDateFinPeriodeActive(TypePeriodeTravail.PMoins3).Value.ToString("dd/MM/yy", CultureInfo.CurrentCulture);
                this.InfobulleDateFinPeriodePMoins3 = this.InfobullePeriode(Filtres.ListePeriodeTravail.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.PMoins3));
            }
            else
            {
                this.DateFinPeriodePMoins3 = EnumHelper.GetResourceString(TypePeriodeTravail.PMoins3);
                this.InfobulleDateFinPeriodePMoins3 = EnumHelper.GetResourceString(TypePeriodeTravail.PMoins3);
            }

            //Periode P-4
            if (this.Filtres.DonnerPeriodeTravailDateFinPeriodeActive(TypePeriodeTravail.PMoins4) != null)
            {
                // Same rule for P-4. Adding another period means adding both properties and a
                // block like this one.
                this.DateFinPeriodePMoins4 = this.Filtres.DonnerPeriodeTravailDateFinPeriodeActive(TypePeriodeTravail.PMoins4).Value.ToString("dd/MM/yy", CultureInfo.CurrentCulture);
                this.InfobulleDateFinPeriodePMoins4 = this.InfobullePeriode(Filtres.ListePeriodeTravail.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.PMoins4));
            }
            else
            {
                this.DateFinPeriodePMoins4 = EnumHelper.GetResourceString(TypePeriodeTravail.PMoins4);
                this.InfobulleDateFinPeriodePMoins4 = EnumHelper.GetResourceString(TypePeriodeTravail.PMoins4);
            }

            //Periode P-5
            if (this.Filtres.DonnerPeriodeTravailDateFinPeriodeActive(TypePeriodeTravail.PMoins5) != null)
            {
                // P-5 is the last period handled. Nothing is assigned for periods beyond it.
                this.DateFinPeriodePMoins5 = this.Filtres.DonnerPeriodeTravailDateFinPeriodeActive(TypePeriodeTravail.PMoins5).Value.ToString("dd/MM/yy", CultureInfo.CurrentCulture);
                this.InfobulleDateFinPeriodePMoins5 = this.InfobullePeriode(Filtres.ListePeriodeTravail.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.PMoins5));
            }
            else
            {
                this.DateFinPeriodePMoins5 = EnumHelper.GetResourceString(TypePeriodeTravail.PMoins5);
                this.InfobulleDateFinPeriodePMoins5 = EnumHelper.GetResourceString(TypePeriodeTravail.PMoins5);
            }

        }

        /// <summary>
        /// On active le mode fiscal/gestion que si le dossier est un étalon ou si il possède un journal de type Gestion. 
        /// S'il n'a pas alors le parametre n'est pas visible.
        /// </summary>
        private void AfficherComposantGestion()
        {
            // Either condition is enough. PossedeJnlGestion is read as already computed, and the
            // etalon flag comes from the current dossier context.
            if (this.PossedeJnlGestion || this.InstanceFor<ContextDossierCourant>().EstDossierEtalon)
            {
                this.Filtres.VisibiliteFiscalGestion = Visibility.Visible;
            }
            else
            {
                // Collapsed, unlike Hidden, also removes the control from WPF layout, so it takes
                // up no space.
                this.Filtres.VisibiliteFiscalGestion = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Each provider getter resolves through InstanceFor on every access. Nothing is cached in
        /// this class.
        /// </summary>
        protected ExerciceDataProvider ExerciceDataProvider
        {
            get { return this.InstanceFor<ExerciceDataProvider>(); }
        }
        protected PeriodeDataProvider PeriodeDataProvider
        {
            get { return this.InstanceFor<PeriodeDataProvider>(); }
        }
        protected DossierDataProvider DossierDataProvider
        {
            get { return this.InstanceFor<DossierDataProvider>(); }
        }
        /// <summary>
        /// Maps each of the four window types to its title resource key. Any other enum value
        /// leaves the title as an empty string.
        /// </summary>
        private static string ObtenirTitreFenetreBal(ComptaGenerale.Consultations.Balances.Enumerations.TypeFenetreBal typeBal)
        {
            var titre = string.Empty;
            switch (typeBal)
            {
                case TypeFenetreBal.BalancePrincipale:
                    titre = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalanceForm.BalancePrincipale");
                    break;
                case TypeFenetreBal.BalanceClient:
                    titre = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalanceForm.BalanceClient");
                    break;
                case TypeFenetreBal.BalanceFournisseur:
                    titre = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalanceForm.BalanceFournisseur");
                    break;
                case TypeFenetreBal.BalanceRevision:
                    titre = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalanceForm.BalanceRevision");
                    break;
                default:
                    break;
            }

            return titre;
        }

        /// <summary>
        /// The ribbon visibilities are set before the null check. With a null context or a null
        /// Parametre, only these four assignments take effect, and the general balance entry stays
        /// collapsed.
        /// </summary>
        private void OuvrirBalanceAvecContexte(ContexteInformationBal contexte)
        {
            //setup for visibility onglets
            VisibiliteBalGeneRuban = Visibility.Collapsed;
            // The supplier, client and revision entries start visible.
            // ObtenirVisibiliteEntreeRubanContext replaces all four values at the end when a
            // context is present.
            VisibiliteBalFourRuban = Visibility.Visible;
            VisibiliteBalClientRuban = Visibility.Visible;
            VisibiliteBalRevisionRuban = Visibility.Visible;

            if (contexte is not null && contexte.Parametre is not null)
            {
                // The window type is stored both on the module and on the filters, because later
                // branches test the module property.
                TypeFenetreBal = contexte.Parametre.TypeFenetreBal;
                Filtres.TypeFenetreBalance = contexte.Parametre.TypeFenetreBal;

                // Computed from the context type, so an unmapped type produces an empty title.
                TitreFenetreBalance = ObtenirTitreFenetreBal(contexte.Parametre.TypeFenetreBal);

                // Valorisation en respectant les critères de la forme du dossier.
                this.ValoriserFiltrePardefaut(this.Filtres.Entity);
                // Order matters: dossier defaults first, then Refresh, then the VVP defaults on
                // top, then the context values. Each later step overrides the earlier ones.
                this.Filtres.Refresh();

                // Valorisation en respectant les critères du VVP. 
                ValoriserFiltreVVPPardefaut(this.Filtres);

                // Set again after the default-filling calls, so the context's window type is the
                // value left in the filters whatever those calls assigned.
                this.Filtres.TypeFenetreBalance = contexte.Parametre.TypeFenetreBal;
                // Must run before the P adjustment below, which reads the consultation dates this
                // call may set.
                ValoriserFiltreDatesConsultation(contexte);

                // The context's work periods replace the selection only when the list is non-null
                // and has elements. Otherwise the defaults applied above remain.
                if (contexte.Parametre.ListePeriodeTravail != null && contexte.Parametre.ListePeriodeTravail.HasElement())
                {
                    this.Filtres.RemplacerSelectionPeriodeTravail(contexte.Parametre.ListePeriodeTravail);
                }

                if (Filtres.DtConsultationDebut != null)
                {
                    // Re-anchors period P on the consultation dates and the situation period. When
                    // a start date exists, DtConsultationFin must also be set, because its .Value
                    // is read here.
                    this.Filtres.ModifierPeriodeTravailP(Filtres.DtConsultationDebut.Value, Filtres.DtConsultationFin.Value, Filtres.PeriodeSituationId);
                }

                if (TypeFenetreBal == TypeFenetreBal.BalanceFournisseur || TypeFenetreBal == TypeFenetreBal.BalanceClient)
                {
                    // Only the client and supplier windows take their account range from the
                    // configured account intervals.
                    ValoriserFiltreTypeBalance(contexte.Parametre.TypeFenetreBal);
                }
                else if (TypeFenetreBal == TypeFenetreBal.BalanceRevision)
                {
                    // The revision window clears the stored amount-tab format state.
                    this._formatStateOngletMontants = null;
                    var filtreParDefaut = VueModule.DonnerFiltreParDefaut();
                    // With no default view filter, sub-totals are included. Otherwise the value
                    // comes from VueHelper.ValeurFiltre for ZoneSvgEstInclusSousTotaux in that
                    // filter.
                    this.Filtres.EstInclusSousTotaux = filtreParDefaut == null || VueHelper.ValeurFiltre(ZoneSvgEstInclusSousTotaux, filtreParDefaut, true);
                }

                if (contexte.Parametre.EstInclusExtraComptable != null)
                {
                    // Applied only when the context provides a value. A null keeps the default set
                    // earlier.
                    this.Filtres.EstCalculExtraComptable = (bool)contexte.Parametre.EstInclusExtraComptable;
                }

                if (contexte.Parametre.ModeFiscalGestion != null)
                {
                    // The fiscal/management mode from the context is cast to ModeFiscalGestion and
                    // written through SetValueWithoutEdit, like the dates.
                    this.Filtres.SetValueWithoutEdit(CriteresConsultationBalanceUIView.ModeFiscalGestionProperty, (ModeFiscalGestion)contexte.Parametre.ModeFiscalGestion);
                }

                // Recomputes all four ribbon visibilities from the window type, replacing the
                // initial values set at the top.
                ObtenirVisibiliteEntreeRubanContext(contexte.Parametre.TypeFenetreBal);
            }
        }

        /// <summary>
        ///Valorisation des filtres dates de consultations de début et fin
        /// </summary>
        /// <param name="contexte"></param>
        private void ValoriserFiltreDatesConsultation(ContexteInformationBal contexte)
        {
            // A situation period id takes priority over explicit dates. The range then runs from
            // the start of the exercise that owns the period to the end of that period. For
            // example, a period ending at the close of month 3 of an exercise gives the exercise
            // start through that month's end.
            if (!GuidHelper.IsNullOrEmpty(contexte.Parametre.PeriodeSituationId))
            {
                // The situation id is stored before loading, so it stays set even if a later load
                // fails and the dates remain unchanged.
                this.Filtres.SetValueWithoutEdit(CriteresConsultationBalanceUIView.PeriodeSituationIdProperty, contexte.Parametre.PeriodeSituationId.Value);
                var resultPeriodeSituation = this.PeriodeDataProvider.ChargerPeriodeParId(EntreeComptaUIContext.GetContext(this).DossierId, contexte.Parametre.PeriodeSituationId.Value);
                // Both loads must pass CheckBusinessResult and return a value. If either one
                // fails, the dates set earlier are kept.
                if (this.CheckBusinessResult(resultPeriodeSituation) && resultPeriodeSituation.Value != null)
                {
                    var resultExericeSituation = this.ExerciceDataProvider.ChargerExercice(EntreeComptaUIContext.GetContext(this).DossierId,
                        resultPeriodeSituation.Value.ExerciceId);
                    if (this.CheckBusinessResult(resultExericeSituation) && resultExericeSituation.Value != null)
                    {
                        this.Filtres.SetValueWithoutEdit(CriteresConsultationBalanceUIView.DtConsultationDebutProperty, resultExericeSituation.Value.DtDeb);
                        this.Filtres.SetValueWithoutEdit(CriteresConsultationBalanceUIView.DtConsultationFinProperty, resultPeriodeSituation.Value.DtFin);
                    }
                }
            }
            else if (contexte.Parametre.DateDebutConsultation.HasValue && contexte.Parametre.DateFinConsultation.HasValue)
            {
                this.Filtres.SetValueWithoutEdit(CriteresConsultationBalanceUIView.DtConsultationDebutProperty, contexte.Parametre.DateDebutConsultation.Value);
                this.Filtres.SetValueWithoutEdit(CriteresConsultationBalanceUIView.DtConsultationFinProperty, contexte.Parametre.DateFinConsultation.Value);
            }
        }

        /// <summary>
        /// Valoriser le filtreType balance (Fournisseur/client)
        /// </summary>
        /// <param name="typeBalance"></param>
        private void ValoriserFiltreTypeBalance(TypeFenetreBal typeBalance)
        {
            // The result starts as a new empty BusinessResult, so any type other than supplier or
            // client reaches the check below without a lookup.
            BusinessResult<IntervalleCompte> result = new BusinessResult<IntervalleCompte>();
            var cptDebut = string.Empty;
            var cptFin = string.Empty;

            if (typeBalance == TypeFenetreBal.BalanceFournisseur)
            {
                // Supplier accounts come from interval code 15, client accounts from code 16 in
                // the branch below, both looked up for the current dossier.
                result = this.InstanceFor<IntervallesDataProvider>().CodeVersIntervalle(EntreeComptaUIContext.GetContext(this).DossierId, IntervalleRules.CodeInterv_15_ComptesFournisseurs);
            }
            else if (typeBalance == TypeFenetreBal.BalanceClient)
            {
                result = this.InstanceFor<IntervallesDataProvider>().CodeVersIntervalle(EntreeComptaUIContext.GetContext(this).DossierId, IntervalleRules.CodeInterv_16_ComptesClients);
            }

            // The range is written only for a successful result with a non-empty interval list.
            // Otherwise CptDebut and CptFin keep their earlier values.
            if (this.CheckBusinessResult(result) && result.Value != null && result.Value.ListeIntervalle != null && result.Value.ListeIntervalle.HasElement()
                )
            {
                // ObtenirCptDebutCptFinListeInterv reduces the interval list to a single start and
                // end account, which are written straight into the filter entity.
                IntervalleRules.ObtenirCptDebutCptFinListeInterv(result.Value.ListeIntervalle, out cptDebut, out cptFin);
                base.Filtres.Entity.CptDebut = cptDebut;
                base.Filtres.Entity.CptFin = cptFin;
            }
        }

        /// <summary>
        /// Visibilité des entrées de rubans lors de l'apparition du context
        /// </summary>
        /// <param name="typeBalance"></param>
        private void ObtenirVisibiliteEntreeRubanContext(TypeFenetreBal typeBalance)
        {
            //setup by default for visibility onglets
            VisibiliteBalGeneRuban = Visibility.Visible;
            // All four entries are first reset to visible, so no collapse from an earlier call
            // carries over.
            VisibiliteBalFourRuban = Visibility.Visible;
            VisibiliteBalClientRuban = Visibility.Visible;
            VisibiliteBalRevisionRuban = Visibility.Visible;

            // Exactly one entry is collapsed: the one matching the open window. For example,
            // BalanceClient hides only the client entry and leaves the general, supplier and
            // revision entries visible. Any other value leaves all four visible.
            switch (typeBalance)
            {
                case TypeFenetreBal.BalancePrincipale:
                    VisibiliteBalGeneRuban = Visibility.Collapsed;
                    break;
                case TypeFenetreBal.BalanceClient:
                    VisibiliteBalClientRuban = Visibility.Collapsed;
                    break;
                case TypeFenetreBal.BalanceFournisseur:
                    VisibiliteBalFourRuban = Visibility.Collapsed;
                    break;
                case TypeFenetreBal.BalanceRevision:
                    VisibiliteBalRevisionRuban = Visibility.Collapsed;
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
    #endregion
}
