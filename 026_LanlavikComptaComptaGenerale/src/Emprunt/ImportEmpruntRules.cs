using Lanlavik.Data;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
	/// <summary>
	/// Classe de vérification pour l'import des emprunts
	/// </summary>
	public static class ImportEmpruntRules
	{
		/// <summary>
		/// Méthode VerifierCoherenceEmprunt
		/// </summary>
		public static void VerifierCoherenceEmprunt(Emprunt emprunt, BusinessResult br)
		{
			//Vérification compte d'emprunt
			if (emprunt.Description.CompteEmpruntId.IsNullOrEmpty())
			{
				br.Violations.Add(BusinessErrorKindsCompta.Emprunts.CompteEmpruntInexistant, BusinessViolationLevel.Error, EmpruntsErrorsCodes.CompteEmpruntInexistant);
			}
			BusinessResult subBr;
			//vérification de la date de première échéance du capital
			CriteresCalculEcheancierEmprunt criteres = emprunt.CriteresCalculEcheancier;
			// Each sub-check returns its own result, which is merged only when it has violations,
			// so one import collects every error together.
			CaracteristiquesEmpruntRules.VerifierDatePremierEcheanceCapital(criteres.CriteresSimples.DatePremiereEcheanceCapital, criteres.CriteresSimples.DateRealisation, out subBr);
			if (subBr.HasViolations())
			{
				br.Merge(subBr);
			}

			//Vérification taux interet
			if (criteres.TauxInterets == null || criteres.TauxInterets.Count <= 0 || !criteres.TauxInterets[0].TauxSimpleComptable.Taux.HasValue)
			{
				br.Violations.Add(BusinessErrorKindsCompta.Common.ImportsTauxInteretInexistant, BusinessViolationLevel.Error, ImportErrorsCodes.TauxInteretAbsent);
			}
			else
			{
				TauxEmpruntRules.VerifierTaux(criteres.TauxInterets[0].TauxSimpleComptable.Taux.Value, out subBr);
				if (subBr.HasViolations())
				{
					br.Merge(subBr);
				}
			}

			//Vérification des échéances
			EcheancierComptaRules.VerifierDateEcheances(emprunt.Echeancier, criteres.CriteresSimples.DateRealisation, out subBr);
			if (subBr.HasViolations())
			{
				br.Merge(subBr);
			}

			//Vérification du capital final de la deniere échéance = 0
			var indexDerniereEcheance = emprunt.Echeancier.Count - 1;
			if (indexDerniereEcheance >= 0)
			{
				EcheancierComptaRules.VerifierMontantCapitalDerniereEcheance(emprunt.Echeancier[indexDerniereEcheance], out subBr);
				if (subBr.HasViolations())
				{
					br.Merge(subBr);
				}
			}

			//Vérification de la somme des capitaux = montant emprunté
			EcheancierComptaRules.VerifierMontantCapitalEcheancier(emprunt.Echeancier, criteres.CriteresSimples.MontantEmprunte, out subBr);
			if (subBr.HasViolations())
			{
				br.Merge(subBr);
			}

			//Vérification de la somme des capitaux = les montants des blocages
			if (criteres.DeblocagesCapital != null)
			{
				EcheancierComptaRules.VerifierMontantCapitalDebloqueEcheancier(emprunt.Echeancier, criteres.DeblocagesCapital, out subBr);
				if (subBr.HasViolations())
				{
					br.Merge(subBr);
				}
			}

		}
	}
}
