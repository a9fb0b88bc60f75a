using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances
{
	/// <summary>
	/// Règles pour la gestion des échéances pour les dettes et créances.
	/// </summary>
	public static class TDCEcheanceRules
	{
		/// <summary>
		/// Contrôle la cohérence des dates entre elles.
		/// </summary>
		/// <param name="pFiltre">Le filtre associé.</param>
		public static BusinessResult ControlerCoherenceDatesFiltre(FiltreTDCListeMvt pFiltre)
		{
			BusinessResult vBusinessResult = new BusinessResult();

			if (!pFiltre.DateDebutOperation.HasValue)
			{
				vBusinessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.TDCErrors.DateDebutOperationtNulle");
			}

			// Each check runs only if the earlier ones passed, so at most one error is reported,
			// in this order: start date, end date, due-date range, operation range.
			if (vBusinessResult.IsSuccess)
			{
				if (!pFiltre.DateFinOperation.HasValue)
				{
					vBusinessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.TDCErrors.DateFinOperationNulle");
				}
			}

			if (vBusinessResult.IsSuccess)
			{
				if (pFiltre.DateFinEcheance.HasValue)
				{
					// The due-date range is checked only when both bounds are set. An open bound
					// is allowed.
					if (pFiltre.DateDebutEcheance.HasValue && DateHelper.IsGreaterThan(pFiltre.DateDebutEcheance, pFiltre.DateFinEcheance, DateComparisonType.DateOnly))
					{
						vBusinessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.TDCErrors.DtDebutSupDtFinEcheance");
					}
				}
			}

			if (vBusinessResult.IsSuccess)
			{
				// Both operation dates are known to be set at this point, because the earlier
				// checks returned on either being missing.
				if (DateHelper.IsGreaterThan(pFiltre.DateDebutOperation, pFiltre.DateFinOperation, DateComparisonType.DateOnly))
				{
					vBusinessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte,
						"ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.TDCErrors.DtDebutSupDtFinOperation");
				}
			}

			return vBusinessResult;
		}

		/// <summary>
		/// Détermine si le mouvement est saisi en devise. 
		/// </summary>
		/// <param name="pMouvement">Le mouvement.</param>
		/// <returns><c>true</c> si le mouvement est saisi en devise <c>false</c> sinon.</returns>
		public static bool EstMvtEnDevise(TDCMouvement pMouvement)
		{
			bool vEstMvtEnDevise = false;
			// A movement counts as foreign currency only when there is an exchange rate and at
			// least one currency amount.
			if (pMouvement.TauxChange.HasValue)
			{
				if (pMouvement.MontantCreditDevise.HasValue ||
					pMouvement.MontantDebitDevise.HasValue)
				{
					vEstMvtEnDevise = true;
				}
			}

			return vEstMvtEnDevise;
		}

		/// <summary>
		/// Renseigne dans la liste les mouvements sans échéances sur les tiers une échéance par défaut.
		/// </summary>
		/// <param name="pListeMouvements">La liste des mouvements.</param>
		/// <param name="pFiltre">Le filtre utilisateur.</param>
		/// <param name="pIntervalle71">L'intervalle des comptes de tiers fournisseurs de territoire courant.</param>
		/// <param name="pIntervalle72">L'intervalle des comptes de tiers clients de territoire courant.</param>
		/// <returns>Liste des mouvements avec les échéances à créer.</returns>
		public static BusinessResult<List<TDCMouvement>> RenseignerEcheanceDefautMvtSansEcheance(List<TDCMouvement> pListeMouvements, FiltreTDCListeMvt pFiltre,
			IntervalleCompte pIntervalle71, IntervalleCompte pIntervalle72)
		{
			foreach (TDCMouvement vMouvement in pListeMouvements)
			{
				// The foreign-currency flag is recomputed on every pass, so it reflects the
				// current exchange rate and amounts.
				vMouvement.EstMvtEnDevise = EstMvtEnDevise(vMouvement);

				DateTime vDateEcheance = DetermierDateEcheance(vMouvement);

				if (vMouvement.ListeEcheance.IsNullOrEmpty() && 
					(vMouvement.TypeJournal == TypeJournal.Banque ||
					vMouvement.TypeJournal == TypeJournal.Caisse ||
					vMouvement.TypeJournal == TypeJournal.OD) || 
					(vMouvement.ListeEcheance.IsNullOrEmpty() && 
					(vMouvement.TypeJournal == TypeJournal.Paye || 
					vMouvement.TypeJournal == TypeJournal.AchatImmobilisation)))
				{
					// When the default due date falls outside the filter's due-date range, the
					// list is left as it was, and it may stay empty.
					if (EcheanceEstACreer(pFiltre, vDateEcheance))
					{
						vMouvement.ListeEcheance = new List<TDCEcheance>
						{
							CreeEcheance(vMouvement, vDateEcheance, pIntervalle71,
							pIntervalle72)
						};
					}
				}
				else
				{
					// Movements that already have due dates keep them and only have the sign of
					// each amount adjusted.
					if (vMouvement.ListeEcheance.IsNotNullOrEmpty())
					{
						foreach (TDCEcheance vTDCEcheance in vMouvement.ListeEcheance)
						{
							vTDCEcheance.Montant = DeterminerSigneMontantEcheance(pIntervalle71,
							pIntervalle72, vMouvement, vTDCEcheance.Montant);
						}
					}
				}
			}

			return VerifierNbLignesMax(pFiltre.NbLigneChargeeMax, pListeMouvements);
		}

		/// <summary>
		/// Vérifie le nombre max de lignes en fonction du maximum paramétré dans le filtre.
		/// </summary>
		/// <param name="pNbLigneChargeeMax">La propriété du filtre NbLigneChargeeMax.</param>
		/// <param name="pListeMouvements">La liste des mouvements à vérifier.</param>
		/// <returns>Une erreur ou la liste des mouvements.</returns>
		public static BusinessResult<List<TDCMouvement>> VerifierNbLignesMax(int? pNbLigneChargeeMax,
			List<TDCMouvement> pListeMouvements)
		{
			// Rows are counted as due dates, not movements. A movement with three due dates counts
			// as three rows, and one left without a due-date list as none.
			int vNbLigneATraiter = pListeMouvements.Sum(p => p.ListeEcheance?.Count() ?? 0);

			BusinessResult<List<TDCMouvement>> vResult = new BusinessResult<List<TDCMouvement>>();
			// A null or non-positive maximum means no cap. When the cap is exceeded, the error
			// comes with an empty list instead of the movements.
			if (pNbLigneChargeeMax != null && pNbLigneChargeeMax > 0 && vNbLigneATraiter > pNbLigneChargeeMax)
			{
				vResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.TDCErrors.ErreurNbLigneChargementMvt");
				vResult.Value = new List<TDCMouvement>();
			}
			else
			{
				vResult.Value = pListeMouvements;
			}

			return vResult;
		}

		/// <summary>
		/// Crée pour chaque mouvement une échéance par défaut et détermine son code lettrage.
		/// </summary>
		/// <param name="pListeMouvements">La liste des mouvements.</param>
		/// <param name="pFiltre">Le filtre utilisateur.</param>
		/// <param name="pIntervalle71">L'intervalle des comptes de tiers fournisseurs de territoire courant.</param>
		/// <param name="pIntervalle72">L'intervalle des comptes de tiers clients de territoire courant.</param>
		/// <returns>Des erreurs ou la liste des mouvements.</returns>
		public static BusinessResult<List<TDCMouvement>> CreerEcheanceParDefautMouvement(List<TDCMouvement> pListeMouvements, FiltreTDCListeMvt pFiltre,
			IntervalleCompte pIntervalle71, IntervalleCompte pIntervalle72)
		{
			foreach (TDCMouvement vMouvement in pListeMouvements)
			{
				vMouvement.EstMvtEnDevise = EstMvtEnDevise(vMouvement);
				if (vMouvement.ListeEcheance.IsNullOrEmpty())
				{
					DateTime vDateEcheance = DetermierDateEcheance(vMouvement);
					if(EcheanceEstACreer(pFiltre, vDateEcheance))
					{
						vMouvement.ListeEcheance = new List<TDCEcheance>
						{
							CreeEcheance(vMouvement, vDateEcheance, pIntervalle71,
							pIntervalle72)
						};
					}
				}
				else
				{
					// On prend la date de la première échéance pour créer l'échéance unique
					DateTime vDateEcheance = DeterminerDatePremiereEcheance(vMouvement);

					vMouvement.ListeEcheance = new List<TDCEcheance>
						{
							CreeEcheance(vMouvement, vDateEcheance, pIntervalle71,
							pIntervalle72)
						};
				}

				// This runs after the due date is rebuilt, for every movement, including those
				// left without a due date.
				vMouvement.CodeLettrage = DeterminerCodeLettragePartiel(vMouvement);
			}

			return VerifierNbLignesMax(pFiltre.NbLigneChargeeMax, pListeMouvements);
		}

		/// <summary>
		/// Détermine le code lettrage à afficher selon si le mouvement est partiellemet lettré ou non
		/// </summary>
		/// <param name="pMouvement">Le mouvement</param>
		/// <returns>Le code lettrage</returns>
		private static string DeterminerCodeLettragePartiel(TDCMouvement pMouvement)
		{
			string pCodeLettrage = pMouvement.CodeLettrage;
			if (pMouvement.StatutLettrage.HasFlag(TDCStatutLettrage.LettragePartiel) &&
				pMouvement.CodeLettrage.IsNotNullOrEmpty())
			{
				// A partially lettered movement shows its code with a leading "#". For example,
				// "AB" becomes "#AB". An empty or null code is returned unchanged.
				pCodeLettrage = pCodeLettrage.Insert(0, "#");
			}

			return pCodeLettrage;
		}

		/// <summary>
		/// Détermine la date de la première échéance de la liste.
		/// </summary>
		/// <param name="pMouvement">Le mouvement</param>
		/// <returns>La première date d'échéance</returns>
		private static DateTime DeterminerDatePremiereEcheance(TDCMouvement pMouvement)
		{
			return pMouvement.ListeEcheance.Min(p => p.DateEcheance);
		}

		/// <summary>
		/// Vérifie que l'échéance est bien à créer en fonction des bornes de dates des échéances.
		/// </summary>
		/// <param name="pFiltre">Le filtre utilisateur.</param>
		/// <param name="pDateEcheance">La date d'échéance</param>
		/// <returns><c>true</c> si l'échéance est valable; sinon <c>false</c></returns>
		private static bool EcheanceEstACreer(FiltreTDCListeMvt pFiltre, DateTime pDateEcheance)
		{
			bool vEcheanceEstValable = true;
			// A missing bound does not restrict. Only dates are compared, so a due date equal to
			// either bound is kept.
			if ((pFiltre.DateDebutEcheance.HasValue && DateHelper.IsLessThan(pDateEcheance, pFiltre.DateDebutEcheance, DateComparisonType.DateOnly)) ||
				(pFiltre.DateFinEcheance.HasValue && DateHelper.IsGreaterThan(pDateEcheance, pFiltre.DateFinEcheance, DateComparisonType.DateOnly)))
			{
				vEcheanceEstValable = false;
			}

			return vEcheanceEstValable;
		}

		/// <summary>
		/// Crée l'échéance et lui affecte les valeurs nécessaires.
		/// </summary>
		/// <param name="pMouvement">Le mouvement.</param>
		/// <param name="pDateEcheance">La date d'échéance.</param>
		/// <param name="pIntervalle71">L'intervalle des comptes de tiers fournisseurs de territoire courant.</param>
		/// <param name="pIntervalle72">L'intervalle des comptes de tiers clients de territoire courant.</param>
		/// <returns>L'échéance par défaut.</returns>
		private static TDCEcheance CreeEcheance(TDCMouvement pMouvement, DateTime pDateEcheance, 
			IntervalleCompte pIntervalle71, IntervalleCompte pIntervalle72)
		{
			return new TDCEcheance
			{
				DateEcheance = pDateEcheance,
				DateOperation = pMouvement.DatePiece,
				Montant = DeterminerMontantEcheance(pIntervalle71, pIntervalle72, pMouvement)
			};
		}
		/// <summary>
		/// Calcule le total des montants des échéances des mouvements par tiers.
		/// </summary>
		/// <param name="pListeMouvement">La liste des mouvements.</param>
		/// <returns>Le total des échéances groupées par tiers.</returns>
		public static TDCMontantEcheance CalculerTotauxMontantsEcheance(List<TDCMouvement> pListeMouvement)
		{
			TDCMontantEcheance vMontantEcheance = new TDCMontantEcheance()
			{
				ListeMontantParTiersAVenir = new List<TDCMontantEcheanceTiers>(),
				ListeMontantParTiersEnAttente = new List<TDCMontantEcheanceTiers>(),
				ListeMontantParTiersEnRetard = new List<TDCMontantEcheanceTiers>(),
			};

			// Keyed by account number, so several movements on the same account add into one total
			// per bucket.
			Dictionary<string, TDCMontantEcheanceTiers> vDicoTiersMontantEnRetard = new Dictionary<string, TDCMontantEcheanceTiers>();
			Dictionary<string, TDCMontantEcheanceTiers> vDicoTiersMontantEnAttente = new Dictionary<string, TDCMontantEcheanceTiers>();
			Dictionary<string, TDCMontantEcheanceTiers> vDicoTiersMontantAVenir = new Dictionary<string, TDCMontantEcheanceTiers>();

			foreach (TDCMouvement vMouvement in pListeMouvement)
			{
				// Movements with no due dates add nothing and create no account entry, so they
				// never show up in the per-account lists.
				if (vMouvement.ListeEcheance.IsNotNullOrEmpty())
				{
					// All three dictionaries get an entry for an account together, so
					// CalculerMontants can index any of them by NumeroCompte without a missing
					// key.
					if (!vDicoTiersMontantEnRetard.ContainsKey(vMouvement.NumeroCompte))
					{
						vDicoTiersMontantEnRetard.Add(vMouvement.NumeroCompte, new TDCMontantEcheanceTiers
						{
							LibelleCompte = vMouvement.LibelleCompte,
							Montant = decimal.Zero
						});

						vDicoTiersMontantEnAttente.Add(vMouvement.NumeroCompte, new TDCMontantEcheanceTiers
						{
							LibelleCompte = vMouvement.LibelleCompte,
							Montant = decimal.Zero
						});

						vDicoTiersMontantAVenir.Add(vMouvement.NumeroCompte, new TDCMontantEcheanceTiers
						{
							LibelleCompte = vMouvement.LibelleCompte,
							Montant = decimal.Zero
						});
					}

					CalculerMontants(vMouvement, vMontantEcheance, vDicoTiersMontantEnAttente, vDicoTiersMontantEnRetard, vDicoTiersMontantAVenir);
				}
			}

			TrierEtAjouterMontantAListeParTiers(new List<Dictionary<string, TDCMontantEcheanceTiers>>()
			{
				vDicoTiersMontantEnRetard, vDicoTiersMontantAVenir, vDicoTiersMontantEnAttente
			}, vMontantEcheance);

			return vMontantEcheance;
		}

		/// <summary>
		/// Calcule et implémente les montants dans l'objet TDCMontantEcheance.
		/// </summary>
		/// <param name="pMouvement">Le mouvement.</param>
		/// <param name="pMontantEcheance">Le TDCMontantEcheance dans lequel on implémente les montants.</param>
		/// <param name="pDicoTiersMontantEnRetard">Le dictionnaire de tiers en retard et de montant reliés.</param>
		/// <param name="pDicoTiersMontantEnAttente">Le dictionnaire de tiers en attente et de montant reliés.</param>
		/// <param name="pDicoTiersMontantAVenir">Le dictionnaire de tiers à venir et de montant reliés.</param>
		private static void CalculerMontants(TDCMouvement pMouvement, TDCMontantEcheance pMontantEcheance, Dictionary<string, TDCMontantEcheanceTiers> pDicoTiersMontantEnRetard,
						Dictionary<string, TDCMontantEcheanceTiers> pDicoTiersMontantEnAttente, Dictionary<string, TDCMontantEcheanceTiers> pDicoTiersMontantAVenir)
		{

			foreach (TDCEcheance vEcheance in pMouvement.ListeEcheance)
			{
				// Buckets compare dates only, relative to today. Before today is overdue. Today up
				// to today + 30 days, inclusive, is the second bucket. From today + 31 days onward
				// is the third. For example, if today is day 0, then day -1 is overdue, days 0 to
				// 30 are the second bucket and day 31 is the third.
				if (vEcheance.DateEcheance.IsLessThan(DateTime.Today, DateComparisonType.DateOnly))
				{
					pMontantEcheance.EnRetard += vEcheance.Montant;
					pDicoTiersMontantEnRetard[pMouvement.NumeroCompte].Montant += vEcheance.Montant;
				}
				else if (vEcheance.DateEcheance.IsGreaterThanOrEqualTo(DateTime.Today, DateComparisonType.DateOnly) &&
					vEcheance.DateEcheance.IsLessThanOrEqualTo(DateTime.Today.AddDays(30), DateComparisonType.DateOnly))
				{
					pMontantEcheance.EnAttente += vEcheance.Montant;
					pDicoTiersMontantEnAttente[pMouvement.NumeroCompte].Montant += vEcheance.Montant;
				}
				else if (vEcheance.DateEcheance.IsGreaterThanOrEqualTo(DateTime.Today.AddDays(31), DateComparisonType.DateOnly))
				{
					pMontantEcheance.AVenir += vEcheance.Montant;
					pDicoTiersMontantAVenir[pMouvement.NumeroCompte].Montant += vEcheance.Montant;
				}
			}
		}

		/// <summary>
		/// Trie et ajoute le montant dans les listes par tiers.
		/// </summary>
		/// <param name="pListeDicoMontantParTiers">La liste des dictionnaires de montants par tiers.</param>
		/// <param name="pMontantEcheance">Le montant de l'échéance.</param>
		private static void TrierEtAjouterMontantAListeParTiers(List<Dictionary<string, TDCMontantEcheanceTiers>> pListeDicoMontantParTiers, TDCMontantEcheance pMontantEcheance)
		{
			// Each bucket is sorted by descending amount before rows are assigned, so the largest
			// totals get named rows and the smallest fall into "Autres".
			Dictionary<string, TDCMontantEcheanceTiers> vDicoTiersMontantEnRetardTrie =
				pListeDicoMontantParTiers.ElementAt(0).OrderByDescending(p => p.Value.Montant).
				ToDictionary(t => t.Key, t => t.Value);

			Dictionary<string, TDCMontantEcheanceTiers> vDicoTiersMontantAVenirTrie =
				pListeDicoMontantParTiers.ElementAt(1).OrderByDescending(p => p.Value.Montant).
				ToDictionary(t => t.Key, t => t.Value);

			Dictionary<string, TDCMontantEcheanceTiers> vDicoTiersMontantEnAttenteTrie =
				pListeDicoMontantParTiers.ElementAt(2).OrderByDescending(p => p.Value.Montant).
				ToDictionary(t => t.Key, t => t.Value);

			// The order here sets the index passed on as pIndiceDico: 0 for the first dictionary,
			// 1 for the second, 2 for the third.
			List<Dictionary<string, TDCMontantEcheanceTiers>> listeDictionnaireParDate =
				new List<Dictionary<string, TDCMontantEcheanceTiers>>
			{
				vDicoTiersMontantEnRetardTrie, vDicoTiersMontantAVenirTrie, vDicoTiersMontantEnAttenteTrie,
			};

			int vIndiceDico = 0;
			foreach (Dictionary<string, TDCMontantEcheanceTiers> vDicoTiersMontant in listeDictionnaireParDate)
			{
				// The counter starts at 1 and only moves on non-zero amounts, so accounts whose
				// total nets to zero take no row and do not push others into "Autres".
				int vNbEcheanceNonNull = 1;
				foreach (KeyValuePair<string, TDCMontantEcheanceTiers> vPaireCleValeur in vDicoTiersMontant)
				{
					if (vPaireCleValeur.Value.Montant != decimal.Zero)
					{
						AjouterMontantAListeParTiers(vIndiceDico, vNbEcheanceNonNull, pMontantEcheance, vPaireCleValeur);
						vNbEcheanceNonNull++;
					}
				}

				vIndiceDico++;
			}
		}

		/// <summary>
		/// Ajoute les montants à la liste des montants par tiers.
		/// </summary>
		/// <remarks>
		/// Afin de réduire au maximum le nombre de lignes dans le tableau, 
		/// si le nombre est > à 9, tous les tiers à partir de 9 sont ajoutés dans une ligne "Autres".
		/// </remarks>
		/// <param name="pIndiceDico">L'indice du dictionnaire (entre 0 et 2)</param>
		/// <param name="pNbEcheanceNonNull">Le nombre de l'échéance non null</param>
		/// <param name="pMontantEcheance">Le montant de l'échéance</param>
		/// <param name="pPaireCleValeur">La paire clé-valeur</param>
		private static void AjouterMontantAListeParTiers(int pIndiceDico, int pNbEcheanceNonNull, TDCMontantEcheance pMontantEcheance,
			KeyValuePair<string, TDCMontantEcheanceTiers> pPaireCleValeur)
		{
			// The first eight non-zero accounts of a bucket get their own row, sorted by
			// descending amount. The ninth opens an "Autres" row at index 8, and every later
			// account adds to it. For example, twelve accounts give eight named rows plus one
			// "Autres" row holding the total of accounts nine to twelve.
			if (pNbEcheanceNonNull <= 8)
			{
				TDCMontantEcheanceTiers vMontantEcheanceTiers;
				switch (pIndiceDico)
				{
					case 0:
						vMontantEcheanceTiers = new TDCMontantEcheanceTiers
						{
							NumeroCompte = pPaireCleValeur.Key,
							Montant = pPaireCleValeur.Value.Montant,
							LibelleCompte = pPaireCleValeur.Value.LibelleCompte
						};

						pMontantEcheance.ListeMontantParTiersEnAttente.Add(vMontantEcheanceTiers);
						break;
					case 1:
						vMontantEcheanceTiers = new TDCMontantEcheanceTiers
						{
							NumeroCompte = pPaireCleValeur.Key,
							Montant = pPaireCleValeur.Value.Montant,
							LibelleCompte = pPaireCleValeur.Value.LibelleCompte
						};

						pMontantEcheance.ListeMontantParTiersAVenir.Add(vMontantEcheanceTiers);
						break;
					case 2:
						vMontantEcheanceTiers = new TDCMontantEcheanceTiers
						{
							NumeroCompte = pPaireCleValeur.Key,
							Montant = pPaireCleValeur.Value.Montant,
							LibelleCompte = pPaireCleValeur.Value.LibelleCompte
						};

						pMontantEcheance.ListeMontantParTiersEnRetard.Add(vMontantEcheanceTiers);
						break;
				}
			}
			else if (pNbEcheanceNonNull == 9)
			{
				switch (pIndiceDico)
				{
					case 0:
						pMontantEcheance.ListeMontantParTiersEnAttente.Add(new TDCMontantEcheanceTiers
						{
							NumeroCompte = "Autres",
							Montant = pPaireCleValeur.Value.Montant,
						});
						break;
					case 1:
						pMontantEcheance.ListeMontantParTiersAVenir.Add(new TDCMontantEcheanceTiers
						{
							NumeroCompte = "Autres",
							Montant = pPaireCleValeur.Value.Montant,
						});
						break;
					case 2:
						pMontantEcheance.ListeMontantParTiersEnRetard.Add(new TDCMontantEcheanceTiers
						{
							NumeroCompte = "Autres",
							Montant = pPaireCleValeur.Value.Montant,
						});
						break;
				}
			}
			else
			{
				switch (pIndiceDico)
				{
					case 0:
						// This relies on the "Autres" row being at index 8, which only holds
						// because exactly eight rows were added before it for this bucket.
						pMontantEcheance.ListeMontantParTiersEnAttente.ElementAt(8).Montant += pPaireCleValeur.Value.Montant;
						break;
					case 1:
						pMontantEcheance.ListeMontantParTiersAVenir.ElementAt(8).Montant += pPaireCleValeur.Value.Montant;
						break;
					case 2:
						pMontantEcheance.ListeMontantParTiersEnRetard.ElementAt(8).Montant += pPaireCleValeur.Value.Montant;
						break;
				}
			}
		}

		/// <summary>
		/// Détermine la date d'échéance de base.
		/// </summary>
		/// <param name="pMouvement">Le mouvement</param>
		/// <returns>La date d'entrée</returns>
		private static DateTime DetermierDateEcheance(TDCMouvement pMouvement)
		{
			// With no origin date, the document date is used as the default due date.
			if (!pMouvement.DateOrigine.HasValue)
			{
				return pMouvement.DatePiece;
			}
			else
			{
				return pMouvement.DateOrigine.Value;
			}
		}

		/// <summary>
		/// Détermine le montant d'une échéance par défaut selon si le mouvement est un débit ou un crédit.
		/// </summary>
		/// <param name="pIntervalle71">L'intervalle des comptes fournisseurs.</param>
		/// <param name="pIntervalle72">L'intervalle des comptes clients.</param>
		/// <param name="pMouvement">Le mouvement.</param>
		/// <returns>Le montant de l'échéance.</returns>
		/// <remarks>
		/// Cas d'un montant de débit sur un compte client ou de crédit sur un compte fournisseur, on inverse le signe pour afficher 
		/// Fiche 24 esprit W, chapitre I, paragraphe 2
		/// Fiche 53 esprit W, chapitre IV, paragraphe 1.2.1.2
		/// </remarks>
		public static decimal DeterminerMontantEcheance(IntervalleCompte pIntervalle71, IntervalleCompte pIntervalle72, TDCMouvement pMouvement)
		{
			decimal vMontantEcheance = default(decimal);

			// The supplier range is checked first. An account inside both ranges is treated as a
			// supplier.
			if (IntervalleRules.EstDansIntervalle(pMouvement.NumeroCompte, pIntervalle71)) // Comptes tiers fournisseur
			{
				// Debit wins when both amounts are set. An account in neither range keeps a due
				// amount of zero.
				if (pMouvement.MontantDebit.HasValue)
				{
					vMontantEcheance = pMouvement.MontantDebit.Value;
				}
				else if (pMouvement.MontantCredit.HasValue)
				{
					// A credit on a supplier account becomes negative and a debit stays positive.
					// For example, a credit of 100 gives -100. Customer accounts use the opposite
					// signs.
					vMontantEcheance = -(pMouvement.MontantCredit.Value);
				}
			}
			else if (IntervalleRules.EstDansIntervalle(pMouvement.NumeroCompte, pIntervalle72)) // Comptes tiers client
			{
				if (pMouvement.MontantDebit.HasValue)
				{
					vMontantEcheance = -(pMouvement.MontantDebit.Value);
				}
				else if (pMouvement.MontantCredit.HasValue)
				{
					vMontantEcheance = pMouvement.MontantCredit.Value;
				}
			}

			return vMontantEcheance;
		}

		/// <summary>
		/// Détermine le signe du montant de l'échéance. 
		/// </summary>
		/// <param name="pIntervalle71">L'intervalle des comptes fournisseurs.</param>
		/// <param name="pIntervalle72">L'intervalle des comptes clients.</param>
		/// <param name="pMouvement">Le mouvement.</param>
		/// <param name="pMontantEcheance">Le montant de l'échéance.</param>
		/// <returns>Le montant avec le bon signe.</returns>
		private static decimal DeterminerSigneMontantEcheance(IntervalleCompte pIntervalle71, IntervalleCompte pIntervalle72, TDCMouvement pMouvement, decimal pMontantEcheance)
		{
			// Existing due amounts are negated under the same cases in which
			// DeterminerMontantEcheance negates: a credit on a supplier account or a debit on a
			// customer account. Calling this twice on the same amount restores the original sign.
			if (IntervalleRules.EstDansIntervalle(pMouvement.NumeroCompte, pIntervalle71) && pMouvement.MontantCredit.HasValue ||
				IntervalleRules.EstDansIntervalle(pMouvement.NumeroCompte, pIntervalle72) && pMouvement.MontantDebit.HasValue)
			{
				pMontantEcheance = -pMontantEcheance;
			}

			return pMontantEcheance;
		}
	}
}
