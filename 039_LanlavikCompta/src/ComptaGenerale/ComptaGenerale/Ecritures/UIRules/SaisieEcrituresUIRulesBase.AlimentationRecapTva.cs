/*
 * Builds or refreshes the VAT recap movements of an entry being keyed after one of its movements
 * changes. AlimenterMouvementRecapitulatifTva walks the groups of HT movements; for each group
 * with no recap movement already in the entry, it reuses a stored recap snapshot with the same VAT
 * id and rate, rewrites one with the same VAT id, or creates a new recap movement. Reused lines
 * are converted to Mouvement, added to the Ecriture and removed from ListeEcritureRecapTVA so they
 * cannot be picked twice. Every step merges into one BusinessResult, and new UI movements are
 * appended to the entry only at the end.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
	public abstract partial class SaisieEcrituresUIRulesBase : EcritureUIRules
	{
		private BusinessResult AlimenterMouvementRecapitulatifTva(EcritureUI ecritureUI, MouvementUI mouvementModifie, Ecriture ecriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.EtatEcriture etat, IFournisseurDonneesSaisieEcriture fournisseurDonnees, short precisionDevise)
		{
			// Errors from every later step are merged here; the loop below keeps going after a
			// failed group, so one result can carry several errors.
			BusinessResult businessResult = new BusinessResult();
			List<List<MouvementUI>> listeMvtHT = ValoriserListeMvtHT(ecritureUI);
			BusinessResult<bool> businessResult2 = EstMouvementRecapTvaAutoLiquidation(mouvementModifie, fournisseurDonnees);
			businessResult.Merge(businessResult2);
			// A failed auto-liquidation lookup stops everything before any movement is touched.
			if (!businessResult.IsSuccess)
			{
				return businessResult;
			}
			// A movement whose VAT is auto-liquidated gets no recap work while the entry is being
			// created; in modification mode every movement is processed.
			if (!businessResult2.Value || etat == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.EtatEcriture.EnModification)
			{
				// Collects new recap UI movements. They are added to ecritureUI.ListeMouvement
				// only after the loop, so the search by VAT id and rate inside the loop only sees
				// recap lines that existed before this call.
				List<MouvementUI> list = new List<MouvementUI>();
				// Set once a group has produced a brand-new recap movement; later groups with no
				// match then create nothing.
				bool flag = false;
				using (List<List<MouvementUI>>.Enumerator enumerator = listeMvtHT.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						List<MouvementUI> current = enumerator.Current;
						// Each group is keyed by its first movement, so every group is expected to
						// hold at least one movement.
						MouvementUI mouvementUI = RechercherMvtTvaIdEtTauxIdentique(ecritureUI, current[0]);
						MouvementUI mouvementUI2 = RechercherMvtTVATauxIdentique(ecritureUI, current);
						MouvementUI mouvementUI3 = RechercherMvtTVAIdentique(ecritureUI, current);
						// A recap line already present in the entry for this VAT id and rate needs
						// nothing; otherwise an exact snapshot (id and rate) wins over one sharing
						// only the VAT id.
						if (mouvementUI == null)
						{
							if (mouvementUI2 != null)
							{
								businessResult.Merge(AlimenterMvtIdentiqueRecapTva(ecritureUI, ecriture, fournisseurDonnees, list, mouvementUI2, current, estAutoliquidation: false));
							}
							else if (mouvementUI3 != null)
							{
								businessResult.Merge(AlimenterMvtMemeCodeRecapTva(ecritureUI, mouvementModifie, ecriture, fournisseurDonnees, list, current, mouvementUI3, precisionDevise));
							}
							else if (!flag)
							{
								int count = list.Count;
								businessResult.Merge(AjouterMouvementTvaRecapTva(ecritureUI, mouvementModifie, ecriture, list, etat, fournisseurDonnees));
								// The flag follows the list size rather than the merged result,
								// because the creation path can succeed without adding a movement.
								flag = (list.Count > count);
							}
						}
					}
				}
				ecritureUI.ListeMouvement.AddRange(list);
			}
			return businessResult;
		}

		private static MouvementUI RechercherMvtTvaIdEtTauxIdentique(EcritureUI ecritureUI, MouvementUI mouvementReference)
		{
			// Returns the first recap movement in the entry with the same VAT id and rate, or
			// null. object.Equals also treats two missing VAT ids as equal.
			return ecritureUI.ListeMouvement.Find((MouvementUI p) => p.TypeMouvementTVA == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeMouvementTVA.RecapTVA && object.Equals(p.TVAId, mouvementReference.TVAId) && p.TauxTVA == mouvementReference.TauxTVA);
		}

		private static MouvementUI RechercherMvtTVAIdentique(EcritureUI ecritureUI, List<MouvementUI> listeMvtHT)
		{
			MouvementUI mouvementUI = null;
			// A null or empty snapshot list yields null.
			if (!EnumerableHelper.IsNullOrEmpty(ecritureUI.ListeEcritureRecapTVA))
			{
				EcritureRecapTVA ecritureRecapTVA = ecritureUI.ListeEcritureRecapTVA.Find((EcritureRecapTVA p) => object.Equals(p.MvtUI.TVAId, listeMvtHT[0].TVAId));
				if (ecritureRecapTVA != null)
				{
					// The caller gets the result of CloneableManager.DeepCopy on the snapshot's
					// movement, not the stored movement itself, and edits that result.
					mouvementUI = CloneableManager.DeepCopy(ecritureRecapTVA.MvtUI);
				}
			}
			return mouvementUI;
		}

		private static MouvementUI RechercherMvtTVATauxIdentique(EcritureUI ecritureUI, List<MouvementUI> listeMvtHT)
		{
			MouvementUI mouvementUI = null;
			if (!EnumerableHelper.IsNullOrEmpty(ecritureUI.ListeEcritureRecapTVA))
			{
				// Same lookup as RechercherMvtTVAIdentique but also requires the same VAT rate as
				// the group's first movement.
				EcritureRecapTVA ecritureRecapTVA = ecritureUI.ListeEcritureRecapTVA.Find((EcritureRecapTVA p) => object.Equals(p.MvtUI.TVAId, listeMvtHT[0].TVAId) && p.MvtUI.TauxTVA == listeMvtHT[0].TauxTVA);
				if (ecritureRecapTVA != null)
				{
					mouvementUI = CloneableManager.DeepCopy(ecritureRecapTVA.MvtUI);
				}
			}
			return mouvementUI;
		}

		private static BusinessResult<bool> EstMouvementRecapTvaAutoLiquidation(MouvementUI mouvementModifie, IFournisseurDonneesSaisieEcriture fournisseurDonnees)
		{
			BusinessResult<bool> businessResult = new BusinessResult<bool>();
			// Value stays false when the movement has no VAT id or when DonnerTVA returns no VAT;
			// a failed lookup is returned through the merged errors.
			if (!GuidHelper.IsNullOrEmpty(mouvementModifie.TVAId))
			{
				BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVA> businessResult2 = fournisseurDonnees.DonnerTVA(mouvementModifie.DossierId, mouvementModifie.TVAId.Value);
				businessResult.Merge(businessResult2);
				if (businessResult.IsSuccess && businessResult2.Value != null)
				{
					businessResult.Value = !GuidHelper.IsNullOrEmpty(businessResult2.Value.TVAAutoLiquidationId);
				}
			}
			return businessResult;
		}

		private BusinessResult AlimenterMvtMemeCodeRecapTva(EcritureUI ecritureUI, MouvementUI mouvementModifie, Ecriture ecriture, IFournisseurDonneesSaisieEcriture fournisseurDonnees, List<MouvementUI> listeMvtAAJouter, List<MouvementUI> listeMvtHT, MouvementUI mvtLigneRecapMemeCode, short precisionDevise)
		{
			BusinessResult businessResult = new BusinessResult();
			// Recomputes the debit and credit of the reused line from the group's HT amounts with
			// the modified movement's rate, before the amount refresh that follows.
			MettreAJourInfosTvaLigneRecapTva(mvtLigneRecapMemeCode, mouvementModifie, listeMvtHT, precisionDevise);
			businessResult.Merge(MettreAJourMontantMouvementTvaRecapitulatifTva(ecritureUI, mvtLigneRecapMemeCode, fournisseurDonnees));
			if (businessResult.IsSuccess)
			{
				// The UI line is queued before conversion, so a failed conversion still leaves it
				// in the list of movements to add.
				listeMvtAAJouter.Add(mvtLigneRecapMemeCode);
				BusinessResult<Mouvement> businessResult2 = MouvementUITransformation.MouvementUIVersMouvement(mvtLigneRecapMemeCode, ecriture.EcritureInfosBase.DatePiece, fournisseurDonnees, EcritureRules, ecriture.EcritureInfosBase.ProvenanceEcriture, ecriture.EcritureInfosBase.JournalId);
				businessResult.Merge(businessResult2);
				if (businessResult.IsSuccess && businessResult2.Value != null)
				{
					ecriture.ListeMouvement.Add(businessResult2.Value);
					// Removing the snapshot by Id stops a later group from matching the same
					// stored recap line.
					ecritureUI.ListeEcritureRecapTVA.RemoveWhere((EcritureRecapTVA r) => GuidHelper.IsEqual(r.MvtUI.Id, mvtLigneRecapMemeCode.Id));
				}
			}
			return businessResult;
		}

		private BusinessResult AlimenterMvtIdentiqueRecapTva(EcritureUI ecritureUI, Ecriture ecriture, IFournisseurDonneesSaisieEcriture fournisseurDonnees, List<MouvementUI> listeMvtAAJouter, MouvementUI mvtLigneRecapIdentique, List<MouvementUI> listeMvtHT, bool estAutoliquidation)
		{
			BusinessResult businessResult = new BusinessResult();
			// Amounts are recomputed for an auto-liquidation line, or when the group's HT total no
			// longer matches the line's MontantHT.
			if (estAutoliquidation || EstMajMontantTVANecessaire(mvtLigneRecapIdentique, listeMvtHT))
			{
				businessResult.Merge(MettreAJourMontantMouvementTvaRecapitulatifTva(ecritureUI, mvtLigneRecapIdentique, fournisseurDonnees));
			}
			if (businessResult.IsSuccess)
			{
				listeMvtAAJouter.Add(mvtLigneRecapIdentique);
				BusinessResult<Mouvement> businessResult2 = MouvementUITransformation.MouvementUIVersMouvement(mvtLigneRecapIdentique, ecriture.EcritureInfosBase.DatePiece, fournisseurDonnees, EcritureRules, ecriture.EcritureInfosBase.ProvenanceEcriture, ecriture.EcritureInfosBase.JournalId);
				businessResult.Merge(businessResult2);
				if (businessResult.IsSuccess && businessResult2.Value != null)
				{
					ecriture.ListeMouvement.Add(businessResult2.Value);
					ecritureUI.ListeEcritureRecapTVA.RemoveWhere((EcritureRecapTVA r) => GuidHelper.IsEqual(r.MvtUI.Id, mvtLigneRecapIdentique.Id));
					if (!estAutoliquidation)
					{
						// Pulls in the paired auto-liquidation recap line. That nested call passes
						// estAutoliquidation true, so the pairing is followed one level only.
						businessResult.Merge(AlimenterMvtIdentiqueAutoliquidationRecapTVA(ecritureUI, ecriture, fournisseurDonnees, listeMvtAAJouter, mvtLigneRecapIdentique, listeMvtHT));
					}
				}
			}
			return businessResult;
		}

		private static bool EstMajMontantTVANecessaire(MouvementUI mvtLigneRecapIdentique, List<MouvementUI> listeMvtHT)
		{
			// Defaults to true, so a null line or an empty group always triggers a refresh.
			bool result = true;
			if (mvtLigneRecapIdentique != null && !EnumerableHelper.IsNullOrEmpty(listeMvtHT))
			{
				decimal d = 0m;
				decimal d2 = 0m;
				foreach (MouvementUI item in listeMvtHT)
				{
					if (item.MontantDebit.HasValue)
					{
						d += item.MontantDebit.Value;
					}
					if (item.MontantCredit.HasValue)
					{
						d2 += item.MontantCredit.Value;
					}
				}
				// Net HT of the group is the debit total minus the credit total: debits 100 and 50
				// with a credit of 30 give totals 150 and 30 passed to the helper.
				decimal d3 = DecimalHelper.Subtract(d, d2);
				// Only an unchanged, non-null MontantHT skips the refresh; a line without
				// MontantHT is always refreshed.
				if (mvtLigneRecapIdentique.MontantHT.HasValue && d3 == mvtLigneRecapIdentique.MontantHT)
				{
					result = false;
				}
			}
			return result;
		}

		private BusinessResult AlimenterMvtIdentiqueAutoliquidationRecapTVA(EcritureUI ecritureUI, Ecriture ecriture, IFournisseurDonneesSaisieEcriture fournisseurDonnees, List<MouvementUI> listeMvtAAJouter, MouvementUI mvtLigneRecapIdentique, List<MouvementUI> listeMvtHT)
		{
			BusinessResult businessResult = new BusinessResult();
			BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVA> brTva = fournisseurDonnees.DonnerTVA(mvtLigneRecapIdentique.DossierId, mvtLigneRecapIdentique.TVAId.Value);
			businessResult.Merge(brTva);
			// Nothing happens unless this VAT names an auto-liquidation counterpart.
			if (brTva.IsSuccess && brTva.Value != null && !GuidHelper.IsNullOrEmpty(brTva.Value.TVAAutoLiquidationId))
			{
				// Matches a snapshot flagged as auto-liquidation whose VAT id is that counterpart;
				// this stored movement is passed on as is, without a copy.
				EcritureRecapTVA ecritureRecapTVA = ecritureUI.ListeEcritureRecapTVA.FirstOrDefault((EcritureRecapTVA l) => l.EstTVAAutoliquidation && GuidHelper.IsEqual(l.MvtUI.TVAId, brTva.Value.TVAAutoLiquidationId.Value));
				if (ecritureRecapTVA != null)
				{
					businessResult.Merge(AlimenterMvtIdentiqueRecapTva(ecritureUI, ecriture, fournisseurDonnees, listeMvtAAJouter, ecritureRecapTVA.MvtUI, listeMvtHT, estAutoliquidation: true));
				}
			}
			return businessResult;
		}

		private static void MettreAJourInfosTvaLigneRecapTva(MouvementUI mouvementAModifier, MouvementUI mouvementReference, List<MouvementUI> listeMvtHT, int precisionDevise)
		{
			// The rate is a percentage: a credit of 200 at rate 20 adds 200 × 20 / 100 = 40 to the
			// credit.
			int num = 100;
			mouvementAModifier.TauxTVA = mouvementReference.TauxTVA;
			mouvementAModifier.MontantCredit = 0m;
			mouvementAModifier.MontantDebit = 0m;
			// Each line is rounded before summing, so the total can differ slightly from rounding
			// the summed amount once. A null amount contributes zero through the ?? fallback.
			foreach (MouvementUI item in listeMvtHT)
			{
				mouvementAModifier.MontantCredit = mouvementAModifier.MontantCredit + ((item.MontantCredit * (item.TauxTVA / num)).ArrondirMontant(precisionDevise) ?? 0m);
				mouvementAModifier.MontantDebit = mouvementAModifier.MontantDebit + ((item.MontantDebit * (item.TauxTVA / num)).ArrondirMontant(precisionDevise) ?? 0m);
			}
			// A side that sums to zero is cleared to null so it shows as empty rather than as 0.
			if (mouvementAModifier.MontantCredit == 0m)
			{
				mouvementAModifier.MontantCredit = null;
			}
			if (mouvementAModifier.MontantDebit == 0m)
			{
				mouvementAModifier.MontantDebit = null;
			}
		}

		private BusinessResult AjouterMouvementTvaRecapTva(EcritureUI ecritureUI, MouvementUI mouvementModifie, Ecriture ecriture, List<MouvementUI> listeMvtAAJouter, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.EtatEcriture etat, IFournisseurDonneesSaisieEcriture fournisseurDonnees)
		{
			int num = 100;
			BusinessResult businessResult = new BusinessResult();
			// The new recap line starts as a copy of the modified movement, retyped as a recap
			// line.
			MouvementUI mouvementUI = CloneableManager.DeepCopy(mouvementModifie);
			mouvementUI.TypeMouvementTVA = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeMouvementTVA.RecapTVA;
			// Unlike the rewrite path, which takes a precision argument, this path asks the data
			// provider for the currency's decimal count.
			BusinessResult<short> businessResult2 = fournisseurDonnees.DonnerNbDecimalMontant(ecritureUI.DeviseId);
			businessResult.Merge(businessResult2);
			if (businessResult2.IsSuccess)
			{
				// VAT is computed only for a non-zero side; a zero or null side keeps whatever the
				// copy carried.
				if (mouvementModifie.MontantDebit.GetValueOrDefault() != 0m)
				{
					mouvementUI.MontantTVADebit = (mouvementModifie.MontantDebit * (mouvementModifie.TauxTVA / num)).ArrondirMontant(businessResult2.Value);
				}
				if (mouvementModifie.MontantCredit.GetValueOrDefault() != 0m)
				{
					mouvementUI.MontantTVACredit = (mouvementModifie.MontantCredit * (mouvementModifie.TauxTVA / num)).ArrondirMontant(businessResult2.Value);
				}
				businessResult.Merge(MettreAJourMontantMouvementTvaRecapitulatifTva(ecritureUI, mouvementUI, fournisseurDonnees));
				if (businessResult.IsSuccess)
				{
					// The Mouvement is built with a fresh EcritureRulesManager and told whether
					// the entry is being modified.
					BusinessResult<Mouvement> businessResult3 = CreerMouvementTVA(mouvementUI, new EcritureRulesManager(), ecriture, fournisseurDonnees, etat == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.EtatEcriture.EnModification);
					businessResult.Merge(businessResult3);
					if (businessResult.IsSuccess && businessResult3.Value != null)
					{
						BusinessResult<MouvementUI> businessResult4 = MouvementUITransformation.MouvementVersMouvementUI(businessResult3.Value, fournisseurDonnees, EcritureRules, ecritureUI.ProvenanceEcriture, ecritureUI.JournalId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.ModeAffichageSaisieEcriture.Previsualisation, ecritureUI.DeviseId);
						businessResult.Merge(businessResult4);
						if (businessResult.IsSuccess && businessResult4.Value != null)
						{
							// The UI line takes its amounts from the created movement's base info,
							// and its currency amounts are cleared.
							businessResult4.Value.MontantDebit = businessResult3.Value.MvtInfosBase.MontantDebit;
							businessResult4.Value.MontantCredit = businessResult3.Value.MvtInfosBase.MontantCredit;
							businessResult4.Value.MontantDebitDevise = null;
							businessResult4.Value.MontantCreditDevise = null;
							listeMvtAAJouter.Add(businessResult4.Value);
						}
					}
				}
			}
			return businessResult;
		}
	}
}
