/*
 * Works out how much of each account's instalments is still unsettled and, when asked, spreads
 * those remainders over due and not-yet-due date windows around a reference date. A caller runs
 * RechercherIntervalleDeCompte, which stores three account ranges in fields, and then
 * CalculerSoldeEcheance on the same instance. CalculerSoldeEcheance has the data provider group
 * instalments and settlements by account id. It then nets settlements against instalments,
 * unlettered ones as one pool per account and lettered ones per lettering id, and sends every
 * changed or extra line back through the provider. When the branch iterates on an identity named
 * COMPTE, those lines are also bucketed into ten windows and totalled per account.
 */
using System;
using System.Collections.Generic;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Data;


// ReSharper disable once CheckNamespace
namespace Lanlavik.Compta.ComptaGenerale.Editions.SuiviDesTiers
{
	/// <summary>
	/// Per-run state lives in instance fields; the netting helpers are static and work only on the
	/// collections passed to them.
	/// </summary>
	public class IterationSuiviDesTiersRules
	{
		public static readonly string NomTableTempoEcheance = "#TableEcheance";
        public static readonly string NomTableTempoEcheanceFinale = "#TableEcheanceFinale";
        public static readonly string NomTableCompteMontantEchuNonEchu = "#TableCompteMontantEchuNonEchu";
        public static readonly string NomChampEstCptEcheanceGC = "EstCptEcheanceGC";

		/// <summary>
		/// Ranges loaded by RechercherIntervalleDeCompte; grouping in
		/// RegrouperEcheanceEtReglementParCompte happens only when the first two are set.
		/// </summary>
		private IntervalleCompte _listeCompte71;
		private IntervalleCompte _listeCompte72;
        private IntervalleCompte _listeCompte24;
        /// <summary>
        /// Bounds of five not-yet-due windows running forward from the reference date and five due
        /// windows running back from it. MiseAJourDatePeriode sets them and
        /// CalculeMontantEchuPeriode reads them.
        /// </summary>
        private DateTime _p1NonEchuDebut;
        private DateTime _p1NonEchuFin;
        private DateTime _p2NonEchuDebut;
        private DateTime _p2NonEchuFin;
        private DateTime _p3NonEchuDebut;
        private DateTime _p3NonEchuFin;
        private DateTime _p4NonEchuDebut;
        private DateTime _p4NonEchuFin;
        private DateTime _p5NonEchuDebut;
        private DateTime _p5NonEchuFin;
	    private DateTime _p1EchuDebut;
	    private DateTime _p1EchuFin;
	    private DateTime _p2EchuDebut;
	    private DateTime _p2EchuFin;
	    private DateTime _p3EchuDebut;
	    private DateTime _p3EchuFin;
	    private DateTime _p4EchuDebut;
	    private DateTime _p4EchuFin;
	    private DateTime _p5EchuDebut;
	    private DateTime _p5EchuFin;

		/// <summary>
		/// do the find values of range compte instruction
		/// </summary>
		/// <param name="parametre">set of differents parameters</param> -
		/// <param name="fournisseur">data fournisseur</param> -
		/// <returns>BusinessResult</returns>
		public BusinessResult RechercherIntervalleDeCompte(ParametresRequetage parametre, IFournisseurEditionEcheanceTiersDonnee fournisseur)
        {
			// All three ranges are requested for the dossier of the branch's log table info, and
			// each result is merged before any field is touched.
			var resultats = new BusinessResult();

			var brListeCompte71 = fournisseur.ObtenirIntervalleCompte(parametre.InfoLogTableBranche.DossierId, 71);
			resultats.Merge(brListeCompte71);

			var brListeCompte72 = fournisseur.ObtenirIntervalleCompte(parametre.InfoLogTableBranche.DossierId, 72);
			resultats.Merge(brListeCompte72);

			var brListeCompte24 = fournisseur.ObtenirIntervalleCompte(parametre.InfoLogTableBranche.DossierId, 24);
			resultats.Merge(brListeCompte24);

			// Fields are written only when the merged result succeeds, and a null value leaves the
			// field as it was, so a failed or empty lookup keeps any range loaded by an earlier
			// call on this instance.
			if (resultats.IsSuccess)
            {
				if (brListeCompte71.Value != null)
                {
					_listeCompte71 = brListeCompte71.Value;
                }

				if (brListeCompte72.Value != null)
                {
					_listeCompte72 = brListeCompte72.Value;
                }

				if (brListeCompte24.Value != null)
                {
					_listeCompte24 = brListeCompte24.Value;
                }
            }

			return resultats;
		}

		/// <summary>
		/// do the calcul solde
		/// </summary>
		/// <param name="parametre">set of differents parameters</param> -
		/// <param name="fournisseur">data fournisseur</param> -
		/// <returns>BusinessResult</returns>
		public BusinessResult CalculerSoldeEcheance(ParametresRequetage parametre, IFournisseurEditionEcheanceTiersDonnee fournisseur)
		{
            // The collections start empty. The grouping dictionaries are handed to the provider,
            // and whatever it leaves in them is what gets netted; the per-account totals
            // dictionary is filled only in the COMPTE case.
            var resultats = new BusinessResult();
			var listeEcheancierBrut = new List<EcheancePourEdition>();
			var dicoCompteIdEcheance = new Dictionary<Guid, List<EcheancePourEdition>>();
			var dicoCompteIdReglement = new Dictionary<Guid, List<EcheancePourEdition>>();
			var listeEcheanceAModifiee = new List<EcheancePourEdition>();
			var dicoCompteMontantEchuNonEchu = new Dictionary<Guid, CompteMontantEchuNonEchu>();

			// No step checks IsSuccess before the next one runs. Every result is merged and the
			// caller sees the combined outcome, so a failed grouping still leads to netting of
			// whatever the dictionaries hold and to a table update.
			resultats.Merge(RegrouperEcheanceEtReglementParCompte(parametre, fournisseur, listeEcheancierBrut, dicoCompteIdEcheance, dicoCompteIdReglement));

			resultats.Merge(CalculSoldeEcheanceSuiteRegroupement(dicoCompteIdEcheance, dicoCompteIdReglement, listeEcheanceAModifiee));

			// Persists the netted lines before bucketing; MettreAJourMontantEchuEtNonEchu then
			// reads the same objects, with the amounts the netting rewrote.
			resultats.Merge(fournisseur.MettreAJourTableTemporaireSuiteCalcul(listeEcheanceAModifiee));

			// string.Equals here is an exact, case-sensitive comparison, so only an iteration
			// entry named exactly COMPTE triggers the per-account due and not-yet-due totals.
			if (parametre.Branche.ListeIdentiteIteration.Exists(identifiant => string.Equals(identifiant.Nom, "COMPTE")))
			{
				resultats.Merge(MettreAJourMontantEchuEtNonEchu(fournisseur, parametre, listeEcheanceAModifiee, dicoCompteMontantEchuNonEchu));
			}

			return resultats;
		}

