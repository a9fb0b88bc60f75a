/*
 * Supports dashboard consultation in four ways. It maps a content level to what must be loaded,
 * turns activity and category filter strings into advanced filter elements, keeps only dashboards
 * whose condition holds, and builds the yearly periods a dashboard is computed over.
 * MigrerConditionCyneBex uses the two private helpers to map semicolon-separated codes to Guid
 * strings before building a condition string. DefinirListePeriode asks EstSoldeN1CumulAReprendre
 * whether one more period is needed.
 */
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
	public static class TableauBordRules
	{
		/// <summary>
		/// The comment loads at three levels, including InfosIndicateurTableaudeBord. Dashboard
		/// indicator details need either of the two info levels, and full indicator details need
		/// CommentaireEtInfosIndicateur.
		/// </summary>
		public static bool DoitChargerCommentaire(NiveauContenuTableauBord niveau)
		{
			return object.Equals(niveau, NiveauContenuTableauBord.Commentaire) || object.Equals(niveau, NiveauContenuTableauBord.InfosIndicateurTableaudeBord) || object.Equals(niveau, NiveauContenuTableauBord.CommentaireEtInfosIndicateur);
		}

		public static bool DoitChargerInfosIndicateurTableauDeBord(NiveauContenuTableauBord niveau)
		{
			return object.Equals(niveau, NiveauContenuTableauBord.InfosIndicateurTableaudeBord) || object.Equals(niveau, NiveauContenuTableauBord.CommentaireEtInfosIndicateur);
		}

		public static bool DoitChargerInfosIndicateur(NiveauContenuTableauBord niveau)
		{
			return object.Equals(niveau, NiveauContenuTableauBord.CommentaireEtInfosIndicateur);
		}

		/// <summary>
		/// Returns null when the assembled condition string is empty. Activity and service category
		/// codes are mapped to Guid strings, unknown codes are dropped, and revenue categories pass
		/// through as raw strings. When listeActivite is empty, the activity id list stays null
		/// even if filtreActivite has codes.
		/// </summary>
		public static List<FilterElement> MigrerConditionCyneBex(string filtreActivite, string filtreCategorieRevenu, string filtreCategorieService, List<Activite> listeActivite, List<CategorieService> listeCategorieServices)
		{
			List<FilterElement> result = null;
			List<string> listeIdActivite = null;
			bool flag = EnumerableHelper.IsNotNullOrEmpty(listeActivite);
			if (flag)
			{
				List<Tuple<string, Guid>> listeTupleActivite = (from a in listeActivite
				select new Tuple<string, Guid>(a.Code, a.Id)).ToList<Tuple<string, Guid>>();
				listeIdActivite = TableauBordRules.ConvertirEnListeGuid(filtreActivite, TableauBordRules.ConvertirListeDupleEnDictionnaireUnique(listeTupleActivite));
			}
			List<string> list = new List<string>();
			bool flag2 = EnumerableHelper.IsNotNullOrEmpty(filtreCategorieRevenu);
			if (flag2)
			{
				list.AddRange(filtreCategorieRevenu.Split(';').ToList<string>());
			}
			List<string> listeIdCategorieService = null;
			bool flag3 = EnumerableHelper.IsNotNullOrEmpty(listeCategorieServices);
			if (flag3)
			{
				List<Tuple<string, Guid>> listeTupleCategorieService = (from a in listeCategorieServices
				select new Tuple<string, Guid>(a.Code, a.Id)).ToList<Tuple<string, Guid>>();
				listeIdCategorieService = TableauBordRules.ConvertirEnListeGuid(filtreCategorieService, TableauBordRules.ConvertirListeDupleEnDictionnaireUnique(listeTupleCategorieService));
			}
			string text = EtatRules.CreerChaineCondition(list, null, null, null, listeIdCategorieService, listeIdActivite, null, null);
			bool flag4 = !EnumerableHelper.IsNullOrEmpty(text);
			if (flag4)
			{
				result = ConversionFiltreEvolueCompta.CreerFiltreDepuisConditionDelphi(text);
			}
			return result;
		}

		/// <summary>
		/// When a code appears more than once, the first Id wins, and later duplicates are skipped
		/// rather than making Dictionary.Add throw.
		/// </summary>
		private static Dictionary<string, Guid> ConvertirListeDupleEnDictionnaireUnique(List<Tuple<string, Guid>> listeTupleActivite)
		{
			Dictionary<string, Guid> dictionary = new Dictionary<string, Guid>();
			foreach (Tuple<string, Guid> tuple in listeTupleActivite)
			{
				bool flag = !dictionary.ContainsKey(tuple.Item1);
				if (flag)
				{
					dictionary.Add(tuple.Item1, tuple.Item2);
				}
			}
			return dictionary;
		}

		/// <summary>
		/// Splits on ';' and keeps, in input order, only codes found in the dictionary, written as
		/// Guids in the default hyphenated format. A null or empty listeValeur gives an empty list.
		/// With A;B;C where only A and C are known, two strings come back.
		/// </summary>
		private static List<string> ConvertirEnListeGuid(string listeValeur, Dictionary<string, Guid> dicoCodeGuid)
		{
			List<string> list = new List<string>();
			bool flag = EnumerableHelper.IsNotNullOrEmpty(listeValeur);
			if (flag)
			{
				foreach (string key in listeValeur.Split(';').ToList<string>())
				{
					Guid value;
					bool flag2 = dicoCodeGuid.TryGetValue(key, out value);
					if (flag2)
					{
						list.Add(value.ToString());
					}
				}
			}
			return list;
		}

		/// <summary>
		/// A dashboard without a condition is always kept, and one with a condition is kept only
		/// when its evaluation succeeds and returns true. Each evaluation is merged into the
		/// result. Once the merged result stops being successful the loop ends, so only dashboards
		/// kept before that point are returned.
		/// </summary>
		public static BusinessResult<List<TableauBord>> FiltrerListeTDBSurConditions(List<TableauBord> listeTDBAFiltrer, IFournisseurFiltreEvolueCompta fournisseurFiltreEvolueCompta, IFournisseurDictionnaire fournisseurDictionnaire, Guid dossierId, Entreprise entreprise, ModeFonctionnementApplication modeFonctionnementAppli)
		{
			BusinessResult<List<TableauBord>> businessResult = new BusinessResult<List<TableauBord>>();
			businessResult.Value = new List<TableauBord>();
			bool flag = !EnumerableHelper.IsNullOrEmpty(listeTDBAFiltrer);
			if (flag)
			{
				foreach (TableauBord tableauBord in listeTDBAFiltrer)
				{
					bool flag2 = tableauBord.Condition != null && EnumerableHelper.IsNotNullOrEmpty(tableauBord.Condition.Condition);
					if (flag2)
					{
						BusinessResult<bool> businessResult2 = EtatRules.EstConditionValide(tableauBord.Condition.Condition, fournisseurFiltreEvolueCompta, fournisseurDictionnaire, dossierId, entreprise, modeFonctionnementAppli, null);
						businessResult.Merge(businessResult2);
						bool flag3 = !businessResult.IsSuccess;
						if (flag3)
						{
							break;
						}
						bool flag4 = businessResult2.IsSuccess && businessResult2.Value;
						if (flag4)
						{
							businessResult.Value.Add(tableauBord);
						}
					}
					else
					{
						businessResult.Value.Add(tableauBord);
					}
				}
			}
			return businessResult;
		}

		private static bool EstSoldeN1CumulAReprendre(TableauBord tableauBord)
		{
			return tableauBord.ListeIndicateur.Any((IndicateurTableauBord i) => i.Indicateur.EstRepriseSoldeN1Cumul);
		}

		public static List<PeriodeCalculTbb> DefinirListePeriode(TableauBord tableauBord, List<Exercice> listeExercice, Guid exerciceTravailId, bool estGestionDateValidationTableauBord, DateTime? dateValidation)
		{
			List<PeriodeCalculTbb> list = new List<PeriodeCalculTbb>();
			bool flag = TableauBordRules.EstSoldeN1CumulAReprendre(tableauBord);
			Exercice exercice = ExerciceRules.ObtenirExercice(listeExercice, exerciceTravailId);
			Exercice exercice2 = ExerciceRules.ObtenirPremierExercice(listeExercice);
			DateTime value = DateTimeHelper.GetLastDayOfMonthDate(new DateTime?(exercice.DtFin)).Value;
			// A validation date can only move the end earlier. It applies when the option is on
			// and the date falls before the month end of the working year's last month, and then
			// the end of its own month becomes the end.
			bool flag2 = estGestionDateValidationTableauBord && dateValidation != null && DateTime.Compare(dateValidation.Value, value) < 0;
			if (flag2)
			{
				value = DateTimeHelper.GetLastDayOfMonthDate(dateValidation).Value;
			}
			// Taking over the cumulative N-1 balance needs one extra earlier year, so 3 evolution
			// periods become 4.
			int num = (!flag) ? tableauBord.NbPeriodeEvolution : (tableauBord.NbPeriodeEvolution + 1);
			int i = 1;
			while (i <= num)
			{
				// Stops once the period end falls before the first financial year's start. A
				// period may still begin before that start as long as its end does not.
				bool flag3 = DateTime.Compare(value, exercice2.DtDeb) < 0;
				if (flag3)
				{
					break;
				}
				// Each period covers twelve months: it ends at value and starts the day after the
				// month end one year earlier. value then steps back to that month end for the next
				// period.
				PeriodeCalculTbb item = new PeriodeCalculTbb
				{
					DateDebut = DateTimeHelper.GetLastDayOfMonthDate(new DateTime?(value.AddYears(-1))).Value.AddDays(1.0),
					DateFin = value
				};
				list.Add(item);
				value = DateTimeHelper.GetLastDayOfMonthDate(new DateTime?(value.AddYears(-1))).Value;
				i++;
			}
			return list;
		}
	}
}
