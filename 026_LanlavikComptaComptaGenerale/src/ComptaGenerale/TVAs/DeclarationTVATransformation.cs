using System.Collections.Generic;
using System;
using System.Linq;

using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.Contexte;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	public static class DeclarationTVATransformation
	{
		#region Méthodes

		/// <summary>
		/// Transformer la déclaration TVA en liste de code TVA/taux
		/// </summary>
		/// <param name="listeTva">Liste des TVA</param>
		/// <param name="declTva">Déclaration de TVA</param>
		/// <returns>Liste de codeTauxTVA</returns>
		public static List<CodeTauxTVA> DeclTvaVersListeCodeTaux(List<TVA> listeTva, DeclarationTVA declTva)
		{
			// Each code contributes one entry per synthesis line, so a code with three rates gives
			// three entries sharing IdTVA, CodeTVA and LibelleTVA but with different TauxTVA.
			// ListeTVACode itself must not be null.
			var listeRetour = new List<CodeTauxTVA>();
			foreach (var codeTVA in declTva.ListeTVACode)
			{
				// Codes with no synthesis list are skipped and contribute no entry at all.
				if (codeTVA.ListeTVASynthese != null)
				{
					// If the code's TVAId has no match in listeTva, TypeCodeTVA is left null
					// instead of the entry being dropped.
					var tva = listeTva.FirstOrDefault(item => item.Id.IsEqual(codeTVA.TVAId));
					foreach (var synthese in codeTVA.ListeTVASynthese)
					{
						listeRetour.Add(new CodeTauxTVA()
						{
							TypeCodeTVA = tva?.TypeCodeTVA,
							IdTVA = codeTVA.TVAId,
							CodeTVA = codeTVA.Code,
							LibelleTVA = codeTVA.Libelle,
							TauxTVA = synthese.TauxTVA
						});
					}
				}
			}

			return listeRetour;
		} // DeclTvaVersListeCodeTaux

		/// <summary>
		/// Transformer la déclaration TVA tiers mouvement  en TVA tiers
		/// </summary>
		/// <param name="declTvaTiersMvt">Déclaration de TVA tiers mouvement</param>
		/// <param name="tvaId">Identifiant de la TVA</param>
		/// <param name="tvaTaux">Taux de la TVA</param>
		/// <returns>TVA tiers par défaut pour le mouvement</returns>
		public static TVATiers DeclTvaTiersMvtVersTvaTiersDefaut(DeclarationTVATiersMvt declTvaTiersMvt, Guid tvaId, decimal tvaTaux)
		{
			// Initialisation
			var tvaTiers = new TVATiers
			{
				Id = Guid.NewGuid(),
				DossierId = declTvaTiersMvt.DossierId,
				MouvementId = declTvaTiersMvt.MouvementId.Value,
				EstIgnore = declTvaTiersMvt.EstIgnore,
				NbLigneTiers = 1,
				ModeTraitementEncais = Enumerations.ModeTraitementEncais.Mouvement,
				TvaId = tvaId,
				Taux = tvaTaux
			};

			// Calculer
			decimal? montantHt, montantHtDeduit, montantTva, montantTvaDeduit;
			// The two TTC amounts come from the movement and are split at precision 2. The out
			// values map in order: HT then deducted HT, TVA then deducted TVA, onto the Debit then
			// Credit fields.
			CalculTVARules.CalculerMontantsHtTva(tvaTaux, declTvaTiersMvt.MontantTTCDebit, declTvaTiersMvt.MontantTTCCredit, 2, out montantHt, out montantHtDeduit, out montantTva, out montantTvaDeduit);
			tvaTiers.MontantHTDebit = montantHt;
			tvaTiers.MontantHTCredit = montantHtDeduit;
			tvaTiers.MontantTVADebit = montantTva;
			tvaTiers.MontantTVACredit = montantTvaDeduit;

			return tvaTiers;
		} // DeclTvaTiersMvtVersTvaTiersDefaut

		/// <summary>
		/// Transformer la déclaration TVA tiers mouvement en TVA tiers
		/// </summary>
		/// <param name="declTvaTiersMvt">Déclaration de TVA tiers mouvement</param>
		/// <returns>Liste de TVA tiers détaillés pour le mouvement</returns>
		public static IEnumerable<TVATiers> DeclTvaTiersMvtVersTvaTiers(DeclarationTVATiersMvt declTvaTiersMvt)
		{
			// A null detail list yields an empty sequence, not null.
			if (declTvaTiersMvt.ListeTVATiersDetail != null)
			{
				foreach (var declTvaTiersDet in declTvaTiersMvt.ListeTVATiersDetail)
				{
					// This is a lazy iterator, so nothing is built until enumeration. Each
					// enumeration creates new Ids, and MouvementId.Value throws on the first item
					// if the movement id is null.
					yield return new TVATiers
					{
						Id = Guid.NewGuid(),
						NbLigneTiers = 1,
						DossierId = declTvaTiersMvt.DossierId,
						ModeTraitementEncais = declTvaTiersMvt.ModeTraitementEncais,
						MouvementId = declTvaTiersMvt.MouvementId.Value,
						MontantHTCredit = declTvaTiersDet.MontantHTCredit,
						MontantHTDebit = declTvaTiersDet.MontantHTDebit,
						MontantTVACredit = declTvaTiersDet.MontantTVACredit,
						MontantTVADebit = declTvaTiersDet.MontantTVADebit,
						Taux = declTvaTiersDet.TauxTVA,
						TvaId = declTvaTiersDet.TvaId,
						EstIgnore = declTvaTiersDet.EstIgnore
					};
				}
			}
		} // DeclTvaTiersMvtVersTvaTiers
		#endregion Méthodes
	} // Fin de la classe DeclarationTVATransformation
} // Fin du namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