		/// <summary>
		/// do the mettre a jour par compte montant echu et non echu
		/// </summary>
		/// <param name="fournisseur">data fournisseur</param> -
		/// <param name="parametre">set of differents parameters</param> -
		/// <param name="listeEcheanceAModifiee">do the list of echeance a modifiee</param> -
		/// <param name="dicoCompteMontantEchuNonEchu">do the dico compte montant echu non echu</param> -
		/// <returns>BusinessResult</returns>
		private BusinessResult MettreAJourMontantEchuEtNonEchu(IFournisseurEditionEcheanceTiersDonnee fournisseur, ParametresRequetage parametre, List<EcheancePourEdition> listeEcheanceAModifiee, Dictionary<Guid, CompteMontantEchuNonEchu> dicoCompteMontantEchuNonEchu)
		{
			var resultats = new BusinessResult();

			// The cast throws InvalidCastException if the criteria are of another type.
			var critereEdition = (CriteresEditionSuiviDesTiers)parametre.Criteres;
			// Window bounds must be set before the loop, because CalculeMontantEchuPeriode reads
			// them from fields.
			MiseAJourDatePeriode(critereEdition);

			// Bucketing uses the netted amounts: a partly settled line carries its reduced
			// remainder and an extra line carries its negative leftover.
			foreach (EcheancePourEdition echeance in listeEcheanceAModifiee)
			{
				// The credit amount is used when present and the debit amount otherwise, so every
				// line is expected to carry at least one of the two.
				if (echeance.MontantCredit.HasValue)
                {
					CalculeMontantEchuPeriode(dicoCompteMontantEchuNonEchu, echeance, echeance.MontantCredit.Value);
				} 
                else
				{
					// ReSharper disable once PossibleInvalidOperationException
					CalculeMontantEchuPeriode(dicoCompteMontantEchuNonEchu, echeance, echeance.MontantDebit.Value);
				}
			}

			// One call sends the whole per-account totals dictionary, keyed by account id.
			resultats.Merge(fournisseur.MettreAJourTableTemporaireMontantEchu(dicoCompteMontantEchuNonEchu));

			return resultats;
		}

		private void MiseAJourDatePeriode(CriteresEditionSuiviDesTiers critereEdition)
		{
            // Without a reference date, or with a periodicity of 0, the bounds keep their previous
            // values, which is the DateTime default on a fresh instance.
            if (critereEdition.DateReference.HasValue && critereEdition.Periodicite != 0)
            {
                // Example with Periodicite 30 and the reference date as day 0: P1 covers days 0 to
                // 29, P2 30 to 59, P3 60 to 89, P4 90 to 119, and P5 every day from 120 on. Each
                // window is Periodicite days long and starts the day after the previous one ends.
                _p1NonEchuDebut = critereEdition.DateReference.Value;
                _p1NonEchuFin = critereEdition.DateReference.Value.AddDays(critereEdition.Periodicite - 1);

                _p2NonEchuDebut = critereEdition.DateReference.Value.AddDays(critereEdition.Periodicite);
                _p2NonEchuFin = critereEdition.DateReference.Value.AddDays((2 * critereEdition.Periodicite) - 1);

                _p3NonEchuDebut = critereEdition.DateReference.Value.AddDays(2 * critereEdition.Periodicite);
                _p3NonEchuFin = critereEdition.DateReference.Value.AddDays((3 * critereEdition.Periodicite) - 1);

                _p4NonEchuDebut = critereEdition.DateReference.Value.AddDays(3 * critereEdition.Periodicite);
                _p4NonEchuFin = critereEdition.DateReference.Value.AddDays((4 * critereEdition.Periodicite) - 1);

                _p5NonEchuDebut = critereEdition.DateReference.Value.AddDays(4 * critereEdition.Periodicite);
                // A fixed far-future upper bound, so every later due date lands in P5.
                _p5NonEchuFin = new DateTime(2999, 12, 31);

				// The due windows mirror these backwards: with Periodicite 30, P1 covers days -29
				// to 0, P2 -59 to -30, P3 -89 to -60, P4 -119 to -90, and P5 every day up to -120.
				// The reference day sits in both P1 windows, which
				// AlimenterCompteMontantEchuNonEchu allows for.
				_p1EchuDebut = critereEdition.DateReference.Value.AddDays(-(critereEdition.Periodicite - 1));
				_p1EchuFin = critereEdition.DateReference.Value;

				_p2EchuDebut = critereEdition.DateReference.Value.AddDays(-((2 * critereEdition.Periodicite) - 1));
				_p2EchuFin = critereEdition.DateReference.Value.AddDays(-(critereEdition.Periodicite));

				_p3EchuDebut = critereEdition.DateReference.Value.AddDays(-((3 * critereEdition.Periodicite) - 1));
				_p3EchuFin = critereEdition.DateReference.Value.AddDays(-(2 * critereEdition.Periodicite));

				_p4EchuDebut = critereEdition.DateReference.Value.AddDays(-((4 * critereEdition.Periodicite) - 1));
				_p4EchuFin = critereEdition.DateReference.Value.AddDays(-(3 * critereEdition.Periodicite));

				// A fixed early lower bound, so due dates before it fall in no due window.
				_p5EchuDebut = new DateTime(1990, 1, 1);
				_p5EchuFin = critereEdition.DateReference.Value.AddDays(-(4 * critereEdition.Periodicite));
			}
		}

