/*
 * Loads the loan consultation data for one dossier and fills the display entities (situations,
 * radicals, loans) with loan-side and accounting-side amounts, plus closing charge information.
 * ChargerListesAvecInfosCloture drives the flow: it resolves the fiscal year, calls the
 * consultation service, builds the account ranges to query, loads movement totals over them, and
 * maps business objects to display objects. Only when every step so far succeeded does it compute
 * charges and value the amounts. The static helpers reset or accumulate four per-situation cumuls,
 * indexed 0 to 3 as starting capital, new financings, repayments and ending capital. Each step
 * merges its outcome into one BusinessResult, which decides whether later steps run.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common.CumulMouvement.Interop;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs
{
	public partial class ConsultationEmpruntAdaptateur : Lanlavik.Compta.Common.Adaptateur<ConsultationEmpruntAdaptateur>
	{
		#region Méthodes

		/// <summary>
		/// Sets every loan-side and accounting-side cumul to zero on loans, radicals and
		/// situations, and zeroes the loan schedule amounts. The list objects stay in place so they
		/// can be refilled, and a null list at any level is skipped.
		/// </summary>
		private static void ValoriserEntitesVisuellesA0(List<SituationConsultationVisuel> situations, List<RadicalConsultationVisuel> radicaux, List<EmpruntConsultationVisuel> emprunts)
		{
			if (emprunts != null)
			{
				foreach (EmpruntConsultationVisuel emprunt in emprunts)
				{
					if (emprunt.CumulMontantParSituation != null)
					{
						foreach (CumulMontantConsultationVisuel cumulMontant in emprunt.CumulMontantParSituation)
						{
							cumulMontant.CumulComptabilite = 0;
							cumulMontant.CumulEmprunt = 0;
						}
					}
					// This sits outside the cumul null check, so it is reset even for a loan
					// without per-situation cumuls.
					emprunt.SoldeCompteAttente = 0;

					if (emprunt.Echeances != null)
					{
						foreach (DetailEcheanceConsultationVisuel echeance in emprunt.Echeances)
						{
							// This is a reference comparison. The instalment object stored at
							// index 1 keeps its amounts while the others are zeroed. Indexing at 1
							// requires at least two entries whenever the list is not null.
							if (echeance != emprunt.Echeances[1])
							{
								echeance.MontantAssurances = 0;
								echeance.MontantAutresFrais = 0;
								echeance.MontantCapital = 0;
								echeance.MontantInterets = 0;
								echeance.MontantInteretsCapitalises = 0;
								echeance.MontantTotal = 0;
								echeance.RestantDu = 0;
							}
						}
					}

					// Either the calculation or its booked-instalment totals may be null, and
					// either one being null skips this reset.
					if (emprunt.Calcul != null && emprunt.Calcul.EcheancesComptabilisees != null)
					{
						emprunt.Calcul.EcheancesComptabilisees.MontantAssurances = 0;
						emprunt.Calcul.EcheancesComptabilisees.MontantAutresFrais = 0;
						emprunt.Calcul.EcheancesComptabilisees.MontantCapital = 0;
						emprunt.Calcul.EcheancesComptabilisees.MontantInterets = 0;
						emprunt.Calcul.EcheancesComptabilisees.MontantInteretsCapitalises = 0;
						emprunt.Calcul.EcheancesComptabilisees.MontantTotal = 0;
					}
				}
			}

			if (radicaux != null)
			{
				foreach (RadicalConsultationVisuel radical in radicaux)
				{
					if (radical.CumulMontantParSituation != null)
					{
						foreach (CumulMontantConsultationVisuel cumulMontant in radical.CumulMontantParSituation)
						{
							cumulMontant.CumulComptabilite = 0;
							cumulMontant.CumulEmprunt = 0;
						}
					}
				}
			}

			if (situations != null)
			{
				foreach (SituationConsultationVisuel situation in situations)
				{
					if (situation.CumulMontant != null)
					{
						situation.CumulMontant.CumulComptabilite = 0;
						situation.CumulMontant.CumulEmprunt = 0;
					}
				}
			}
		}

		/// <summary>
		/// Adds the four loan-module amounts to the loan cumul of the first four situations, in
		/// place, so the list must hold at least four situations. Any missing CumulMontant objects
		/// are created first, so the sums start from a fresh object. Both the running cumul and the
		/// added amount are rounded to the dossier's decimal count before summing, so repeated
		/// calls accumulate already-rounded values. For example, calls for two loans with starting
		/// capital 1000.00 and 250.00 leave situations[0] at 1250.00.
		/// </summary>
		private static void ValoriserSituationsVisuelCumulParValeursModuleEmprunt(List<SituationConsultationVisuel> situations, decimal montantCapitalDebut, decimal montantNouveauxFinancements, decimal montantRemboursements, decimal montantCapitalFin, IObjectProvider contexte)
		{
			if (situations != null)
			{
				if (situations[0].CumulMontant == null)
					situations[0].CumulMontant = new CumulMontantConsultationVisuel();
				if (situations[1].CumulMontant == null)
					situations[1].CumulMontant = new CumulMontantConsultationVisuel();
				if (situations[2].CumulMontant == null)
					situations[2].CumulMontant = new CumulMontantConsultationVisuel();
				if (situations[3].CumulMontant == null)
					situations[3].CumulMontant = new CumulMontantConsultationVisuel();

				// The rounding precision comes from the context object the caller passes in, not
				// from this adapter instance.
				var nbDecimalesArrondiMontant = contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant;

				situations[0].CumulMontant.CumulEmprunt = situations[0].CumulMontant.CumulEmprunt.ArrondirMontant(nbDecimalesArrondiMontant) + montantCapitalDebut.ArrondirMontant(nbDecimalesArrondiMontant);
				situations[1].CumulMontant.CumulEmprunt = situations[1].CumulMontant.CumulEmprunt.ArrondirMontant(nbDecimalesArrondiMontant) + montantNouveauxFinancements.ArrondirMontant(nbDecimalesArrondiMontant);
				situations[2].CumulMontant.CumulEmprunt = situations[2].CumulMontant.CumulEmprunt.ArrondirMontant(nbDecimalesArrondiMontant) + montantRemboursements.ArrondirMontant(nbDecimalesArrondiMontant);
				situations[3].CumulMontant.CumulEmprunt = situations[3].CumulMontant.CumulEmprunt.ArrondirMontant(nbDecimalesArrondiMontant) + montantCapitalFin.ArrondirMontant(nbDecimalesArrondiMontant);
			}
		}

		/// <summary>
		/// Accumulates one loan's four amounts into its radical. On the first call the four-cumul
		/// list is built from the raw, unrounded amounts. Later calls add the rounded amounts to
		/// the rounded running totals in positions 0 to 3. For example, starting capitals of 1000
		/// and then 500 give 1000 at position 0 after the first call and 1500 after the second.
		/// </summary>
		private static void ValoriserRadicalVisuelCumulParValeursModuleEmprunt(RadicalConsultationVisuel radicalVisuel, decimal montantCapitalDebut, decimal montantNouveauxFinancements, decimal montantRemboursements, decimal montantCapitalFin, IObjectProvider contexte)
		{
			if (radicalVisuel != null)
			{
				if (radicalVisuel.CumulMontantParSituation == null)
				{
					radicalVisuel.CumulMontantParSituation = new List<CumulMontantConsultationVisuel>();
					CumulMontantConsultationVisuel cumulApres = new CumulMontantConsultationVisuel();
					CumulMontantConsultationVisuel cumulRemboursements = new CumulMontantConsultationVisuel();
					CumulMontantConsultationVisuel cumulExemboursements = new CumulMontantConsultationVisuel();
					CumulMontantConsultationVisuel cumulActuel = new CumulMontantConsultationVisuel();
					cumulApres.CumulEmprunt = montantCapitalDebut;
					cumulRemboursements.CumulEmprunt = montantNouveauxFinancements;
					cumulExemboursements.CumulEmprunt = montantRemboursements;
					cumulActuel.CumulEmprunt = montantCapitalFin;
					radicalVisuel.CumulMontantParSituation.Add(cumulApres);
					radicalVisuel.CumulMontantParSituation.Add(cumulRemboursements);
					radicalVisuel.CumulMontantParSituation.Add(cumulExemboursements);
					radicalVisuel.CumulMontantParSituation.Add(cumulActuel);
				}
				else
				{
					// An existing list is expected to hold four entries, in the layout built by
					// the branch above.
					var nbDecimalesArrondiMontant = contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant;

					radicalVisuel.CumulMontantParSituation[0].CumulEmprunt = radicalVisuel.CumulMontantParSituation[0].CumulEmprunt.ArrondirMontant(nbDecimalesArrondiMontant) + montantCapitalDebut.ArrondirMontant(nbDecimalesArrondiMontant);
					radicalVisuel.CumulMontantParSituation[1].CumulEmprunt = radicalVisuel.CumulMontantParSituation[1].CumulEmprunt.ArrondirMontant(nbDecimalesArrondiMontant) + montantNouveauxFinancements.ArrondirMontant(nbDecimalesArrondiMontant);
					radicalVisuel.CumulMontantParSituation[2].CumulEmprunt = radicalVisuel.CumulMontantParSituation[2].CumulEmprunt.ArrondirMontant(nbDecimalesArrondiMontant) + montantRemboursements.ArrondirMontant(nbDecimalesArrondiMontant);
					radicalVisuel.CumulMontantParSituation[3].CumulEmprunt = radicalVisuel.CumulMontantParSituation[3].CumulEmprunt.ArrondirMontant(nbDecimalesArrondiMontant) + montantCapitalFin.ArrondirMontant(nbDecimalesArrondiMontant);
				}
			}
		}

		/// <summary>
		/// Unlike the radical version, this always replaces the loan's per-situation list with four
		/// new cumuls holding the raw amounts. Any previous values are discarded, no rounding is
		/// applied, and a null loan is ignored.
		/// </summary>
		private static void ValoriserEmpruntVisuelCumulParValeursModuleEmprunt(EmpruntConsultationVisuel empruntVisuel, decimal montantCapitalDebut, decimal montantNouveauxFinancements, decimal montantRemboursements, decimal montantCapitalFin)
		{
			if (empruntVisuel != null)
			{
				empruntVisuel.CumulMontantParSituation = new List<CumulMontantConsultationVisuel>();
				CumulMontantConsultationVisuel cumulApres = new CumulMontantConsultationVisuel();
				CumulMontantConsultationVisuel cumulRemboursements = new CumulMontantConsultationVisuel();
				CumulMontantConsultationVisuel cumulExemboursements = new CumulMontantConsultationVisuel();
				CumulMontantConsultationVisuel cumulActuel = new CumulMontantConsultationVisuel();
				cumulApres.CumulEmprunt = montantCapitalDebut;
				cumulRemboursements.CumulEmprunt = montantNouveauxFinancements;
				cumulExemboursements.CumulEmprunt = montantRemboursements;
				cumulActuel.CumulEmprunt = montantCapitalFin;
				empruntVisuel.CumulMontantParSituation.Add(cumulApres);
				empruntVisuel.CumulMontantParSituation.Add(cumulRemboursements);
				empruntVisuel.CumulMontantParSituation.Add(cumulExemboursements);
				empruntVisuel.CumulMontantParSituation.Add(cumulActuel);
			}
		}

		/// <summary>
		/// Charge les listes servant à la consultation via un service.
		/// </summary>
		public void ChargerListesAvecInfosCloture(
			ref FiltresConsultationEmprunt filtresGlobaux,
			ConsultationEmpruntConsultationVisuel racine,
			bool chargerFiltresParDefaut,
			Guid exerciceAnalytiqueId,
			out VisaModuleEmpruntConsultationVisuel visaModuleEmprunt,
			out List<SituationConsultationVisuel> listeSituations,
			out List<RadicalConsultationVisuel> listeRadicaux,
			out List<EmpruntConsultationVisuel> listeEmprunts,
			out List<InfoChargeClotureEmprunt> listeInfoCloture,
			out List<CompteChargeEmpruntConsultationVisuel> listeCompteCharges,
			out BusinessResult br)
		{
			// Both lists start empty, so callers get empty lists rather than null when the final
			// valuation branch is skipped.
			br = new BusinessResult();
			listeInfoCloture = new List<InfoChargeClotureEmprunt>();
			listeCompteCharges = new List<CompteChargeEmpruntConsultationVisuel>();

			List<SituationConsultationEmprunt> situations;
			List<CompteEmprunt> compteEmprunts;
			List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> emprunts;
			List<DonneesCalculeesEmpruntConsultationEmprunt> donneesCalculees;
			List<VisaEntite> visaEntites;
			VisaModule visaModule;
			List<RadicalConsultationEmprunt> radicaux;
			List<DonneesCapitalRestantDuSaisiEmprunt> donneesSaisieCRD;

			// The fiscal year is looked up for the filter's end date, in the dossier of the
			// default UI context. Its code is then passed to the consultation service.
			FiltreExercice filtreGetExercice = new FiltreExercice();
			filtreGetExercice.DossierId = Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;

			BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> exercice = ExerciceDataProvider.ChargerExerciceParDate(filtreGetExercice, filtresGlobaux.DateFin);

			// When no fiscal year covers the end date, the last open year is used. The first
			// lookup's messages are merged in br only when the fallback also fails.
			// exercice.Value.Code is read further down, so a null year there throws.
			if (!exercice.IsSuccess || exercice.Value == null)
			{
				BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> exerciceParDate = exercice;
				exercice = ExerciceDataProvider.ChargerDernierExerciceOuvert(Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
				if (!exercice.IsSuccess || exercice.Value == null)
					br.Merge(exerciceParDate);
				br.Merge(exercice);
			}

			// Defaults are applied after the fiscal-year lookup, so that lookup uses the end date
			// passed in, not a default one.
			if (chargerFiltresParDefaut)
			{
				if (filtresGlobaux == null)
				{
					filtresGlobaux = new FiltresConsultationEmprunt();
				}

				ConsultationEmpruntRules.InitialisationFiltresParDefaut(filtresGlobaux);
			}

			BusinessResult resultService;
			// One service call returns every business list through out parameters: situations,
			// loan accounts, loans, computed data, visas, the module visa, radicals and entered
			// capital-remaining data. It also receives context values (the reference contract id,
			// which becomes Guid.Empty when null, its domain, the dossier type and the account
			// number length) and the analytic label right.
			ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Emprunt.IConsultationEmpruntService>.Instance.ChargerListesConsultationEmprunt(
				Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
				InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdEtalonEmpruntContrat ?? Guid.Empty,
				InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DomaineEtalonEmpruntContrat,
				InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier,
				filtresGlobaux,
				InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte,
				exercice.Value.Code,
				exerciceAnalytiqueId,
				ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Modules.Analytique.AnalytiqueEtiquette),
				out situations,
				out compteEmprunts,
				out emprunts,
				out donneesCalculees,
				out visaEntites,
				out visaModule,
				out radicaux,
				out donneesSaisieCRD,
				out resultService);
			// The service outcome is merged but does not stop the method, so later steps still run
			// on whatever lists came back.
			br.Merge(resultService);

			radicaux.Add(new RadicalConsultationEmprunt
							 {
								 // Ajout radical vide pour utilisation écran analytique
								 // afin d'avoir une ligne vide dans le listing
								 Id = Guid.NewGuid(),
								 Code = GetResource("Aucun")
							 });

			// Accounts for which EstRadicalAIgnorer returns true are dropped. If that would leave
			// no account at all, the unfiltered list is kept.
			IEnumerable<CompteEmprunt> compteEmpruntRenseignes = compteEmprunts.Where(cpt => !EstRadicalAIgnorer(cpt.CaracteristiqueCompteEmprunt.Compte));
			if (!compteEmpruntRenseignes.IsNullOrEmpty())
			{
				compteEmprunts = compteEmpruntRenseignes.ToList();
			}

			BusinessResult resultGetRadicaux;
			// These radicals feed only the capital account ranges, together with the filter's
			// account bounds.
			List<RadicalConsultationEmprunt> radicauxBellatro = ChargerListeRadicauxBellatro(out resultGetRadicaux);
			br.Merge(resultGetRadicaux);

			// Ajout des comptes à la liste des comptes récupéré lors de la consultation
			ListeIntervallesComptes intervallesComptesCapitaux = DetermineIntervallesComptesCapitaux(
				filtresGlobaux.CompteDebut,
				filtresGlobaux.CompteFin,
				radicauxBellatro,
				this);
			ListeIntervallesComptes intervallesAttentes = DetermineIntervallesComptesAttentes(emprunts);
			ListeIntervallesComptes intervallesChargesFinancieres = DetermineIntervallesComptesCharges(
				emprunts,
				compteEmprunts);

			// The capital, waiting and financial-charge ranges are concatenated, so a single
			// movement-totals load covers every account the consultation needs.
			ListeIntervallesComptes listeIntervalles = new ListeIntervallesComptes();
			listeIntervalles.Items = new List<IntervalleComptes>();
			listeIntervalles.Items.AddRange(intervallesComptesCapitaux.Items);
			listeIntervalles.Items.AddRange(intervallesAttentes.Items);
			listeIntervalles.Items.AddRange(intervallesChargesFinancieres.Items);

			// Movement totals are loaded between the filter's start and end dates, for the dossier
			// of the default UI context.
			BusinessResult<List<CumulMouvement>> cumulsMouvements = ChargerCumulsMouvements(
				Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
				filtresGlobaux.DateDebut,
				filtresGlobaux.DateFin,
				listeIntervalles,
				this);
			br.Merge(cumulsMouvements);

			// Business objects are mapped to display objects even if earlier steps failed.
			listeSituations = ValoriserSituationsVisuelParSituationsMetier(situations);
			visaModuleEmprunt = ConstruitVisaModuleVisuel(visaModule);
			// Loans are mapped before radicals because the radical mapping below receives the
			// mapped loans.
			listeEmprunts = ValoriserEmpruntsVisuelParEmpruntsMetier(emprunts, donneesCalculees, visaEntites, donneesSaisieCRD, radicaux, out resultService);
			br.Merge(resultService);
			listeRadicaux = ValoriserRadicauxVisuelParRadicauxMetier(radicaux, listeEmprunts);

			// Preferences, charges and amounts are computed only when every merged result so far
			// succeeded and movement totals exist. Otherwise the display lists keep only their
			// mapped values.
			if (br.IsSuccess && cumulsMouvements.Value != null)
			{
				Guid dossierId = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
				// Preferences are loaded with the current dossier id from the context, not the UI
				// context dossier id used above.
				BusinessResult<CO_PrefEmprunt> pref = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Emprunt.IEmpruntService>.Instance.ChargerSynthesePreferenceValeur(dossierId);
				br.Merge(pref);

				if (br.IsSuccess)
				{
					List<string> remontees;
					// The charges service fills both the remontées list and the closing info list
					// returned to the caller. Its result is merged, but the valuation below runs
					// even if it failed.
					br.Merge(
						ServiceProviderHelper<IEmpruntCalculChargesService>.Instance.ObtenirChargesConsultation(
							dossierId,
							InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant,
							pref.Value,
							filtresGlobaux.DateFin,
							emprunts,
							compteEmprunts,
							donneesCalculees,
							cumulsMouvements.Value,
							out remontees,
							out listeInfoCloture));

					// Ajout des remontées
					racine.RadicauxMetier = radicaux;
					// Maps each radical code to its id, including the added empty row.
					// ToDictionary throws an ArgumentException if two radicals share a code.
					Dictionary<string, Guid> dicRadicaux = radicaux.ToDictionary(rad => rad.Code, rad => rad.Id);

					// Loan and accounting amounts are written onto the display situations,
					// radicals and loans from the computed data, the movement totals, and the
					// capital and charge ranges. The waiting ranges are not passed here.
					ValoriserEntitesVisuellesAvecMontantEmpruntEtComptable(
						filtresGlobaux,
						listeSituations,
						listeRadicaux,
						listeEmprunts,
						donneesCalculees,
						compteEmprunts,
						cumulsMouvements.Value,
						intervallesComptesCapitaux,
						intervallesChargesFinancieres,
						dicRadicaux);

					// The account-charge display list is built from the remontées returned by the
					// charges service and the same movement totals.
					listeCompteCharges = ValoriserCompteChargesVisuelParCompteChargesMetier(remontees, cumulsMouvements.Value, this);
				}
			}
		}
		#endregion
	}
}
