/*
 * Computes the analytic general-ledger lines of one accounting movement, one axis at a time. A
 * caller first sets exercise-level data with DefinirDonneesExercice, then account-level data with
 * DefinirDonneesCompte, and then calls CalculerGrandLivreAnalytique once per axis, passing back
 * the lines returned by the previous axis. On the first axis the movement's own total is split
 * across that axis's affectations. On later axes, each previous line becomes a full 100% total
 * that is split again, and it passes its activities down to the new lines. The split itself is
 * done by CalculAnalytiqueRules, and this class turns the split results into debit or credit
 * ledger lines.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{	public class CalculGrandLivreAnalytiqueRules
	{
		/// <summary>
		/// Rounding precisions for amounts, quantities and percentages, passed unchanged to the
		/// split calculation on every axis.
		/// </summary>
		private readonly int _nbDecimalesMontant;

		private readonly int _nbDecimalesQuantite;

		private readonly int _nbDecimalesPourcentage;

		/// <summary>
		/// Set by DefinirDonneesExercice and copied onto every produced line by
		/// CompleterLigneCalculAnalytique.
		/// </summary>
		private Guid _exerciceId = Guid.Empty;

		/// <summary>
		/// Both dictionaries are read with the indexer, so an activity or axis id missing from them
		/// throws KeyNotFoundException during line building.
		/// </summary>
		private Dictionary<Guid, Axe> _dicoAxe;

		private Dictionary<Guid, IActivite> _dicoActivite;

		private IEnumerable<RepartitionActivite> _listeRepartitionActivite;

		/// <summary>
		/// Set by DefinirDonneesCompte; the account's affectation lines are passed to every split
		/// next to the axis affectations.
		/// </summary>
		private Guid _compteId = Guid.Empty;

		private IEnumerable<ILigneAffectationAnalytique> _listeLigneAffectationAnalytiqueCpt;

		/// <summary>
		/// When true, every produced line is marked as structure, whatever its own affectation
		/// says.
		/// </summary>
		private bool _estCompteStructure;

		/// <summary>
		/// Overwritten by each CalculerGrandLivreAnalytique call, so one instance can compute only
		/// one axis at a time.
		/// </summary>
		private Guid _axeId = Guid.Empty;

		public CalculGrandLivreAnalytiqueRules(int nbDecimalesMontant, int nbDecimalesQuantite, int nbDecimalesPourcentage)
		{
			_nbDecimalesMontant = nbDecimalesMontant;
			_nbDecimalesQuantite = nbDecimalesQuantite;
			_nbDecimalesPourcentage = nbDecimalesPourcentage;
		}

		public void DefinirDonneesExercice(Guid exerciceId, Dictionary<Guid, Axe> dicoAxe, Dictionary<Guid, IActivite> dicoActivite, IEnumerable<RepartitionActivite> listeRepartitionActivite)
		{
			_dicoAxe = dicoAxe;
			_exerciceId = exerciceId;
			_dicoActivite = dicoActivite;
			_listeRepartitionActivite = listeRepartitionActivite;
		}

		public void DefinirDonneesCompte(Guid compteId, IEnumerable<ILigneAffectationAnalytique> listeLigneAffectationAnalytiqueCpt, bool estCompteStructure)
		{
			_compteId = compteId;
			_listeLigneAffectationAnalytiqueCpt = listeLigneAffectationAnalytiqueCpt;
			_estCompteStructure = estCompteStructure;
		}

		/// <summary>
		/// A null or empty listeLigneCalculAnalytique marks the first axis, which splits the
		/// movement's totals directly. Any other value is treated as the previous axis's output,
		/// and each of its lines is re-split.
		/// </summary>
		public BusinessResult<List<LigneCalculAnalytique>> CalculerGrandLivreAnalytique(Guid axeId, MvtAnalytiqueCalcul mvtAnalytiqueCalcul, List<LigneCalculAnalytique> listeLigneCalculAnalytique, IEnumerable<ILigneAffectationAnalytique> listeLigneAffectationAnalytique)
		{
			_axeId = axeId;
			BusinessResult<List<LigneCalculAnalytique>> result = new BusinessResult<List<LigneCalculAnalytique>>();
			if (listeLigneCalculAnalytique.IsNullOrEmpty())
			{
				TotalAffectationAnalytique totalAffectationAnalytique = CalculAnalytiqueRules.MvtAnalytiqueCalculVersTotalAffectationAnalytique(mvtAnalytiqueCalcul);
				result.MergeAll(CalculerGrandLivreAnalytiqueAxe(mvtAnalytiqueCalcul, totalAffectationAnalytique, listeLigneAffectationAnalytique));
			}
			else
			{
				result.MergeAll(CalculerGrandLivreAnalytiqueAutreAxe(mvtAnalytiqueCalcul, listeLigneCalculAnalytique, listeLigneAffectationAnalytique));
			}
			return result;
		}

		private BusinessResult<List<LigneCalculAnalytique>> CalculerGrandLivreAnalytiqueAxe(MvtAnalytiqueCalcul mvtAnalytiqueCalcul, TotalAffectationAnalytique totalAffectationAnalytique, IEnumerable<ILigneAffectationAnalytique> listeLigneAffectationAnalytiqueAxe)
		{
			BusinessResult<List<LigneCalculAnalytique>> businessResult = new BusinessResult<List<LigneCalculAnalytique>>();
			NbDecimalesCalculAnalytique nbDecimalesCalculAnalytique = new NbDecimalesCalculAnalytique
			{
				NbDecimalesMontant = _nbDecimalesMontant,
				NbDecimalesQuantite = _nbDecimalesQuantite,
				NbDecimalesPourcentage = _nbDecimalesPourcentage
			};
			BusinessResult<List<LigneAffectationAnalytiqueCalcul>> businessResult2 = CalculAnalytiqueRules.CalculerRepartitionAnaSurListeAffectation(_axeId, totalAffectationAnalytique, listeLigneAffectationAnalytiqueAxe, _listeLigneAffectationAnalytiqueCpt, _dicoActivite, _listeRepartitionActivite, null, null, nbDecimalesCalculAnalytique);
			businessResult.Merge(businessResult2);
			// Lines are built only when the split succeeded; on failure the result carries the
			// split's messages and no line list.
			if (businessResult.IsSuccess)
			{
				businessResult.Value = InternalCalculerGrandLivreAnalytique(mvtAnalytiqueCalcul, businessResult2.Value);
			}
			return businessResult;
		}

		private BusinessResult<List<LigneCalculAnalytique>> CalculerGrandLivreAnalytiqueAutreAxe(MvtAnalytiqueCalcul mvtAnalytiqueCalcul, List<LigneCalculAnalytique> listeLigneGrandLivreAnalytiqueAxePrecedent, IEnumerable<ILigneAffectationAnalytique> listeLigneAffectationAnalytiqueAxe)
		{
			BusinessResult<List<LigneCalculAnalytique>> businessResult = new BusinessResult<List<LigneCalculAnalytique>>
			{
				Value = new List<LigneCalculAnalytique>()
			};
			BusinessResult<List<LigneCalculAnalytique>> businessResult2 = new BusinessResult<List<LigneCalculAnalytique>>();
			// With no previous lines, the result is a success that holds an empty list.
			if (!listeLigneGrandLivreAnalytiqueAxePrecedent.IsNullOrEmpty())
			{
				foreach (LigneCalculAnalytique item in listeLigneGrandLivreAnalytiqueAxePrecedent)
				{
					// Each previous line's own amount and quantities become the total to split, at
					// 100%.
					TotalAffectationAnalytique totalAffectationAnalytique = LigneCalculAnalytiqueVersTotalAffectationAnalytique(item);
					businessResult2.MergeAll(CalculerGrandLivreAnalytiqueAxe(mvtAnalytiqueCalcul, totalAffectationAnalytique, listeLigneAffectationAnalytiqueAxe));
					businessResult.Merge(businessResult2);
					// Stops at the first failing split; lines already added from earlier previous
					// lines stay in Value.
					if (!businessResult.IsSuccess)
					{
						break;
					}
					foreach (LigneCalculAnalytique item2 in businessResult2.Value)
					{
						// Chains activities across axes: a line split on axis 2 from a line on
						// activity A of axis 1 holds its axis-2 activity followed by A.
						item2.ListeActivite.AddRange(item.ListeActivite);
						// A creation level of zero is taken to mean the line came straight from
						// this axis's split, so it inherits the parent line's level and origin
						// activity.
						if (item2.NiveauCreation == 0)
						{
							item2.NiveauCreation = item.NiveauCreation;
							item2.ActiviteOrigine = item.ActiviteOrigine;
						}
					}
					businessResult.Value.AddRange(businessResult2.Value);
				}
				return businessResult;
			}
			return businessResult;
		}

		private List<LigneCalculAnalytique> InternalCalculerGrandLivreAnalytique(MvtAnalytiqueCalcul mvtAnalytiqueCalcul, List<LigneAffectationAnalytiqueCalcul> listeLigneAffectationAnalytiqueCalcul)
		{
			List<LigneCalculAnalytique> list = new List<LigneCalculAnalytique>();
			{
				foreach (LigneAffectationAnalytiqueCalcul item in listeLigneAffectationAnalytiqueCalcul)
				{
					// Skips split lines whose activity is the same as the activity they were
					// distributed from, so that no line is produced for that activity.
					if (item.OrigineRepartition != null && item.ActiviteId.IsEqual(item.OrigineRepartition.ActiviteId))
					{
						continue;
					}
					LigneCalculAnalytique ligneCalculAnalytique = new LigneCalculAnalytique();
					// The movement's direction decides which side is filled; any result other than
					// Credit fills the debit amounts.
					if (EcritureRules.DonnerSensMouvement(mvtAnalytiqueCalcul.MontantDebit, mvtAnalytiqueCalcul.MontantCredit) == SensMontant.Credit)
					{
						ligneCalculAnalytique.MontantCredit = item.DonneeAffectation.Montant;
						ligneCalculAnalytique.Quantite1Credit = item.DonneeAffectation.Quantite1;
						ligneCalculAnalytique.Quantite2Credit = item.DonneeAffectation.Quantite2;
					}
					else
					{
						ligneCalculAnalytique.MontantDebit = item.DonneeAffectation.Montant;
						ligneCalculAnalytique.Quantite1Debit = item.DonneeAffectation.Quantite1;
						ligneCalculAnalytique.Quantite2Debit = item.DonneeAffectation.Quantite2;
					}
					ligneCalculAnalytique.NiveauCreation = item.NiveauCreation;
					ligneCalculAnalytique.NiveauRepartition = item.NiveauRepartition;
					ligneCalculAnalytique.ListeActivite = new List<ActiviteCalculAnalytique>();
					// A split line without an activity produces a ledger line with an empty
					// activity list.
					if (item.ActiviteId.HasValue)
					{
						IActivite activite = _dicoActivite[item.ActiviteId.Value];
						ligneCalculAnalytique.ListeActivite.Add(new ActiviteCalculAnalytique
						{
							ExerciceId = activite.ExerciceId,
							ActiviteId = activite.Id,
							AxeId = activite.AxeAnalytiqueId,
							CodeAxe = _dicoAxe[activite.AxeAnalytiqueId].Code,
							CodeActivite = new CodeActivite
							{
								Code = activite.CodeActivite.Code,
								Decoupe = activite.CodeActivite.Decoupe
							}
						});
					}
					ligneCalculAnalytique.EstStructure = item.EstStructure || _estCompteStructure;
					ligneCalculAnalytique.EstAffectationIndirecte = EstLigneAffectationIndirecte(item);
					if (item.OrigineRepartition != null)
					{
						// Reads ActiviteId.Value, so an origin without an activity id throws
						// InvalidOperationException.
						IActivite activite2 = _dicoActivite[item.OrigineRepartition.ActiviteId.Value];
						ligneCalculAnalytique.ActiviteOrigine = new ActiviteCalculAnalytique
						{
							ExerciceId = activite2.ExerciceId,
							ActiviteId = activite2.Id,
							AxeId = activite2.AxeAnalytiqueId,
							CodeAxe = _dicoAxe[activite2.AxeAnalytiqueId].Code,
							CodeActivite = new CodeActivite
							{
								Code = activite2.CodeActivite.Code,
								Decoupe = activite2.CodeActivite.Decoupe
							}
						};
					}
					// Must run before the line is added, because the account and exercise ids come
					// only from the stored state.
					CompleterLigneCalculAnalytique(ligneCalculAnalytique);
					ligneCalculAnalytique.MouvementId = mvtAnalytiqueCalcul.Id;
					ligneCalculAnalytique.ClasseEcriture = mvtAnalytiqueCalcul.ClasseEcriture;
					list.Add(ligneCalculAnalytique);
				}
				return list;
			}
		}

		private void CompleterLigneCalculAnalytique(LigneCalculAnalytique ligneCalculAnalytique)
		{
			ligneCalculAnalytique.CompteId = _compteId;
			ligneCalculAnalytique.ExerciceId = _exerciceId;
		}

		/// <summary>
		/// A line is indirect only when its creation level is above zero, both its activity and its
		/// origin activity are set, and the two differ. In every other case it is direct.
		/// </summary>
		private static bool EstLigneAffectationIndirecte(LigneAffectationAnalytiqueCalcul affectationAnalytiqueCalcul)
		{
			if (affectationAnalytiqueCalcul.NiveauCreation > 0 && affectationAnalytiqueCalcul.ActiviteId.HasValue && affectationAnalytiqueCalcul.OrigineRepartition != null && affectationAnalytiqueCalcul.OrigineRepartition.ActiviteId.HasValue)
			{
				return !affectationAnalytiqueCalcul.OrigineRepartition.ActiviteId.IsEqual(affectationAnalytiqueCalcul.ActiviteId.Value);
			}
			return false;
		}

		private static TotalAffectationAnalytique LigneCalculAnalytiqueVersTotalAffectationAnalytique(LigneCalculAnalytique ligneCalculAnalytique)
		{
			// Re-split lines always count as a full 100% of their own amount.
			int num = 100;
			TotalAffectationAnalytique totalAffectationAnalytique = new TotalAffectationAnalytique();
			// A credit amount wins when present. For example, a line with MontantCredit 250 gives
			// Montant 250 with the credit quantities. Otherwise MontantDebit.Value is read, which
			// throws when both amounts are null.
			if (ligneCalculAnalytique.MontantCredit.HasValue)
			{
				totalAffectationAnalytique.Montant = ligneCalculAnalytique.MontantCredit.Value;
				totalAffectationAnalytique.Quantite1 = ligneCalculAnalytique.Quantite1Credit;
				totalAffectationAnalytique.Quantite2 = ligneCalculAnalytique.Quantite2Credit;
			}
			else
			{
				totalAffectationAnalytique.Montant = ligneCalculAnalytique.MontantDebit.Value;
				totalAffectationAnalytique.Quantite1 = ligneCalculAnalytique.Quantite1Debit;
				totalAffectationAnalytique.Quantite2 = ligneCalculAnalytique.Quantite2Debit;
			}
			totalAffectationAnalytique.Pourcentage = num;
			return totalAffectationAnalytique;
		}
	}
}