		/// <summary>
		/// do the regrouper echeance et reglement par compte
		/// </summary>
		/// <param name="parametre">set of differents parameters</param> -
		/// <param name="fournisseur">data fournisseur</param> -
		/// <param name="listeEcheancierBrut">liste of echeance brut</param> -
		/// <param name="dicoCompteIdEcheance">do the dico compte id echeance</param> -
		/// <param name="dicoCompteIdReglement">do the dico compte id reglement</param> -
		/// <returns>BusinessResult</returns>
		private BusinessResult RegrouperEcheanceEtReglementParCompte(ParametresRequetage parametre, IFournisseurEditionEcheanceTiersDonnee fournisseur, List<EcheancePourEdition> listeEcheancierBrut, Dictionary<Guid, List<EcheancePourEdition>> dicoCompteIdEcheance, Dictionary<Guid, List<EcheancePourEdition>> dicoCompteIdReglement)
		{
			var resultats = new BusinessResult();

            // The 24 range is passed even if it is null. When either of the other two is missing
            // nothing is fetched, the dictionaries stay empty and an unchanged fresh result is
            // returned.
            if (_listeCompte71 != null && _listeCompte72 != null)
            {
                var brListeEcheancePourEdition = fournisseur.ObtenirDicoEcheanceReglement(parametre, listeEcheancierBrut, dicoCompteIdEcheance, dicoCompteIdReglement, _listeCompte24, _listeCompte71, _listeCompte72);
                resultats.Merge(brListeEcheancePourEdition);
            }

            return resultats;
		}

		/// <summary>
		/// do the calcul solde echeance suite regroupement
		/// </summary>
		/// <param name="dicoCompteIdEcheance">do the dico compte id echeance</param> -
		/// <param name="dicoCompteIdReglement">do the dico compte id reglement</param> -
		/// <param name="listeEcheanceAModifiee">do the list of echeance a modifiee</param> -
		/// <returns>BusinessResult</returns>
		public static BusinessResult CalculSoldeEcheanceSuiteRegroupement(Dictionary<Guid, List<EcheancePourEdition>> dicoCompteIdEcheance, Dictionary<Guid, List<EcheancePourEdition>> dicoCompteIdReglement, List<EcheancePourEdition> listeEcheanceAModifiee)
		{
			var resultats = new BusinessResult();

			// TraitementEcheance removes each matched account from dicoCompteIdReglement. That is
			// allowed here because the loop enumerates the other dictionary.
			foreach (var compteIdEcheance in dicoCompteIdEcheance)
			{
				resultats.Merge(TraitementEcheance(dicoCompteIdEcheance, dicoCompteIdReglement, compteIdEcheance, listeEcheanceAModifiee));
			}

			// Must run after the loop, so it sees only settlement accounts that had no instalments
			// at all.
			TraitementReglementAvecCompteSansCorrespondanceEcheance(dicoCompteIdReglement, listeEcheanceAModifiee);

			return resultats;
		}

		/// <summary>
		/// do the traitement echeance
		/// </summary>
		/// <param name="dicoCompteIdEcheance">do the dico compte id echeance</param> -
		/// <param name="dicoCompteIdReglement">do the dico compte id reglement</param> -
		/// <param name="compteIdEcheance">do the compte id echeance</param> -
		/// <param name="listeEcheanceAModifiee">do the list of echeance a modifiee</param> -
		/// <returns>BusinessResult</returns>
		private static BusinessResult TraitementEcheance(Dictionary<Guid, List<EcheancePourEdition>> dicoCompteIdEcheance, Dictionary<Guid, List<EcheancePourEdition>> dicoCompteIdReglement, KeyValuePair<Guid, List<EcheancePourEdition>> compteIdEcheance, List<EcheancePourEdition> listeEcheanceAModifiee)
		{
			var resultats = new BusinessResult();

			if (dicoCompteIdReglement.ContainsKey(compteIdEcheance.Key))
			{
				// Unlettered settlements add up as absolute values, so a credit of 100 and a debit
				// of -50 give a pool of 150. Lettered ones go, signed, into a per-lettering-id
				// total built fresh for this account only.
				decimal soldeReglementSansCodeLettrage = 0;
				var dicoCodeLettrageSoldeReglementTotal = new Dictionary<Guid, decimal>();
				foreach (var reglement in dicoCompteIdReglement[compteIdEcheance.Key])
				{
					if (GuidHelper.IsNullOrEmpty(reglement.LettrageId))
					{
						if (reglement.MontantCredit.HasValue)
						{
							soldeReglementSansCodeLettrage = soldeReglementSansCodeLettrage + System.Math.Abs(reglement.MontantCredit.Value);
						}
						else
						{
							soldeReglementSansCodeLettrage = soldeReglementSansCodeLettrage + System.Math.Abs(reglement.MontantDebit.Value);
						}
					}
					else
					{
						RechercheReglementLettrage(reglement, dicoCodeLettrageSoldeReglementTotal);
					}
				}

				resultats.Merge(CalculSoldeEcheance(dicoCompteIdEcheance, compteIdEcheance.Key, soldeReglementSansCodeLettrage, dicoCodeLettrageSoldeReglementTotal, listeEcheanceAModifiee));

				// Removing the account marks its settlements as used, which keeps them out of
				// TraitementReglementAvecCompteSansCorrespondanceEcheance.
				dicoCompteIdReglement.Remove(compteIdEcheance.Key);
			}
			else
			{
				// An account with no settlements passes all of its instalments to the list
				// unchanged.
				foreach (var echeance in compteIdEcheance.Value)
				{
					listeEcheanceAModifiee.Add(echeance);
				}
			}

			return resultats;
		}

