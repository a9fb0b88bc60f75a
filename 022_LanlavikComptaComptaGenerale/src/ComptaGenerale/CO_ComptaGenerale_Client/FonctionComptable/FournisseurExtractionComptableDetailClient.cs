using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Soldes;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
	/// <summary>
	/// Fournisseur de données comptables pour le rapport comptable de détail des comptes
	/// </summary>
	public class FournisseurExtractionComptableDetailClient : FournisseurExtractionComptableClient
	{

		/// <summary>
		/// Rechercher, filtrer et réordonner la balance pour le calcul des soldes feuilles, postes de bilan ou liasses selon l'intervalle de comptes.
		/// </summary>
		public override BusinessResult<List<ExtractionBalance>> ChargerBalanceFiltree(FiltreSoldeCompte filtre, Guid dossierId, EnumTypeOuClasseJournal? typeOuClasseJournal)
		{
			var br = ChargerBalancePourCalculSolde(filtre, dossierId, false, typeOuClasseJournal);
			// Filtering by account intervals runs only on a successful, non-empty balance.
			if (br.IsSuccess && br.Value.Any())
			{
				br.Value = FiltrerListeExtractionBalance(br.Value, filtre.ListeIntervalleDeCompte);
			}
			return br;
		}

		/// <summary>
		/// Détail les comptes par type de solde
		/// </summary>
		public BusinessResult<Dictionary<(string Code, string Libelle, EnumTypeDeSolde TypeDeSolde, PeriodeContexte Periode), decimal>> ObtenirDetailComptes(Dictionary<(Guid valeurId, Guid fonctionExtractionComptableId), ResultatEvaluationDonneeDetaillable> resultatsEvaluation, FournisseurValeursBase fournisseur)
		{
			BusinessResult<Dictionary<(string Code, string Libelle, EnumTypeDeSolde TypeDeSolde, PeriodeContexte Periode), decimal>> br = new BusinessResult<Dictionary<(string Code, string Libelle, EnumTypeDeSolde TypeDeSolde, PeriodeContexte Periode), decimal>>()
			{
				Value = new Dictionary<(string Code, string Libelle, EnumTypeDeSolde TypeDeSolde, PeriodeContexte Periode), decimal>()
			};
			foreach (var resultatEvaluation in resultatsEvaluation)
			{

				// Only evaluations that contain an accounting function add account detail.
				if (resultatEvaluation.Value.ContientFonctionComptable)
				{
					var brDetailComptes = ObtenirDetailComptes(resultatEvaluation.Value.FonctionExtractions, resultatEvaluation.Key.Item1, fournisseur);
					br.Merge(brDetailComptes);
					// Once any evaluation has failed, br stays failed and no more detail is
					// merged, though later evaluations are still evaluated.
					if (br.IsSuccess)
						brDetailComptes.Value.ForEach(kvp => FournisseurExtractionComptableDetailRules.CompleterDetailComptes(kvp, br.Value));
				}
			}
			return br;
		}

		private static BusinessResult<Dictionary<(string Code, string Libelle, EnumTypeDeSolde TypeDeSolde, PeriodeContexte Periode), decimal>> ObtenirDetailComptes(List<FonctionExtractionComptable> fonctionExtractions, Guid instanceClasseMetierPeriodeInstanceId, FournisseurValeursBase fournisseur)
		{
			BusinessResult<Dictionary<(string Code, string Libelle, EnumTypeDeSolde TypeDeSolde, PeriodeContexte Periode), decimal>> br = new BusinessResult<Dictionary<(string Code, string Libelle, EnumTypeDeSolde TypeDeSolde, PeriodeContexte Periode), decimal>>
			{
				Value = new Dictionary<(string Code, string Libelle, EnumTypeDeSolde TypeDeSolde, PeriodeContexte Periode), decimal>()
			};
			foreach (var fonctionExtraction in fonctionExtractions)
			{
				var periodeContexteBr = ExtractionRules.ObtenirPeriodeTravail(fonctionExtraction.ArgumentPeriode, fournisseur, instanceClasseMetierPeriodeInstanceId);
				br.Merge(periodeContexteBr);
				// A failed or null working period stops all remaining functions, not just this
				// one.
				if (!periodeContexteBr.IsSuccessAndNotNull)
					break;
				var detailComptesBr = FournisseurExtractionComptableDetailRules.ObtenirSoldeDetaille(fonctionExtraction, periodeContexteBr.Value, fournisseur);
				br.Merge(detailComptesBr);
				if (!br.IsSuccess)
					break;
				// A minus sign flips the amounts before they are merged, so the function is
				// subtracted.
				if (EnumOperateurPlusMoins.Moins.Equals(fonctionExtraction.Signe))
					detailComptesBr.Value = FournisseurExtractionComptableDetailRules.InverserMontantDetailComptes(detailComptesBr.Value);

				// Movement operators always map to Credit; the balance operators use the
				// function's type, or the enum default when it is null.
				var typeDeSolde = ObtenirEnumTypeDeSolde(fonctionExtraction.OperateurFonctionComptable, fonctionExtraction.TypeDeSolde);

				detailComptesBr.Value.ForEach(kvp => FournisseurExtractionComptableDetailRules.CompleterDetailComptes(ObtenirCleValeur(kvp.Key.Item1, kvp.Key.Item2, kvp.Value, typeDeSolde, periodeContexteBr.Value), br.Value));
			}
			return br;
		}
		private static EnumTypeDeSolde ObtenirEnumTypeDeSolde(EnumOperateurFonctionComptable OperateurFonctionComptable, EnumTypeDeSolde? typeDeSolde)
		{

			EnumTypeDeSolde enumTypeDeSolde = EnumTypeDeSolde.DEB;

			switch (OperateurFonctionComptable)
			{
				case EnumOperateurFonctionComptable.SoldeDeb:
				case EnumOperateurFonctionComptable.Solde:
				case EnumOperateurFonctionComptable.SoldeCred:
					// A null type gives default(EnumTypeDeSolde), the member with value 0.
					enumTypeDeSolde = typeDeSolde.GetValueOrDefault();
					break;
				case EnumOperateurFonctionComptable.MouDeb:
				case EnumOperateurFonctionComptable.MouCred:
					enumTypeDeSolde = EnumTypeDeSolde.CRED;
					break;
				default:
					enumTypeDeSolde = EnumTypeDeSolde.DEB;
					break;
			}
			return enumTypeDeSolde;
		}
		private static KeyValuePair<(string, string, EnumTypeDeSolde, PeriodeContexte), decimal> ObtenirCleValeur(string compte, string libelle, decimal montant, EnumTypeDeSolde typeDeSolde, PeriodeContexte periode)
		{
			return new KeyValuePair<(string, string, EnumTypeDeSolde, PeriodeContexte), decimal>((compte, libelle, typeDeSolde, periode), montant);
		}

	}
}
