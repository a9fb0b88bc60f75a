namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
	using Lanlavik.Compta.Common;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
	using Lanlavik.Data;
	using Lanlavik.Rights;
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Règles pour la saisie de repartition analytique
	/// </summary>
	public static class SaisieRepartitionAnalytiqueRules
	{
		/// <summary>
		///  Calcul la valeur de Montant et Quantité en fonction de l'ensemble des répartitions et des TotalARepartir
		/// </summary>
		/// <param name="ligneAffectationAnalytiqueCourante">Ligne pour laquelle on calcul les montant et quantités</param>
		/// <param name="listeLigneAffectationAnalytique">Liste des lignes de répartition</param>
		/// <param name="totalARepartir">TotalARepartir</param>
		/// <param name="nbDecimalesMontant">Nb Decimal Montant</param>
		/// <param name="nbDecimalesQuantite">Nb Decimal Quantité</param>
		/// <param name="nbDecimalesPourcentage">Nb Decimal Pourcentage</param>
		public static void CalculerValeurLigneCourante(ILigneAffectationAnalytique ligneAffectationAnalytiqueCourante, IEnumerable<ILigneAffectationAnalytique> listeLigneAffectationAnalytique, TotalAffectationAnalytique totalARepartir, int nbDecimalesMontant, int nbDecimalesQuantite, int nbDecimalesPourcentage)
		{
			// A line tied to a quantity proration (QteAnalytiqueId set) gets no values of its own;
			// only lines without one take what is left of the total.
			if (ligneAffectationAnalytiqueCourante.QteAnalytiqueId.IsNullOrEmpty())
			{
				// The remaining amount, quantities and percentage are computed from all lines
				// against the total, so this line absorbs whatever the other lines have not yet
				// used.
				RepartitionAnalytiqueRules.CalculerValeursRestantes(out decimal? montant, nbDecimalesMontant, out decimal? quantite1, out decimal? quantite2, nbDecimalesQuantite, out decimal? pourCent, nbDecimalesPourcentage, listeLigneAffectationAnalytique, totalARepartir);

				// The percentage is still written when there is no DonneeAffectation; only the
				// amount and quantities need it.
				if (ligneAffectationAnalytiqueCourante.DonneeAffectation != null)
				{
					ligneAffectationAnalytiqueCourante.DonneeAffectation.Montant = montant.ArrondirMontant(nbDecimalesMontant);
					ligneAffectationAnalytiqueCourante.DonneeAffectation.Quantite1 = quantite1.ArrondirQuantite(nbDecimalesQuantite);
					ligneAffectationAnalytiqueCourante.DonneeAffectation.Quantite2 = quantite2.ArrondirQuantite(nbDecimalesQuantite);
				}
				ligneAffectationAnalytiqueCourante.Pourcentage = pourCent.ArrondirPourcentage(nbDecimalesPourcentage);

			}
			else
			{
				// A prorated line is cleared rather than left with stale values, so it counts for
				// nothing when the remainder is computed later.
				if (ligneAffectationAnalytiqueCourante.DonneeAffectation != null)
				{
					ligneAffectationAnalytiqueCourante.DonneeAffectation.Montant = null;
					ligneAffectationAnalytiqueCourante.DonneeAffectation.Quantite1 = null;
					ligneAffectationAnalytiqueCourante.DonneeAffectation.Quantite2 = null;
				}

				ligneAffectationAnalytiqueCourante.Pourcentage = null;
			}
		}


		/// <summary>
		/// Met à jour les valeurs de la ligne modifié en fonction de la colonne modifiée en appleant les règles de saisie
		/// </summary>
		/// <param name="colonneModifiee">Colonne modifiée</param>
		/// <param name="affectationAModifier">Ligne modifiée</param>
		/// <param name="totalAffectationARepartir">Total A Repartir</param>
		/// <param name="nbDecimalesMontant"> Nb Decimal Montant</param>
		/// <param name="nbDecimalesQuantite"> Nb Decimal Quantité</param>
		/// <param name="nbDecimalesPourcentage"> Nb Decimal Pourcentage</param>
		public static ILigneAffectationAnalytique MettreAJourValeursSelonValeurModifiee(TotalAffectationColonne colonneModifiee, ILigneAffectationAnalytique affectationAModifier, TotalAffectationAnalytique totalAffectationARepartir, int nbDecimalesMontant, int nbDecimalesQuantite, int nbDecimalesPourcentage)
		{
			// The edited column is the source of truth: the percentage is derived from it first,
			// then every other column is derived from that percentage. Example: an amount of 250
			// on a total of 1000 gives 25%, and quantity 1 of 40 then gives 10.
			switch (colonneModifiee)
			{
				case TotalAffectationColonne.Pourcentage:
					if (affectationAModifier.DonneeAffectation != null)
					{
						affectationAModifier.DonneeAffectation.Montant = RepartitionAnalytiqueRules.CalculerMontantRepartitionAnalytique(affectationAModifier.Pourcentage, totalAffectationARepartir.Montant, nbDecimalesMontant);
						affectationAModifier.DonneeAffectation.Quantite1 = RepartitionAnalytiqueRules.CalculerQuantiteRepartitionAnalytique(affectationAModifier.Pourcentage, totalAffectationARepartir.Quantite1, nbDecimalesQuantite);
						affectationAModifier.DonneeAffectation.Quantite2 = RepartitionAnalytiqueRules.CalculerQuantiteRepartitionAnalytique(affectationAModifier.Pourcentage, totalAffectationARepartir.Quantite2, nbDecimalesQuantite);
					}
					break;

				// Unlike the Pourcentage case, the Montant and quantity cases read
				// DonneeAffectation without a null check, so the line must carry one here.
				case TotalAffectationColonne.Montant:
					affectationAModifier.Pourcentage = RepartitionAnalytiqueRules.CalculerPourcentageRepartitionAnalytique(affectationAModifier.DonneeAffectation.Montant, totalAffectationARepartir.Montant, nbDecimalesPourcentage);
					affectationAModifier.DonneeAffectation.Quantite1 = RepartitionAnalytiqueRules.CalculerQuantiteRepartitionAnalytique(affectationAModifier.Pourcentage, totalAffectationARepartir.Quantite1, nbDecimalesQuantite);
					affectationAModifier.DonneeAffectation.Quantite2 = RepartitionAnalytiqueRules.CalculerQuantiteRepartitionAnalytique(affectationAModifier.Pourcentage, totalAffectationARepartir.Quantite2, nbDecimalesQuantite);
					break;

				case TotalAffectationColonne.Quantite1:
					affectationAModifier.Pourcentage = RepartitionAnalytiqueRules.CalculerPourcentageRepartitionAnalytique(affectationAModifier.DonneeAffectation.Quantite1, totalAffectationARepartir.Quantite1, nbDecimalesPourcentage);
					affectationAModifier.DonneeAffectation.Montant = RepartitionAnalytiqueRules.CalculerMontantRepartitionAnalytique(affectationAModifier.Pourcentage, totalAffectationARepartir.Montant, nbDecimalesMontant);
					affectationAModifier.DonneeAffectation.Quantite2 = RepartitionAnalytiqueRules.CalculerQuantiteRepartitionAnalytique(affectationAModifier.Pourcentage, totalAffectationARepartir.Quantite2, nbDecimalesQuantite);
					break;

				// Quantite2 is not recomputed here because it is the value that was edited.
				case TotalAffectationColonne.Quantite2:
					affectationAModifier.Pourcentage = RepartitionAnalytiqueRules.CalculerPourcentageRepartitionAnalytique(affectationAModifier.DonneeAffectation.Quantite2, totalAffectationARepartir.Quantite2, nbDecimalesPourcentage);
					affectationAModifier.DonneeAffectation.Montant = RepartitionAnalytiqueRules.CalculerMontantRepartitionAnalytique(affectationAModifier.Pourcentage, totalAffectationARepartir.Montant, nbDecimalesMontant);
					affectationAModifier.DonneeAffectation.Quantite1 = RepartitionAnalytiqueRules.CalculerQuantiteRepartitionAnalytique(affectationAModifier.Pourcentage, totalAffectationARepartir.Quantite1, nbDecimalesQuantite);
					break;
			}

			return affectationAModifier;
		}

		/// <summary>
		/// Obtient les affectations sans répartition
		/// </summary>
		/// <param name="listeAffectation">Liste des lignes de répartition</param>
		/// <returns>Liste d'affectation sans répartition</returns>
		public static IEnumerable<ILigneAffectationAnalytique> ObtenirLigneSansRepartition(IEnumerable<ILigneAffectationAnalytique> listeAffectation)
		{
			List<ILigneAffectationAnalytique> affectationSansRepartition = new List<ILigneAffectationAnalytique>();

			foreach (ILigneAffectationAnalytique item in listeAffectation)
			{
				// Any line whose percentage is null counts as unallocated, including lines cleared
				// because they are prorated.
				if (!item.Pourcentage.HasValue)
				{
					affectationSansRepartition.Add(item);
				}
			}

			return affectationSansRepartition;
		}

		/// <summary>
		/// Méthode de controle de ligneAffectationAnalytique
		/// </summary>
		/// <param name="ligneAffectation">Ligne d'affectation</param>
		/// <returns>BusinessResult</returns>
		public static BusinessResult ControlerLigneAffectation(ILigneAffectationAnalytique ligneAffectation)
		{
			BusinessResult result = new BusinessResult();

			// A line is rejected only when it has neither a proration nor a percentage; either one
			// alone is enough to pass.
			if (ligneAffectation.QteAnalytiqueId.IsNullOrEmpty() && ligneAffectation.Pourcentage == null)
			{
				result.AddError(BusinessErrorKindsCompta.Analytique.Repartition.RepartitionAnalytiqueNonValide, BusinessErrorResCompta.Analytique.Repartition.RepartitionAnalytiqueNonValide);
			}
			return result;
		}

		/// <summary>
		/// Drtermine la visibilité de la quantite
		/// </summary>
		/// <param name="donneeExtraComptaQuantite">Donnée extra de la quantité </param>
		/// <param name="quantite">Quantite correspondant à la donnée extra</param>
		/// <returns>Le type de droits pour la quantite </returns>
		public static RightType DeterminerVisibiliteQuantite(CompteDonneeExtraCompta donneeExtraComptaQuantite, decimal? quantite)
		{
			// The quantity column is hidden when its extra data is missing or not entered, or when
			// the quantity to spread is null or zero, since there is nothing to share out.
			if (donneeExtraComptaQuantite == null || !donneeExtraComptaQuantite.EstSaisie || !quantite.HasValue || quantite.Value == decimal.Zero)
			{
				return RightType.None;
			}
			else
			{
				return RightType.Update;
			}
		}

		/// <summary>
		/// Determine le libelle de la quantite
		/// </summary>
		/// <param name="rightTypeQuantite">Type de droit de la quantite</param>
		/// <param name="donneeExtraComptaQuantite">Donnée extra de la quantité </param>
		/// <returns>Le libelle de la quantité</returns>
		public static string DeterminerLibelleQuantite(RightType rightTypeQuantite, CompteDonneeExtraCompta donneeExtraComptaQuantite)
		{
			// When the column is hidden, no label is shown and donneeExtraComptaQuantite is not
			// read, so it may be null in that case.
			if (rightTypeQuantite == RightType.Update)
			{
				return donneeExtraComptaQuantite.Libelle;
			}

			return string.Empty;
		}

		/// <summary>
		/// Determine la visibilité du montant
		/// </summary>
		/// <param name="montantARepartir">Montant à répartir</param>
		/// <returns>Le type de droits pour le montant</returns>
		public static RightType DeterminerVisibiliteMontant(decimal? montantARepartir)
		{
			// Zero is treated like null: an amount of 0 hides the amount column.
			if (montantARepartir.HasValue && montantARepartir != decimal.Zero)
			{
				return RightType.Update;
			}
			else
			{
				return RightType.None;
			}
		}

		/// <summary>
		/// Méthode permettant de récupérer le prorata associé à la quantité précédente, 
		/// c'est à dire à l'index courant moins 1.
		/// </summary>
		/// <param name="lignes">Ensemble des lignes analytiques</param>
		/// <param name="index">Index de la ligne courante</param>
		/// <returns>Nullable Guid</returns>
		public static Guid? DeterminerProrata(IEnumerable<ILigneAffectationAnalytique> lignes, int index)
		{
			Guid? prorata = null;
			// Index 0 has no previous line, so it never returns a proration. The list is rebuilt
			// on every access, so for a lazy sequence each access enumerates it again.
			if ((lignes != null) && ((index) > 0) && ((lignes.ToList()[index - 1].QteAnalytiqueId) != null))
			{
				if (lignes.ToList()[index - 1].QteAnalytiqueId != null)
				{
					Guid qteAnalytiqueId = (Guid)lignes.ToList()[index - 1].QteAnalytiqueId;
					// An empty Guid counts as no proration, in the same way as null.
					if (!qteAnalytiqueId.IsEqual(Guid.Empty))
					{
						prorata = qteAnalytiqueId;
					}
				}
			}
			return prorata;
		}
	}
}