		/// <summary>
		/// do the recherche reglement lettrage
		/// </summary>
		/// <param name="reglement">do the reglement</param> -
		/// <param name="dicoCodeLettrageSoldeReglementTotal">do the dico code lettrage solde reglement total</param> -
		private static void RechercheReglementLettrage(EcheancePourEdition reglement, Dictionary<Guid, decimal> dicoCodeLettrageSoldeReglementTotal)
		{
			// Amounts keep their sign here, unlike in the unlettered pool. Two settlements of 40
			// and 60 with the same lettering id give a total of 100 under that id.
			decimal montantTotalSoldeReglement = 0;

			if (reglement.MontantCredit.HasValue)
			{
				montantTotalSoldeReglement = montantTotalSoldeReglement + reglement.MontantCredit.Value;
			}
			else
			{
				montantTotalSoldeReglement = montantTotalSoldeReglement + reglement.MontantDebit.Value;
			}

			// The first settlement for an id creates the entry, and later ones add to it.
			if (!dicoCodeLettrageSoldeReglementTotal.ContainsKey(reglement.LettrageId))
			{
				dicoCodeLettrageSoldeReglementTotal.Add(reglement.LettrageId, montantTotalSoldeReglement);
			}
			else
			{
				dicoCodeLettrageSoldeReglementTotal[reglement.LettrageId] += montantTotalSoldeReglement;
			}
		}

		/// <summary>
		/// do the traitement reglement avec compte sans correspondance echeance
		/// </summary>
		/// <param name="dicoCompteIdReglement">do the dico compte id reglement</param> -
		/// <param name="listeEcheanceAModifiee">do the list of echeance a modifiee</param> -
		private static void TraitementReglementAvecCompteSansCorrespondanceEcheance(Dictionary<Guid, List<EcheancePourEdition>> dicoCompteIdReglement, List<EcheancePourEdition> listeEcheanceAModifiee)
		{
			foreach (var compteIdReglement in dicoCompteIdReglement)
			{
				// Sums the signed amounts of all settlements of the account, but only the last
				// settlement is rewritten and added; an account with an empty list adds nothing.
				decimal valeurTotale = 0;

				for (var i = 0; i <= compteIdReglement.Value.Count - 1; i++)
				{
					if (compteIdReglement.Value[i].MontantCredit != null)
					{
						valeurTotale += compteIdReglement.Value[i].MontantCredit.Value;
					}
					else
					{
						valeurTotale += compteIdReglement.Value[i].MontantDebit.Value;
					}

					if (i == compteIdReglement.Value.Count - 1)
					{
						// On the last settlement both amounts are cleared and replaced by minus
						// the absolute total: settlements of 30 and 50 give 80, stored as -80. The
						// side follows the account's sense: debit side for a Debit account, credit
						// side for any other sense.
						if (compteIdReglement.Value[i].SensCompte != SensMontant.Debit)
						{
							compteIdReglement.Value[i].MontantCredit = null;
							compteIdReglement.Value[i].MontantDebit = null;

							if (valeurTotale < 0)
							{
								compteIdReglement.Value[i].MontantCredit = valeurTotale;
							}
							else
							{
								compteIdReglement.Value[i].MontantCredit = -valeurTotale;
							}
						}
						else
						{
							compteIdReglement.Value[i].MontantCredit = null;
							compteIdReglement.Value[i].MontantDebit = null;

							if (valeurTotale < 0)
							{
								compteIdReglement.Value[i].MontantDebit = valeurTotale;
							}
							else
							{
								compteIdReglement.Value[i].MontantDebit = -valeurTotale;
							}
						}

						// The settlement object itself is changed, so the grouping dictionary sees
						// the new amounts too.
						listeEcheanceAModifiee.Add(compteIdReglement.Value[i]);
					}
				}
			}
		}

