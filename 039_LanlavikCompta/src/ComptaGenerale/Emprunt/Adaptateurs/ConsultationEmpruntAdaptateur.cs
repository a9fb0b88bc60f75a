/*
 * Loads the data for a loan consultation screen and fills its visual entities with loan and
 * accounting amounts. ChargerListes finds a financial year and can apply default filters. It then
 * asks the consultation service for situations, accounts, loans, computed values, visas and
 * radicals, builds account intervals for capital, waiting and charge accounts, loads the movement
 * totals over those intervals and fills the visual lists. TraitementComptableTardif repeats only
 * the accounting part for a root that is already loaded, taking its intervals from that root's
 * loans. Both methods share ChargerCumulsMouvements, and errors from every step are merged into a
 * BusinessResult.
 */
using Lanlavik.Compta.ComptaGenerale.Common.CumulMouvement.Interop;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Tools;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.Linq;
using EmpruntMetier = Lanlavik.Compta.ComptaGenerale.Emprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs
{
    public partial class ConsultationEmpruntAdaptateur : Lanlavik.Compta.Common.Adaptateur<ConsultationEmpruntAdaptateur>
    {
        #region Fields

        #endregion

        #region Constructors

        #endregion

        #region Properties
        #endregion

        #region Events (& invoke events)

        /// <summary>
        /// Raised by DoDataLazyRefresh, which passes the sender and arguments on unchanged.
        /// </summary>
        public event EventHandler<DataChangedEventArgs> OnDataLazyRefresh;


        private void DoDataLazyRefresh(object sender, DataChangedEventArgs e)
        {
            // The null-conditional call means raising the event with no subscribers does nothing.
            OnDataLazyRefresh?.Invoke(sender, e);
        }
        #endregion Events (& invoke events)

        #region Methods

        /// <summary>
        /// filtres is passed by ref because default initialisation may change it. Every out list
        /// and visaModuleEmprunt stays null unless the method gets through all its steps without
        /// violations and with movement totals loaded.
        /// </summary>
        public void ChargerListes(ref FiltresConsultationEmprunt filtres, ConsultationEmpruntConsultationVisuel racine, bool chargerFiltresParDefaut, Guid exerciceAnalytiqueId,
            out VisaModuleEmpruntConsultationVisuel visaModuleEmprunt, out List<SituationConsultationVisuel> listeSituations, out List<RadicalConsultationVisuel> listeRadicaux,
            out List<EmpruntConsultationVisuel> listeEmprunts, out BusinessResult br)
        {
            // These assignments come first so that every early return leaves the outputs null and
            // br holds the reason.
            br = new BusinessResult();
            visaModuleEmprunt = null;
            listeSituations = null;
            listeRadicaux = null;
            listeEmprunts = null;

            var filtreExo = new FiltreExercice()
            {
                DossierId = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId
            };
            // Looks up the financial year that contains the end date. If there is none, it falls
            // back to the last open year. Messages from the failed lookup are merged in br only
            // when the fallback also fails, and the method stops only when br holds violations.
            var brExercice = ExerciceDataProvider.ChargerExerciceParDate(filtreExo, filtres.DateFin);
            if (!brExercice.IsSuccess || brExercice.Value == null)
            {
                var brExerciceParDate = brExercice;

                brExercice = ExerciceDataProvider.ChargerDernierExerciceOuvert(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId);
                if (!brExercice.IsSuccess || brExercice.Value == null)
                    br.Merge(brExerciceParDate);
                br.Merge(brExercice);
                if (Lanlavik.Data.BusinessResultHelperCompta.HasViolations(br))
                {
                    return;
                }
            }
            // Defaults are applied only after the year lookup, so the lookup above uses the
            // caller's DateFin and not a default one.
            if (chargerFiltresParDefaut)
                ConsultationEmpruntRules.InitialisationFiltresParDefaut(filtres);

            BusinessResult br1;
            // A null loan-contract reference id is sent as Guid.Empty. The year code comes from
            // either the year found by date or the fallback open year, and the analytical label
            // right is passed as evaluated for the current user.
            ServiceProviderHelper<IConsultationEmpruntService>.Instance.ChargerListesConsultationEmprunt(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdEtalonEmpruntContrat ?? Guid.Empty, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DomaineEtalonEmpruntContrat, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier,
                filtres, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, brExercice.Value.Code, exerciceAnalytiqueId,
                ManagerDroitsCompta.Droit(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Modules.Analytique.AnalytiqueEtiquette),
                out List<SituationConsultationEmprunt> listeSituationsDonneesMetier, out List<CompteEmprunt> listeCompteDonneesMetier, out List<EmpruntMetier.Emprunt> listeEmpruntsDonneesMetier,
                out List<DonneesCalculeesEmpruntConsultationEmprunt> listeValorisationCalculee, out List<VisaEntite> listeVisaEntite, out VisaModule visaModule, out List<RadicalConsultationEmprunt> listeRadicauxDonneesMetier,
                out List<DonneesCapitalRestantDuSaisiEmprunt> capitauxRestantsSaisis,
                out br1
            );
            br.Merge(br1);
            if (Lanlavik.Data.BusinessResultHelperCompta.HasViolations(br))
            {
                return;
            }
            // Adds an extra radical with a new Guid, whose code is the "Aucun" resource. It
            // appears in the visual radical list and in the code-to-id map built below.
            listeRadicauxDonneesMetier.Add(new RadicalConsultationEmprunt() { Id = Guid.NewGuid(), Code = GetResource("Aucun") });
            // These radicals are used only to work out the capital account intervals, and not for
            // the displayed radicals.
            List<RadicalConsultationEmprunt> radicauxison = ChargerListeRadicauxBellatro(out BusinessResult brison);
            br.Merge(brison);
            if (Lanlavik.Data.BusinessResultHelperCompta.HasViolations(br))
            {
                return;
            }
            var listeIntervComptesCapitaux = DetermineIntervallesComptesCapitaux(filtres.CompteDebut, filtres.CompteFin, radicauxison, this);
            var listeIntervComptesAttentes = DetermineIntervallesComptesAttentes(listeEmpruntsDonneesMetier);
            var listeIntervComptesCharges = DetermineIntervallesComptesCharges(listeEmpruntsDonneesMetier, listeCompteDonneesMetier);


            // The three interval sets are merged into one list so that a single movement query
            // covers them all. The capital and charge sets are still passed on separately for
            // valorisation.
            ListeIntervallesComptes listeIntervComptes = new ListeIntervallesComptes();
            listeIntervComptes.Items = new List<IntervalleComptes>();
            listeIntervComptes.Items.AddRange(listeIntervComptesCapitaux.Items);
            listeIntervComptes.Items.AddRange(listeIntervComptesAttentes.Items);
            listeIntervComptes.Items.AddRange(listeIntervComptesCharges.Items);

            // ChargerCumulsMouvements removes items from this combined list only. The separate
            // capital and charge lists are other list objects, so they keep all their items.
            var cumulsmvt = ChargerCumulsMouvements(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, filtres.DateDebut, filtres.DateFin, listeIntervComptes, this);
            br.Merge(cumulsmvt);

            // On success cumulsmvt.Value is never null, because ChargerCumulsMouvements sets it to
            // an empty list before anything else.
            if (br.IsSuccess && cumulsmvt.Value != null)
            {
                // Loans are built before radicals because the radical valorisation on the next
                // lines takes the visual loan list.
                listeEmprunts = ValoriserEmpruntsVisuelParEmpruntsMetier(listeEmpruntsDonneesMetier, listeValorisationCalculee, listeVisaEntite, capitauxRestantsSaisis, listeRadicauxDonneesMetier, out BusinessResult br2);
                br.Merge(br2);
                if (Lanlavik.Data.BusinessResultHelperCompta.HasViolations(br))
                {
                    return;
                }
                listeRadicaux = ValoriserRadicauxVisuelParRadicauxMetier(listeRadicauxDonneesMetier, listeEmprunts);
                racine.RadicauxMetier = listeRadicauxDonneesMetier;
                listeSituations = ValoriserSituationsVisuelParSituationsMetier(listeSituationsDonneesMetier);
                // ToDictionary throws on a repeated key, so the codes returned by the service and
                // the added "Aucun" code must all differ.
                var dicOrigineId = listeRadicauxDonneesMetier.ToDictionary(rad => rad.Code, rad => rad.Id);
                ValoriserEntitesVisuellesAvecMontantEmpruntEtComptable(filtres, listeSituations, listeRadicaux, listeEmprunts, listeValorisationCalculee, listeCompteDonneesMetier,
                    cumulsmvt.Value, listeIntervComptesCapitaux, listeIntervComptesCharges, dicOrigineId);
                visaModuleEmprunt = ConstruitVisaModuleVisuel(visaModule);
            }
        }

        /// <summary>
        /// Removes a single-account interval (start equal to end) when a range interval already
        /// covers that account, so the same totals are not asked for twice. For example,
        /// 401000-401000 is dropped if 400000-409999 is present, because "401000" compares at or
        /// above "400000" and at or below "409999". Ranges are never removed, and single intervals
        /// are not checked against each other.
        /// </summary>
        private static void EliminerIntervallesDoublon(ListeIntervallesComptes listeIntervComptes)
        {
            // string.Equals here is an ordinal, case-sensitive check, while the bounds check below
            // ignores case.
            List<IntervalleComptes> listeIntervComptesType1 = new List<IntervalleComptes>(listeIntervComptes.Items.Where(i => string.Equals(i.CompteDebut, i.CompteFin)));
            List<IntervalleComptes> listeIntervComptesType2 = new List<IntervalleComptes>(listeIntervComptes.Items.Except(listeIntervComptesType1));
            foreach (var intervType1 in listeIntervComptesType1)
            {
                string CompteRecherche = intervType1.CompteDebut;
                if (listeIntervComptesType2.Any(i => string.Compare(CompteRecherche, i.CompteDebut, StringComparison.OrdinalIgnoreCase) >= 0 && string.Compare(CompteRecherche, i.CompteFin, StringComparison.OrdinalIgnoreCase) <= 0))
                {
                    // Removing from Items is allowed inside this loop because the loop runs over
                    // the separate copy listeIntervComptesType1.
                    listeIntervComptes.Items.Remove(intervType1);
                }
            }
        }

        /// <summary>
        /// Returns movement totals for the given intervals and date range. When no interval is
        /// left, no service call is made and the result is a successful empty list.
        /// </summary>
        private static BusinessResult<List<CumulMouvement>> ChargerCumulsMouvements(Guid dossierId, DateTime dateDebut, DateTime dateFin, ListeIntervallesComptes listeIntervComptes, Lanlavik.ComponentModel.IObjectProvider contexte)
        {
            BusinessResult<List<CumulMouvement>> result = new BusinessResult<List<CumulMouvement>>();
            result.Value = new List<CumulMouvement>();

            // This changes the caller's list in place before the query is built from it.
            EliminerIntervallesDoublon(listeIntervComptes);
            if (listeIntervComptes != null && !Lanlavik.Data.EnumerableHelper.IsNullOrEmpty(listeIntervComptes.Items))
            {
                // Each interval is sent as a start and end pair, together with the interval codes
                // CodeInterv_121_ComptesPrivesModuleEmprunt and
                // CodeInterv_42_CptesDInteretsCourusTrans and the account number length of the
                // current file.
                var brCumuls = ServiceProviderHelper<ICumulMouvementService>.Instance.LanceRecuperationCumulMouvementEmprunt(dossierId, dateDebut, dateFin, listeIntervComptes.Items.Select(i => new IntervalleDetail() { CompteDebut = i.CompteDebut, CompteFin = i.CompteFin }).ToList(),
                            new List<short> { IntervalleRules.CodeInterv_121_ComptesPrivesModuleEmprunt, IntervalleRules.CodeInterv_42_CptesDInteretsCourusTrans },
                            null, contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);

                result.Merge(brCumuls);
                if (result.IsSuccess && brCumuls.Value != null && brCumuls.Value.Count > 0)
                {
                    // Totals whose account has characters 2 to 4 judged by EstRadicalAIgnorer are
                    // left out. For example, account "1164500" is tested with "164".
                    result.Value.AddRange(brCumuls.Value.Where(cum => !EstRadicalAIgnorer(cum.Compte.Substring(1, 3))));
                }
            }

            return result;
        }




        /// <summary>
        /// Recomputes only the accounting amounts of a root that is already loaded, using its
        /// global filters and loans. It adds its messages to the br supplied by the caller instead
        /// of creating one.
        /// </summary>
        public void TraitementComptableTardif(ConsultationEmpruntConsultationVisuel racine, BusinessResult br)
        {
            BusinessResult br1 = null;
            // Unlike ChargerListes, violations here do not stop the method early. Intervals are
            // still built, but the values are filled in only when br is a success at the check
            // below.
            List<RadicalConsultationEmprunt> radicauxison = ChargerListeRadicauxBellatro(out br1);
            br.Merge(br1);

            var listeIntervComptesCapitaux = DetermineIntervallesComptesCapitaux(racine.FiltresGlobaux.CompteDebut, racine.FiltresGlobaux.CompteFin, radicauxison, this);
            var listeIntervComptesAttentes = DetermineIntervallesComptesAttentes(racine.Emprunts);
            // Charge intervals come from each loan's own account entity instead of a fresh service
            // call.
            var listeIntervComptesCharges = DetermineIntervallesComptesCharges(racine.Emprunts, racine.Emprunts.Select(e => e.EntiteCompte));


            ListeIntervallesComptes listeIntervComptes = new ListeIntervallesComptes();
            listeIntervComptes.Items = new List<IntervalleComptes>();
            listeIntervComptes.Items.AddRange(listeIntervComptesCapitaux.Items);
            listeIntervComptes.Items.AddRange(listeIntervComptesAttentes.Items);
            listeIntervComptes.Items.AddRange(listeIntervComptesCharges.Items);

            var cumulsmvt = ChargerCumulsMouvements(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, racine.FiltresGlobaux.DateDebut, racine.FiltresGlobaux.DateFin, listeIntervComptes, this);
            br.Merge(cumulsmvt);

            if (br.IsSuccess && cumulsmvt.Value != null)
            {
                // The code-to-id map holds only the radicals carried by loans, made distinct with
                // EqualityComparerRadical, so it can be smaller than in ChargerListes.
                var dicOrigineId = racine.Emprunts.Select(e => e.Radical).Distinct(new EqualityComparerRadical()).ToDictionary(rad => rad.Code, rad => rad.Id);
                // ValoriserEntitesVisuellesA0 is called before the amount valorisation, and that
                // order is kept.
                ValoriserEntitesVisuellesA0(racine.Situations, racine.Radicaux, racine.Emprunts);
                ValoriserEntitesVisuellesAvecMontantEmpruntEtComptable(racine.FiltresGlobaux, racine.Situations, racine.Radicaux, racine.Emprunts,
                    racine.Emprunts.Select(e => e.Calcul), racine.Emprunts.Select(e => e.EntiteCompte),
                    cumulsmvt.Value, listeIntervComptesCapitaux, listeIntervComptesCharges, dicOrigineId);
            }

        }

        #endregion
    }
}
