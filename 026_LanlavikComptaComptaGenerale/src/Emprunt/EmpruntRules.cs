using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Compta.Common.Enumerations;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
	public static class EmpruntRules
	{
		public static readonly byte NumeroLongueurMaximale = 15;
		public static readonly byte NumeroOrdreLongueurMaximale = 4;
		public static readonly byte NombrePeriodesLongueurMaximale = 4;

		public static readonly byte TypeAutresFrais = 30;

		/// <summary>
		/// Procedure commune aux deux ecrans Emprunt et Contrat
		/// </summary>
		public static void VerifierDroitsEnregistrementEmprunt(int nbEcheances, decimal capitalFinalEcheancier, out BusinessResult br)
		{
			// A new result is always returned, even when the checks pass, so callers can test it
			// without a null check.
			br = new BusinessResult();
			//le nombre d'échéances doit être supérieur à zéro
			if (nbEcheances <= 0)
			{
				br.Violations.Add(BusinessErrorKindsCompta.Emprunts.EcheancierNonCalcule, BusinessViolationLevel.Error, EmpruntsErrorsCodes.EcheancierNonCalcule);
				// Stop here, because checking the final capital means nothing until a schedule has
				// been computed.
				return;
			}
			//le capital final d'échéancier doit obligatoirement être zero lors de l'enregistrement
			if (capitalFinalEcheancier != 0)
			{
				br.Violations.Add(BusinessErrorKindsCompta.Emprunts.EcheancierCapitalFinalEcheancierDifferentZero, BusinessViolationLevel.Error, EmpruntsErrorsCodes.EcheancierCapitalFinalEcheancierDifferentZero);
			}
		}


		/// <summary>
		/// Cette méthode est commune aux 2 modules "Emprunts" et "Moulinette de clôture".<para/>
		/// Cette méthode détermine si un emprunt est supprimable ou non.
		/// Possibilité de vérifier s'il est visé ou non par le module courant pour la période donnée dans le cas du moulinette de clôture
		/// ou de vérifier s'il est visé ou non par le module courant pour le lot de travail dans le cas du module emprunts. 
		/// </summary>
		/// <param name="estSimulation">true dans le cas d'une simulation : on ne vérifie pas visaEntite et visaModule</param>
		/// <param name="visaModule">true si on vérifie pour l'entité courante</param>
		/// <param name="visaEntite">true si on vérifie pour tout entité</param>
		/// <param name="provenance">provenance de l'emprunt</param>
		/// <param name="exerciceCreationClos">exercice de création clos ou non</param>
		/// <param name="exerciceMoulinetteClos">exercice moulinette clos ou non</param>
		/// <param name="br">En cas de violation, renvoi des DataViolations vers la VM client</param>
		public static bool VerifierEmpruntSupprimable(bool estSimulation, EnumProvenanceEmprunt provenance, bool exerciceCreationClos, bool exerciceMoulinetteClos, bool visaEntite, bool visaModule, ref BusinessResult br)
		{
			// For a simulation, the closed-year and visa checks are skipped entirely and no
			// violation is added.
			if (estSimulation)
			{
				return true; //une simulation est toujours supprimable
			}
			bool resultatVerification = false;
			// A prospective loan is judged on the closure of its year-end processing, and any
			// other loan on the closure of its creation year.
			if (provenance == EnumProvenanceEmprunt.Prospective)
			{
				resultatVerification = !exerciceMoulinetteClos;
				if (exerciceMoulinetteClos)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Emprunts.SuppressionEmpruntExerciceMoulinetteClos, BusinessViolationLevel.Error, EmpruntsErrorsCodes.SuppressionEmpruntExerciceMoulinetteClos);
				}
			}
			else
			{
				resultatVerification = !exerciceCreationClos;
				if (exerciceCreationClos)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Emprunts.SuppressionEmpruntExerciceCreationClos, BusinessViolationLevel.Error, EmpruntsErrorsCodes.SuppressionEmpruntExerciceCreationClos);
				}
			}

			// Visa violations are added only when the fiscal-year check passed, so at most one
			// fiscal-year violation is reported. Both visa violations can be reported together.
			if (resultatVerification)
			{
				resultatVerification = !visaEntite && !visaModule;
				if (visaEntite)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Emprunts.SuppressionEmpruntViseEntite, BusinessViolationLevel.Error, EmpruntsErrorsCodes.SuppressionEmpruntViseEntite);
				}
				if (visaModule)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Emprunts.SuppressionEmpruntViseModule, BusinessViolationLevel.Error, EmpruntsErrorsCodes.SuppressionEmpruntViseModule);
				}
			}
			return resultatVerification;
		}

		/// <summary>
		/// Méthode permettant de vérifier qu'un "Emprunt" soit Modifiable/Supprimable<para/>
		/// Conditions de blocages de la modification d'un "Emprunt" : 
		///		- L'emprunt est visé par le module emprunts ou par le moulinette de clôture
		///		- L'emprunt à un exercice de création Clos et un exercice de moulinette de clôture non renseigné ou clos
		/// </summary>
		public static bool VerifierEmpruntModifiable(EnumProvenanceEmprunt provenanceEmprunt, EnumCategorieEmprunt categorieEmprunt, bool estEmpruntSimulation, bool estEmpruntEnCreation, 
			bool visaEmpruntExiste, bool visaModuleEmpruntExiste, bool? estExerciceCreationClos, bool? estExerciceMoulinetteClos, out BusinessResult br)
		{
			// This method never adds a violation: br is always empty, and only the boolean carries
			// the answer.
			br = new BusinessResult();
			if (estEmpruntEnCreation) { return true; }
			if (estEmpruntSimulation) { return true; }
			if (categorieEmprunt == EnumCategorieEmprunt.Contrat) { return true; }
			// A visa blocks the change only after the creation, simulation and contract exemptions
			// have been checked.
			if (visaEmpruntExiste || visaModuleEmpruntExiste) { return false; }
			// A closed creation year stays changeable only when the year-end processing year is
			// known and open. Null counts as blocked here.
			if (estExerciceCreationClos == true && estExerciceMoulinetteClos == false) { return true; }
			// A creation year that is null or open allows the change.
			if (estExerciceCreationClos != true) { return true; }
			return false;
		}

		/// <summary>
		/// Methode permettant de déterminer si le taux d'intérêts d'un emprunt est modifiable
		/// </summary>
		/// <param name="dateDerniereEcheanceEmpruntVerrouilleeHorsReport">La date de dernière échéance verrouillée sur une entité, hors report-à-nouveau de l'emprunt</param>
		/// <param name="periodiciteEmprunt">La périodicité de l'emprunt</param>
		/// <param name="dateApplicationTauxEmprunt">La date d'application du nouveaux taux de l'emprunt</param>
		public static bool VerifierTauxEmpruntModifiable(DateTime? dateDerniereEcheanceEmpruntVerrouilleeHorsReport, EnumPeriodiciteEmprunt periodiciteEmprunt, DateTime dateApplicationTauxEmprunt)
		{
			if (!dateDerniereEcheanceEmpruntVerrouilleeHorsReport.HasValue)
			{
				return true;
			}
			else
			{
				// End of the period that follows the last locked instalment. For a monthly loan
				// locked on 15/03, this gives 14/04. The rate may only change strictly after that
				// day, comparing dates only.
				DateTime dateProchainePeriode = CaracteristiquesEmpruntExterneRules.AjouterPeriodeEmpruntAUneDate(dateDerniereEcheanceEmpruntVerrouilleeHorsReport.Value, periodiciteEmprunt, 1).AddDays(-1);
				return dateProchainePeriode.IsLessThan(dateApplicationTauxEmprunt, DateComparisonType.DateOnly);
			}

		}

		/// <summary>
		/// Methode VérifierCoherenceDateModification
		/// </summary>
		/// <param name="empruntBdd">Emprunt lu en base</param>
		/// <param name="empruntVisuel">Emprunt chargé dans le visuel</param>
		public static bool VerifierCoherenceDateModification(Emprunt empruntBdd, Emprunt empruntVisuel)
		{
			// A missing stored loan counts as consistent here. All three modification dates must
			// match exactly, otherwise someone else has edited the loan. empruntVisuel must not be
			// null.
			return empruntBdd == null || (empruntVisuel.DateModifCriteresEcheancier.IsEqualTo(empruntBdd.DateModifCriteresEcheancier) &&
				empruntVisuel.DateModifDescription.IsEqualTo(empruntBdd.DateModifDescription) &&
				empruntVisuel.DateModifEcheancier.IsEqualTo(empruntBdd.DateModifEcheancier)
				);
		}

		/// <summary>
		/// Methode VerifierDateModificationEtSuppressionEmpruntPourVisa
		/// </summary>
		/// <param name="empruntBdd">Emprunt lu en base</param>
		/// <param name="empruntVisuel">Emprunt chargé dans le visuel</param>
		/// <param name="br">Résultat des vérifications</param>
		public static bool VerifierDateModificationEtSuppressionEmpruntPourVisa(Emprunt empruntBdd, Emprunt empruntVisuel, BusinessResult br)
		{
			// Unlike the plain coherence check, a deleted loan fails the check and adds its own
			// violation.
			bool resultatVerification = false;
			if (empruntBdd != null)
			{
				resultatVerification = VerifierCoherenceDateModification(empruntBdd, empruntVisuel);
				if (!resultatVerification)
				{
					br.EntitiesRef[empruntVisuel].Violations.Add(BusinessErrorKindsCompta.Emprunts.EmpruntModifieDepuisDernierChargement, BusinessViolationLevel.Error, EmpruntsErrorsCodes.EmpruntModifieDepuisDernierChargementPourVisa);
				}
			}
			else
			{
				br.EntitiesRef[empruntVisuel].Violations.Add(BusinessErrorKindsCompta.Emprunts.EmpruntSupprimeDepuisDernierChargement, BusinessViolationLevel.Error, EmpruntsErrorsCodes.EmpruntSupprimeDepuisDernierChargement);
			}
			return resultatVerification;
		}

		/// <summary>
		/// Methode VerifierDateModificationEtSuppressionEmpruntPourModification
		/// </summary>
		/// <param name="empruntBdd">Emprunt lu en base</param>
		/// <param name="empruntVisuel">Emprunt chargé dans le visuel</param>
		/// <param name="br">Résultat des vérifications</param>
		public static void VerifierDateModificationEtSuppressionEmpruntPourModification(Emprunt empruntBdd, Emprunt empruntVisuel, BusinessResult br)
		{
			// A deleted loan passes here, because the coherence check accepts a null stored loan,
			// so no violation is raised for it.
			if (!VerifierCoherenceDateModification(empruntBdd, empruntVisuel))
			{
				br.EntitiesRef[empruntVisuel].Violations.Add(BusinessErrorKindsCompta.Emprunts.EmpruntModifieDepuisDernierChargement, BusinessViolationLevel.Error, EmpruntsErrorsCodes.EmpruntModifieDepuisDernierChargementPourModification);
			}
		}

		/// <summary>
		/// Méthode dédiée à la gestion des jokers. La méthode de gestion des jokers est sur la classe  JokersEmprunt.
		/// </summary>
		public static string TraiterJoker(Emprunt emprunt, string chaineAInterpreter)
		{
			string operationLabel = chaineAInterpreter;
			// Every placeholder is always replaced, with an empty string when the loan or its
			// value is missing. Placeholders therefore never remain in the label.
			string valueToReplace = emprunt == null ? string.Empty : emprunt.Description.Libelle;
			valueToReplace = valueToReplace ?? string.Empty;
			//Libellé de l'emprunt
			operationLabel = Regex.Replace(operationLabel, JokersEmprunt.JokerLibEmprunt, valueToReplace, RegexOptions.IgnoreCase, Constants.RegexDefaultMatchTimeout);

			//Code de l'emprunt
			valueToReplace = (emprunt == null) ? string.Empty : emprunt.Description.Numero;
			valueToReplace = valueToReplace ?? string.Empty;
			operationLabel = Regex.Replace(operationLabel, JokersEmprunt.JokerNrEmprunt, valueToReplace, RegexOptions.IgnoreCase, Constants.RegexDefaultMatchTimeout);

			//Numéro d'ordre de l'emprunt
			string valueNumCIToReplace = string.Empty;
			if (emprunt != null)
			{
				if (emprunt.Description.NumeroOrdre != null)
				{
					// The order number is formatted with the current culture, so its digits may
					// vary by locale.
					valueNumCIToReplace = emprunt.Description.NumeroOrdre.Value.ToString(CultureInfo.CurrentCulture);
				}
			}
			operationLabel = Regex.Replace(operationLabel, JokersEmprunt.JokerNrOrdreEmprunt, valueNumCIToReplace, RegexOptions.IgnoreCase, Constants.RegexDefaultMatchTimeout);

			//Date de réalisation de l'emprunt
			operationLabel = Regex.Replace(operationLabel, JokersEmprunt.JokerDtRealisationEmprunt, (emprunt == null) ? string.Empty : emprunt.CriteresCalculEcheancier.CriteresSimples.DateRealisation.ToString("dd/MM/yy", CultureInfo.CurrentCulture), RegexOptions.IgnoreCase, Constants.RegexDefaultMatchTimeout);

			return operationLabel;
		}

        /// <summary>
        /// Méthode dédiée à la gestion des jokers. La méthode de gestion des jokers est sur la classe JokersEmprunt.
        /// </summary>
        public static string TraiterJoker(Emprunt emprunt, string chaineAInterpreter, int nbDecimalesArrondiMontant)
		{
			// The base placeholders are replaced first, and then the amount, rounded to the given
			// number of decimals.
			string operationLabel = TraiterJoker(emprunt, chaineAInterpreter);

			//Montant de l'emprunt
			operationLabel = Regex.Replace(operationLabel, JokersEmprunt.JokerMtEmprunt, (emprunt == null) ? string.Empty : emprunt.CriteresCalculEcheancier.CriteresSimples.MontantEmprunte.ToStringMontantFormate(nbDecimalesArrondiMontant), RegexOptions.IgnoreCase, Constants.RegexDefaultMatchTimeout);

			return operationLabel;
		}

		/// <summary>
		/// Méthode dédiée à la gestion des jokers. La méthode de gestion des jokers est sur la classe JokersEmprunt.
		/// </summary>
		public static string TraiterJoker(Emprunt emprunt, string chaineAInterpreter, CompteEmprunt compteEmprunt, int nbDecimalesArrondiMontant)
		{
			string operationLabel = TraiterJoker(emprunt, chaineAInterpreter);

			//Compte de l'emprunt
			operationLabel = Regex.Replace(operationLabel, JokersEmprunt.JokerCptEmprunt, (compteEmprunt == null) ? string.Empty : compteEmprunt.CaracteristiqueCompteEmprunt.Compte, RegexOptions.IgnoreCase, Constants.RegexDefaultMatchTimeout);

			//Montant de l'emprunt
			operationLabel = Regex.Replace(operationLabel, JokersEmprunt.JokerMtEmprunt, (emprunt == null) ? string.Empty : emprunt.CriteresCalculEcheancier.CriteresSimples.MontantEmprunte.ToStringMontantFormate(nbDecimalesArrondiMontant), RegexOptions.IgnoreCase, Constants.RegexDefaultMatchTimeout);

			return operationLabel;
		}

		/// <summary>
		/// Méthode qui obtient le premier blockage crée sur l'emprunt pour déterminer le capital initial à approuver
		/// </summary>
		/// <param name="montantEmprunte">Montant de l'emprunt comme capital initial par défaut</param>
		/// <param name="deblocages">Liste des blocages de l'emprunt</param>
		public static decimal Obtenir1erMontantCapitalInitial(decimal montantEmprunte, IEnumerable<DeblocageCapitalEmpruntComptable> deblocages)
		{
			if (deblocages != null && deblocages.IsNotNullOrEmpty())
			{
				// The earliest release by date gives the initial capital. Its amount must have a
				// value, or Value throws. If there are no releases, the borrowed amount is used.
				return deblocages.OrderBy(deb => deb.Date).First().Montant.Value;
			}
			return montantEmprunte;
		}

		/// <summary>
		/// Méthode qui obtient le premier blockage crée sur l'emprunt pour déterminer le capital initial à approuver
		/// </summary>
		public static decimal Obtenir1erMontantCapitalInitial(decimal montantEmprunte, IEnumerable<DeblocageCapitalEmprunt> deblocages)
		{
			IEnumerable<DeblocageCapitalEmpruntComptable> deblocagesComptables = null;
			if (deblocages.IsNotNullOrEmpty())
			{
				// Each release is projected to its accounting part. This is lazy, so it is
				// evaluated in the overload that takes those parts.
				deblocagesComptables = deblocages.Select(o => o.DeblocageCapitalComptable);
			}
			return Obtenir1erMontantCapitalInitial(montantEmprunte, deblocagesComptables);
		}



		/// <summary>
		/// retourne true si l'emprunt a une durée inférieure ou égale à 1an
		/// </summary>
		public static bool EstEmpruntMoins1An(Emprunt emprunt)
		{
			bool empruntMoins1An = false;
			// Compares the number of periods with one year's worth: 12 months, 4 quarters, 2
			// half-years or 1 year. Any other periodicity returns false.
			switch (emprunt.CriteresCalculEcheancier.CriteresSimples.PeriodiciteCapital)
			{
				case EnumPeriodiciteEmprunt.Mensuel:
					empruntMoins1An = emprunt.CriteresCalculEcheancier.CriteresSimples.NombrePeriodes <= 12;
					break;
				case EnumPeriodiciteEmprunt.Trimestriel:
					empruntMoins1An = emprunt.CriteresCalculEcheancier.CriteresSimples.NombrePeriodes <= 4;
					break;
				case EnumPeriodiciteEmprunt.Semestriel:
					empruntMoins1An = emprunt.CriteresCalculEcheancier.CriteresSimples.NombrePeriodes <= 2;
					break;
				case EnumPeriodiciteEmprunt.Annuel:
					empruntMoins1An = emprunt.CriteresCalculEcheancier.CriteresSimples.NombrePeriodes <= 1;
					break;
			}
			return empruntMoins1An;
		}

		/// <summary>
		/// Detremine la date de dernière échéance du prêt
		/// </summary>
		public static DateTime? CalculerDateDerniereEcheanceEmprunt(Exercice exercice, DateTime? dateRealisation, DateTime dateReference, DateTime? dateDerniereEcheanceAvantPeriode)
		{
			DateTime? dateDerniereEcheance;

			// Si l'exercice n'est pas défini alors que le module est le fah
			if (exercice == null)
			{
				// With no fiscal year, the date is the later of the realisation date and one year
				// before the reference date plus one day. For a reference date of 31/12/2024, that
				// is 01/01/2024.
				dateDerniereEcheance = dateRealisation.IsGreaterThan(dateReference.AddYears(-1).AddDays(1), DateComparisonType.DateOnly) ? dateRealisation : dateReference.AddYears(-1).AddDays(1);
			}
			else
			{
				dateDerniereEcheance = dateDerniereEcheanceAvantPeriode ?? dateRealisation;
				// A loan realised inside or after the fiscal year always uses its realisation
				// date, which overrides any earlier due date.
				if (dateRealisation.IsGreaterThanOrEqualTo(exercice.DtDeb, DateComparisonType.DateOnly))
				{
					dateDerniereEcheance = dateRealisation;
				}
			}
			return dateDerniereEcheance;
		}

		/// <summary>
		/// La méthode retourne le cumul des débits et des crédits des comptes avant ou après la date de la derniere échéance à la date de clôture
		/// En fonction de l'option dateSituationPresente
		/// </summary>
		/// <param name="cum">Les cumuls à traiter</param>
		/// <param name="nbDecimales">Le nombre de décimales à prendre en compte pour les arrondis</param>
		/// <param name="dateSituationPresente">Faire rentrer ou non les cumuls à la date de la dernière échéance dans la situation (si oui, renvoyer les cumuls, sinon les retrancher)</param>
		/// <returns>Le cumul des débits et des crédits des comptes selon l'option dateSituationPresente</returns>
		public static Tuple<decimal, decimal, decimal, decimal> DeterminerMontantCapitauxDesSituations(CumulMouvement cum, short nbDecimales, bool dateSituationPresente)
		{
			// The prior balance is opening credit minus opening debit plus reversed credit minus
			// reversed debit. It is not rounded here, but it is rounded where it is used in the total.
			decimal cumulAnterieur = cum.CumulCreditANouveau - cum.CumulDebitANouveau + cum.CumulCreditExtourne - cum.CumulDebitExtourne;
			// The period movements leave out the opening and reversal amounts. Each term is
			// rounded separately before subtracting, so that totals match the displayed figures.
			decimal cumulCredit = (cum.CumulCredit).ArrondirMontant(nbDecimales) - (cum.CumulCreditANouveau).ArrondirMontant(nbDecimales) - cum.CumulCreditExtourne.ArrondirMontant(nbDecimales);
			decimal cumulDebit = (cum.CumulDebit).ArrondirMontant(nbDecimales) - (cum.CumulDebitANouveau).ArrondirMontant(nbDecimales) - cum.CumulDebitExtourne.ArrondirMontant(nbDecimales);
			decimal cumulTotal = (cumulAnterieur).ArrondirMontant(nbDecimales) + (cumulCredit).ArrondirMontant(nbDecimales) - (cumulDebit).ArrondirMontant(nbDecimales);
			// When the situation date is excluded, the situation movements are taken out of the
			// period credit and debit, and the total is recomputed.
			if (!dateSituationPresente)
			{
				cumulCredit = (cumulCredit).ArrondirMontant(nbDecimales) - (cum.CumulCreditSituation).ArrondirMontant(nbDecimales);
				cumulDebit = (cumulDebit).ArrondirMontant(nbDecimales) - (cum.CumulDebitSituation).ArrondirMontant(nbDecimales);
				cumulTotal = (cumulAnterieur).ArrondirMontant(nbDecimales) + (cumulCredit).ArrondirMontant(nbDecimales) - (cumulDebit).ArrondirMontant(nbDecimales);
			}

			return new Tuple<decimal, decimal, decimal, decimal>(cumulAnterieur, cumulCredit, cumulDebit, cumulTotal);
		}

		/// <summary>
		/// Indique si le menu des contrats d'emprunt est accessible : il ne l'est pas en localisation d'administration
		/// en mode fah.
		/// </summary>
		public static bool EstEmpruntContratAccessible(ModeFonctionnementApplication modeFonctionnement, bool estModeFAH)
		{
			// The menu is hidden only when both conditions hold: the administration location and
			// fah mode.
			return !modeFonctionnement.Equals(ModeFonctionnementApplication.EtatLocalisationAdministration) ||
				!estModeFAH;
		}
	}
}