		/// <summary>
		/// do the calcul solde echeance
		/// </summary>
		/// <param name="dicoCompteIdEcheance">do the dico compte id echeance</param> -
		/// <param name="compteIdEcheance">do the compte id echeance</param> -
		/// <param name="soldeReglementSansCodeLettrage">do the solde reglement sans code lettrage</param> -
		/// <param name="dicoCodeLettrageSoldeReglementTotal">do the dico code lettrage solde reglement total</param> -
		/// <param name="listeEcheanceAModifiee">do the list of echeance a modifiee</param> -
		/// <returns>BusinessResult</returns>
		private static BusinessResult CalculSoldeEcheance(Dictionary<Guid, List<EcheancePourEdition>> dicoCompteIdEcheance, Guid compteIdEcheance, decimal soldeReglementSansCodeLettrage, Dictionary<Guid, decimal> dicoCodeLettrageSoldeReglementTotal, List<EcheancePourEdition> listeEcheanceAModifiee)
		{
			var resultats = new BusinessResult();

			// Sorting changes the account's list in place. The pool is therefore applied from the
			// earliest due date onward, and the last element after sorting is the one copied for
			// an extra line.
			dicoCompteIdEcheance[compteIdEcheance].Sort(new ComparerEcheancePourEditionMemeCompte());

			foreach (var echeance in dicoCompteIdEcheance[compteIdEcheance])
			{
				// Unlettered instalments draw on the shared account pool; lettered ones draw only
				// on the total for their own lettering id.
				if (GuidHelper.IsNullOrEmpty(echeance.LettrageId))
				{
					// For a Debit account a credit amount is a due to settle and a debit amount
					// feeds the pool; for every other sense the roles swap.
					if (echeance.SensCompte == SensMontant.Debit)
					{
						if (echeance.MontantCredit != null)
						{
							// Example: with a pool of 150 and credits of 100 then 80, the first is
							// fully settled and leaves 50. The second keeps MontantCredit 30 with
							// ReglementDebit 50, and the pool drops to 0.
							if (soldeReglementSansCodeLettrage >= echeance.MontantCredit)
							{
								echeance.ReglementDebit = echeance.MontantCredit;
								soldeReglementSansCodeLettrage = soldeReglementSansCodeLettrage - echeance.MontantCredit.Value;
								echeance.EstEntierementReglee = true;
							}
							else
							{
								// Partial case: the due shrinks by the pool and the whole pool is
								// recorded as paid. With a pool of 0, ReglementDebit becomes 0,
								// which is not null, so the line still reaches the list below.
								echeance.MontantCredit = echeance.MontantCredit - soldeReglementSansCodeLettrage;
								echeance.ReglementDebit = soldeReglementSansCodeLettrage;
								echeance.EstEntierementReglee = false;

								soldeReglementSansCodeLettrage = 0;
							}
						}

						// An opposite-side amount counts as settled by itself and adds its
						// absolute value to the pool, whatever its sign. The pool starts from
						// absolute sums and only falls to what a covered due leaves or to 0, so it
						// never goes below 0.
						if (echeance.MontantDebit != null)
						{
							echeance.ReglementCredit = echeance.MontantDebit;

							if (echeance.MontantDebit < 0)
							{
								soldeReglementSansCodeLettrage = soldeReglementSansCodeLettrage - echeance.MontantDebit.Value;
							}
							else
							{
								soldeReglementSansCodeLettrage = soldeReglementSansCodeLettrage + echeance.MontantDebit.Value;
							}
							echeance.EstEntierementReglee = true;
						}
					}
					else
					{
						// Mirror of the Debit branch, with the debit amount as the due and the
						// credit amount feeding the pool.
						if (echeance.MontantDebit != null)
						{
							if (soldeReglementSansCodeLettrage >= echeance.MontantDebit)
							{
								echeance.ReglementCredit = echeance.MontantDebit;
								soldeReglementSansCodeLettrage = soldeReglementSansCodeLettrage - echeance.MontantDebit.Value;
								echeance.EstEntierementReglee = true;
							}
							else
							{
								echeance.MontantDebit = echeance.MontantDebit - soldeReglementSansCodeLettrage;
								echeance.ReglementCredit = soldeReglementSansCodeLettrage;
								echeance.EstEntierementReglee = false;

								soldeReglementSansCodeLettrage = 0;
							}
						}

						if (echeance.MontantCredit != null)
						{
							echeance.ReglementDebit = echeance.MontantCredit;

							if (echeance.MontantCredit < 0)
							{
								soldeReglementSansCodeLettrage = soldeReglementSansCodeLettrage - echeance.MontantCredit.Value;
							}
							else
							{
								soldeReglementSansCodeLettrage = soldeReglementSansCodeLettrage + echeance.MontantCredit.Value;
							}
							echeance.EstEntierementReglee = true;
						}
					}
				}
				else
				{
                    // The lettered path may append its own extra line to listeEcheanceAModifiee,
                    // not to the list being enumerated here.
                    CalculeSoldeEcheanceCodeLettrage(echeance, dicoCodeLettrageSoldeReglementTotal, dicoCompteIdEcheance, compteIdEcheance, listeEcheanceAModifiee);
				}

				// Only lines with a settlement recorded and not fully settled are listed. A line
				// whose two settlement fields are both null is left out.
				if (echeance.ReglementCredit != null || echeance.ReglementDebit != null)
				{
					if (!echeance.EstEntierementReglee)
					{
						listeEcheanceAModifiee.Add(echeance);
					}
				}
			}

			if (soldeReglementSansCodeLettrage != 0)
			{
				// Il y a plus de règlments que d'échéances donc dernier règlement sera Parti à 0 et prendra un montant -x.
				// solution : creer une echeance avec qq info de la derniere echeance + montant = -x dans le bon cote dans la table temporaire pour l'edition des echeancier
				var echeanceTempo = new EcheancePourEdition();

				// If the account's list is empty, the extra line is added carrying only default
				// values.
				if (dicoCompteIdEcheance[compteIdEcheance].HasElement())
				{
					var echeanceTemp = dicoCompteIdEcheance[compteIdEcheance][dicoCompteIdEcheance[compteIdEcheance].Count - 1];
					echeanceTempo.DomaineId = echeanceTemp.DomaineId;
					echeanceTempo.DossierId = echeanceTemp.DossierId;
					echeanceTempo.ExerciceId = echeanceTemp.ExerciceId;
					echeanceTempo.ModeReglementId = echeanceTemp.ModeReglementId;
					echeanceTempo.MouvementId = echeanceTemp.MouvementId;
					echeanceTempo.EcritureId = echeanceTemp.EcritureId;
					echeanceTempo.PeriodeId = echeanceTemp.PeriodeId;
					echeanceTempo.CompteId = echeanceTemp.CompteId;
					echeanceTempo.NumeroCompte = echeanceTemp.NumeroCompte;
					echeanceTempo.LettrageId = echeanceTemp.LettrageId;
					echeanceTempo.CodeLettrage = echeanceTemp.CodeLettrage;
					echeanceTempo.DatePieceMvt = echeanceTemp.DatePieceMvt;
					echeanceTempo.DateOrigineMvt = echeanceTemp.DateOrigineMvt;
					echeanceTempo.DateEcheance = echeanceTemp.DateEcheance;
					echeanceTempo.SensCompte = echeanceTemp.SensCompte;
					echeanceTempo.EstBloquee = echeanceTemp.EstBloquee;
					echeanceTempo.StatutReglement = echeanceTemp.StatutReglement;
					echeanceTempo.NoOrdreMouvement = echeanceTemp.NoOrdreMouvement;
					echeanceTempo.NoOrdreEcheance = echeanceTemp.NoOrdreEcheance;
					echeanceTempo.NumeroPiece = echeanceTemp.NumeroPiece;
					echeanceTempo.EstEntierementReglee = false;

					// The side follows the last instalment's sense: credit side for Debit, debit
					// side otherwise. Because the pool is never negative, the line is negative: a
					// pool left at 50 gives -50.
					if (echeanceTemp.SensCompte == SensMontant.Debit)
					{
						echeanceTempo.MontantCredit = -soldeReglementSansCodeLettrage;
					}
					else
					{
						echeanceTempo.MontantDebit = -soldeReglementSansCodeLettrage;
					}
				}

				listeEcheanceAModifiee.Add(echeanceTempo);
			}

			return resultats;
		}

        /// <summary>
        /// do the calcul solde echeance avec code lettrage
        /// </summary>
        /// <param name="echeance">do the echeance</param> -
        /// <param name="dicoCodeLettrageSoldeReglementTotal">dico code lettrage solde reglement total</param> -
        /// <param name="dicoCompteIdEcheance">do the dico compte id echeance</param> -
        /// <param name="compteIdEcheance">do the compte id echeance</param> -
        private static void CalculeSoldeEcheanceCodeLettrage(EcheancePourEdition echeance, Dictionary<Guid, decimal> dicoCodeLettrageSoldeReglementTotal, Dictionary<Guid, List<EcheancePourEdition>> dicoCompteIdEcheance, Guid compteIdEcheance, List<EcheancePourEdition> listeEcheanceAModifiee)
        {
            // An instalment whose lettering id has no settlements is left untouched. The per-id
            // total is written back after each use, so later instalments with the same id see only
            // what remains.
            if (dicoCodeLettrageSoldeReglementTotal.TryGetValue(echeance.LettrageId, out var soldeReglement))
            {
                // Unlike the unlettered path, the credit and the debit amount are both charged
                // against the total, credit first, whatever the account's sense. A total of 100
                // against a credit of 70 settles it and leaves 30.
                if (echeance.MontantCredit != null)
                {
                    if (soldeReglement >= echeance.MontantCredit.GetValueOrDefault())
                    {
                        echeance.ReglementDebit = echeance.MontantCredit;
                        soldeReglement = soldeReglement - echeance.MontantCredit.Value;
                        dicoCodeLettrageSoldeReglementTotal[echeance.LettrageId] = soldeReglement;
                        echeance.EstEntierementReglee = true;
                    }
                    else
                    {
                        echeance.MontantCredit = echeance.MontantCredit - soldeReglement;
                        echeance.ReglementDebit = soldeReglement;
                        echeance.EstEntierementReglee = false;

                        soldeReglement = 0;
                        dicoCodeLettrageSoldeReglementTotal[echeance.LettrageId] = soldeReglement;
                    }
                }

                // Uses whatever the credit step left, so when both amounts are present
                // EstEntierementReglee ends up reflecting the debit side.
                if (echeance.MontantDebit != null)
                {
                    if (soldeReglement >= echeance.MontantDebit.GetValueOrDefault())
                    {
                        echeance.ReglementCredit = echeance.MontantDebit;
                        soldeReglement = soldeReglement - echeance.MontantDebit.Value;
                        dicoCodeLettrageSoldeReglementTotal[echeance.LettrageId] = soldeReglement;
                        echeance.EstEntierementReglee = true;
                    }
                    else
                    {
                        echeance.MontantDebit = echeance.MontantDebit - soldeReglement;
                        echeance.ReglementCredit = soldeReglement;
                        echeance.EstEntierementReglee = false;

                        soldeReglement = 0;
                        dicoCodeLettrageSoldeReglementTotal[echeance.LettrageId] = soldeReglement;
                    }
                }

                // This check adds a line only for the last instalment of the account carrying
                // this code, so a non-zero balance left for the code gives one extra line.
                var listeEcheancesCompte = dicoCompteIdEcheance[compteIdEcheance];
                if (soldeReglement != 0 && ReferenceEquals(listeEcheancesCompte[listeEcheancesCompte.FindLastIndex(e => e.LettrageId == echeance.LettrageId)], echeance))
                {
                    // Il y a plus de règlments que d'échéances donc dernier règlement sera Parti à 0 et prendra un montant -x.
                    // solution : creer une echeance avec qq info de la derniere echeance + montant = -x dans le bon cote dans la table temporaire pour l'edition des echeancier
                    var echeanceTempo = new EcheancePourEdition();
                    // Fields are copied from the account's last instalment after sorting, which
                    // may carry another lettering id. The side is picked from the current
                    // instalment's sense.
                    if (dicoCompteIdEcheance[compteIdEcheance].HasElement())
                    {
                        var echeanceTemp = dicoCompteIdEcheance[compteIdEcheance][dicoCompteIdEcheance[compteIdEcheance].Count - 1];
                        echeanceTempo.DomaineId = echeanceTemp.DomaineId;
                        echeanceTempo.DossierId = echeanceTemp.DossierId;
                        echeanceTempo.ExerciceId = echeanceTemp.ExerciceId;
                        echeanceTempo.ModeReglementId = echeanceTemp.ModeReglementId;
                        echeanceTempo.MouvementId = echeanceTemp.MouvementId;
                        echeanceTempo.EcritureId = echeanceTemp.EcritureId;
                        echeanceTempo.PeriodeId = echeanceTemp.PeriodeId;
                        echeanceTempo.CompteId = echeanceTemp.CompteId;
                        echeanceTempo.NumeroCompte = echeanceTemp.NumeroCompte;
                        echeanceTempo.LettrageId = echeanceTemp.LettrageId;
                        echeanceTempo.CodeLettrage = echeanceTemp.CodeLettrage;
                        echeanceTempo.DatePieceMvt = echeanceTemp.DatePieceMvt;
                        echeanceTempo.DateOrigineMvt = echeanceTemp.DateOrigineMvt;
                        echeanceTempo.DateEcheance = echeanceTemp.DateEcheance;
                        echeanceTempo.SensCompte = echeanceTemp.SensCompte;
                        echeanceTempo.StatutReglement = echeanceTemp.StatutReglement;
                        echeanceTempo.EstBloquee = echeanceTemp.EstBloquee;
                        echeanceTempo.NoOrdreMouvement = echeanceTemp.NoOrdreMouvement;
                        echeanceTempo.NoOrdreEcheance = echeanceTemp.NoOrdreEcheance;
                        echeanceTempo.NumeroPiece = echeanceTemp.NumeroPiece;
                        echeanceTempo.EstEntierementReglee = false;

                        // Lettered totals keep their sign, so a leftover of 20 becomes -20 and a
                        // negative leftover becomes positive.
                        if (echeance.SensCompte == SensMontant.Debit)
                        {
                            echeanceTempo.MontantCredit = -soldeReglement;
                        }
                        else
                        {
                            echeanceTempo.MontantDebit = -soldeReglement;
                        }
                    }

                    listeEcheanceAModifiee.Add(echeanceTempo);
                }
            }
        }


		private void CalculeMontantEchuPeriode(Dictionary<Guid, CompteMontantEchuNonEchu> dicoCompteMontantEchuNonEchu, EcheancePourEdition echeance, decimal montant)
		{
            // Each window is tested on its own, not as an else-if chain. The only overlap is the
            // reference day, which matches both P1 windows and is added to both.
            if (VerfierSiDateEcheanceCompriseDansPeriodeEchu(echeance.DateEcheance, _p1NonEchuDebut, _p1NonEchuFin))
            {
                MiseAJourCompteMontantEchu(dicoCompteMontantEchuNonEchu, echeance, montant, PeriodeMontantEchuNonEchu.MontantNonEchuP1);
            }

			if (VerfierSiDateEcheanceCompriseDansPeriodeEchu(echeance.DateEcheance, _p2NonEchuDebut, _p2NonEchuFin))
            {
				MiseAJourCompteMontantEchu(dicoCompteMontantEchuNonEchu, echeance, montant, PeriodeMontantEchuNonEchu.MontantNonEchuP2);
            }

			if (VerfierSiDateEcheanceCompriseDansPeriodeEchu(echeance.DateEcheance, _p3NonEchuDebut, _p3NonEchuFin))
            {
				MiseAJourCompteMontantEchu(dicoCompteMontantEchuNonEchu, echeance, montant, PeriodeMontantEchuNonEchu.MontantNonEchuP3);
            }

			if (VerfierSiDateEcheanceCompriseDansPeriodeEchu(echeance.DateEcheance, _p4NonEchuDebut, _p4NonEchuFin))
            {
				MiseAJourCompteMontantEchu(dicoCompteMontantEchuNonEchu, echeance, montant, PeriodeMontantEchuNonEchu.MontantNonEchuP4);
            }

			if (VerfierSiDateEcheanceCompriseDansPeriodeEchu(echeance.DateEcheance, _p5NonEchuDebut, _p5NonEchuFin))
            {
				MiseAJourCompteMontantEchu(dicoCompteMontantEchuNonEchu, echeance, montant, PeriodeMontantEchuNonEchu.MontantNonEchuP5);
            }

			if (VerfierSiDateEcheanceCompriseDansPeriodeEchu(echeance.DateEcheance, _p1EchuDebut, _p1EchuFin))
			{
				MiseAJourCompteMontantEchu(dicoCompteMontantEchuNonEchu, echeance, montant, PeriodeMontantEchuNonEchu.MontantEchuP1);
			}

			if (VerfierSiDateEcheanceCompriseDansPeriodeEchu(echeance.DateEcheance, _p2EchuDebut, _p2EchuFin))
			{
				MiseAJourCompteMontantEchu(dicoCompteMontantEchuNonEchu, echeance, montant, PeriodeMontantEchuNonEchu.MontantEchuP2);
			}

			if (VerfierSiDateEcheanceCompriseDansPeriodeEchu(echeance.DateEcheance, _p3EchuDebut, _p3EchuFin))
			{
				MiseAJourCompteMontantEchu(dicoCompteMontantEchuNonEchu, echeance, montant, PeriodeMontantEchuNonEchu.MontantEchuP3);
			}

			if (VerfierSiDateEcheanceCompriseDansPeriodeEchu(echeance.DateEcheance, _p4EchuDebut, _p4EchuFin))
			{
				MiseAJourCompteMontantEchu(dicoCompteMontantEchuNonEchu, echeance, montant, PeriodeMontantEchuNonEchu.MontantEchuP4);
			}

			if (VerfierSiDateEcheanceCompriseDansPeriodeEchu(echeance.DateEcheance, _p5EchuDebut, _p5EchuFin))
			{
				MiseAJourCompteMontantEchu(dicoCompteMontantEchuNonEchu, echeance, montant, PeriodeMontantEchuNonEchu.MontantEchuP5);
			}
		}

        /// <summary>
        /// Vérifier si la date échéance est comprise dans la periode
        /// </summary>
        /// <param name="dateEcheance">momant</param> -
        /// <param name="periodeDebut">la date debut de la periode</param> -
        /// <param name="periodeFin">la date fin de la periode</param> -
        /// <returns>la date est comprise dans la periode</returns>
        private static bool VerfierSiDateEcheanceCompriseDansPeriodeEchu(DateTime dateEcheance, DateTime periodeDebut, DateTime periodeFin)
        {
            // Both bounds are inclusive and only the date part is compared, so a time of day on
            // either side has no effect.
            return dateEcheance.IsGreaterThanOrEqualTo(periodeDebut, DateComparisonType.DateOnly) && dateEcheance.IsLessThanOrEqualTo(periodeFin, DateComparisonType.DateOnly);
        }

		private void MiseAJourCompteMontantEchu(Dictionary<Guid, CompteMontantEchuNonEchu> dicoCompteMontantEchuNonEchu, EcheancePourEdition echeance, decimal montant, PeriodeMontantEchuNonEchu periodeDeTravail)
		{
			// One entry per account id; the first line for an account creates the entry and later
			// lines add to it.
			if (dicoCompteMontantEchuNonEchu.TryGetValue(echeance.CompteId, out var compteMontantEchuNonEchu))
			{
				// The amount is negated when it lies on the account's own sense. && binds tighter
				// than ||, so this reads as two paired tests. Example: a credit of 100 on a Credit
				// account adds -100, and a debit of 100 on it adds +100.
				if (echeance.SensCompte == SensMontant.Credit && echeance.MontantCredit != null || echeance.SensCompte == SensMontant.Debit && echeance.MontantDebit != null)
				{
					montant = montant * -1;
				}

				// The reference passed is the start of P1 not-yet-due, which equals the reference
				// date.
				AlimenterCompteMontantEchuNonEchu(compteMontantEchuNonEchu, periodeDeTravail, montant, echeance.DateEcheance, _p1NonEchuDebut);
			}
			else
			{
				compteMontantEchuNonEchu = new CompteMontantEchuNonEchu();
				if (echeance.SensCompte == SensMontant.Credit && echeance.MontantCredit != null || echeance.SensCompte == SensMontant.Debit && echeance.MontantDebit != null)
				{
					montant = montant * -1;
				}

				AlimenterCompteMontantEchuNonEchu(compteMontantEchuNonEchu, periodeDeTravail, montant, echeance.DateEcheance, _p1NonEchuDebut);

				dicoCompteMontantEchuNonEchu.Add(echeance.CompteId, compteMontantEchuNonEchu);
			}
		}

		private static void AlimenterCompteMontantEchuNonEchu(CompteMontantEchuNonEchu compteAAlimenter, PeriodeMontantEchuNonEchu periodeDeTravail, decimal montant, DateTime dateEcheance, DateTime dateReference)
		{
			// Each bucket also feeds the total for its side. A line due exactly on the reference
			// date still lands in both P1 buckets but is kept out of both totals.
			switch (periodeDeTravail)
			{
				case PeriodeMontantEchuNonEchu.MontantNonEchuP1:
					compteAAlimenter.MontantNonEchuP1 += montant;

					if (!dateEcheance.IsEqualTo(dateReference, DateComparisonType.DateOnly))
					{
						compteAAlimenter.MontantTotalNonEchu += montant;
					}
					break;

				case PeriodeMontantEchuNonEchu.MontantNonEchuP2:
					compteAAlimenter.MontantNonEchuP2 += montant;
					compteAAlimenter.MontantTotalNonEchu += montant;
					break;

				case PeriodeMontantEchuNonEchu.MontantNonEchuP3:
					compteAAlimenter.MontantNonEchuP3 += montant;
					compteAAlimenter.MontantTotalNonEchu += montant;
					break;

				case PeriodeMontantEchuNonEchu.MontantNonEchuP4:
					compteAAlimenter.MontantNonEchuP4 += montant;
					compteAAlimenter.MontantTotalNonEchu += montant;
					break;

				case PeriodeMontantEchuNonEchu.MontantNonEchuP5:
					compteAAlimenter.MontantNonEchuP5 += montant;
					compteAAlimenter.MontantTotalNonEchu += montant;
					break;

				case PeriodeMontantEchuNonEchu.MontantEchuP1:
					compteAAlimenter.MontantEchuP1 += montant;

					if (!dateEcheance.IsEqualTo(dateReference, DateComparisonType.DateOnly))
					{
						compteAAlimenter.MontantTotalEchu += montant;
					}
					break;

				case PeriodeMontantEchuNonEchu.MontantEchuP2:
					compteAAlimenter.MontantEchuP2 += montant;
					compteAAlimenter.MontantTotalEchu += montant;
					break;

				case PeriodeMontantEchuNonEchu.MontantEchuP3:
					compteAAlimenter.MontantEchuP3 += montant;
					compteAAlimenter.MontantTotalEchu += montant;
					break;

				case PeriodeMontantEchuNonEchu.MontantEchuP4:
					compteAAlimenter.MontantEchuP4 += montant;
					compteAAlimenter.MontantTotalEchu += montant;
					break;

				case PeriodeMontantEchuNonEchu.MontantEchuP5:
					compteAAlimenter.MontantEchuP5 += montant;
					compteAAlimenter.MontantTotalEchu += montant;
					break;
			}
		}

		/// <summary>
		/// Orders instalments by due date, then piece number, then entry id, then movement order,
		/// then instalment id, so the netting consumes dues in that order.
		/// </summary>
		private class ComparerEcheancePourEditionMemeCompte : IComparer<EcheancePourEdition>
		{
			public int Compare(EcheancePourEdition x, EcheancePourEdition y)
			{
				var resultat = DateTime.Compare(x.DateEcheance, y.DateEcheance);

				if (resultat == 0)
				{
					// An ordinal comparison, where String.Compare places null before any string.
					resultat = String.Compare(x.NumeroPiece, y.NumeroPiece, StringComparison.Ordinal);
				}

				if (resultat == 0)
				{
					resultat = x.EcritureId.CompareTo(y.EcritureId);
				}

				if (resultat == 0)
				{
					resultat = x.NoOrdreMouvement.CompareTo(y.NoOrdreMouvement);
				}

				// A line without an instalment id sorts before one that has one. When both have
				// the same id, NoOrdreEcheance decides, with null read as 0, and when neither has
				// an id the result stays 0.
				if (resultat == 0)
				{
					if (!GuidHelper.IsNullOrEmpty(x.EcheanceId))
					{
						if (!GuidHelper.IsNullOrEmpty(y.EcheanceId))
						{
							resultat = x.EcheanceId.Value.CompareTo(y.EcheanceId.Value);

							if (resultat == 0)
							{
								// ReSharper disable once PossibleInvalidOperationException
								resultat = x.NoOrdreEcheance.GetValueOrDefault().CompareTo(y.NoOrdreEcheance.GetValueOrDefault());
							}
						}
						else
						{
							resultat = 1;
						}
					}
					else
					{
						if (!GuidHelper.IsNullOrEmpty(y.EcheanceId))
						{
							resultat = -1;
						}
					}
				}

				return resultat;
			}
		}
	}
}
