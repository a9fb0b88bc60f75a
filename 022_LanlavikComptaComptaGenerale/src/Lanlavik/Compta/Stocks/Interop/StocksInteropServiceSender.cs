using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;
using CO = Lanlavik.Compta.Common;
using COs = Lanlavik.Compta.ComptaGenerale.Stocks;
using COe = Lanlavik.Compta.ComptaGenerale.Stocks.Interop;
using COz = Lanlavik.Compta.ComptaGenerale.Periodes.Interop;

namespace Lanlavik.Compta.Stocks.Interop
{
	/// <summary>
	/// Gestion de l'interopérabilité de la tache <see cref="CO.Applications.Taches.TacheStocksInterop"/>.
	/// <para>
	/// Il s'agit du coté client qui demande (via <see cref="StocksInteropServiceSender"/>) au receveur
	/// qui fonctionne en mode serveur local de faire les traitements demandés.
	/// </para>
	/// </summary>
	/// <seealso cref="CONativeObjectBase" />
	public class StocksInteropServiceSender : CONativeObjectBase
	{
		/// <summary>
		/// These command names are matched by the receiver named in the constructor, so renaming
		/// one breaks the call.
		/// </summary>
		private const string CST_COMMAND_EXISTE_LIGNE_STOCK = "ExisteLigneStock";
		private const string CST_COMMAND_EXISTE_STOCK_DOSSIER = "ExisteStockDossier";
		private const string CST_COMMAND_SUPPRIMERSTOCKS = "SupprimerStocks";
		private const string CST_COMMAND_SUPPRIMERSTOCKSSPECIFIQUES = "SupprimerStocksSpecifiques";
		private const string CST_COMMAND_MAJDATESITUATIONSTOCKS = "MajDateSituationStocks";

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="StocksInteropServiceSender"/>.
		/// </summary>
		public StocksInteropServiceSender()
			: base("TStockInteropServiceReceiver")
		{
		}

		/// <summary>
		/// Transfère les données castées de la tache des stocks 
		/// </summary>
		/// <param name="codeExercice">Code exercice</param>
		/// <param name="listeStockInterop">Liste stock interop</param>
		/// <param name="paramStocksApproGL">Paramétrage Stock</param>
		/// <param name="supprimeUniquement">Si <c>true</c> seuls les données des tables sont supprimées.</param>
		/// <returns>Résultat de l'opération.</returns>
		public static BusinessResult TransfererVersModuleStock(
			int codeExercice,
			IEnumerable<COe.LigneStockInterop> listeStockInterop,
			COs.ParamStocksApproGL paramStocksApproGL,
			bool supprimeUniquement)
		{
			// Filled by whichever of the two commands runs and merged into the returned result.
			BusinessResult localBusinessResult;

			var result = new BusinessResult();
			// The container carries the financial year, the stock lines and the account-range
			// settings in one serialized payload.
			var localSerializableLignesStockInterop = new COe.LigneStockInteropCollectionContainer();
			localSerializableLignesStockInterop.Exercice = codeExercice;
			// Materialized so the sequence is enumerated once before serialization; a null
			// sequence throws here.
			localSerializableLignesStockInterop.ListeLigneStock = listeStockInterop.ToList();
			localSerializableLignesStockInterop.ListeParametrageStock = new List<COe.ParametrageStockInterop>();

			// Each account-range line of the stock settings becomes one interop parameter; an
			// empty settings list sends an empty parameter list.
			foreach (COs.LigneParamStocksApproGL ligne in paramStocksApproGL.Lignes)
			{
				var param = new COe.ParametrageStockInterop();
				param.CompteDebut = ligne.CompteDebutIntervalle;
				param.CompteFin = ligne.CompteFinIntervalle;
				param.ClasseEnMagasin = ligne.CodeClasseStockMagasin;
				param.ClasseEnCours = ligne.CodeClasseStockEnCours;
				param.CategorieEnMagasin = ligne.CodeCategorieStockMagasin;
				param.CategorieEnCours = ligne.CodeCategorieStockEnCours;
				localSerializableLignesStockInterop.ListeParametrageStock.Add(param);
			}

			var serializedInterop = SoapFormater.Serialize(localSerializableLignesStockInterop);
			// The static method builds its own sender and disposes it when the call ends.
			using (StocksInteropServiceSender sender = new StocksInteropServiceSender())
			{
				// Both commands receive the same payload; only the command name chooses between
				// delete-only and full transfer.
				if (supprimeUniquement)
				{
					sender.ExecuteToNativeWorld("SupprimerVersModuleStock", serializedInterop, out localBusinessResult);
				}
				else
				{
					sender.ExecuteToNativeWorld("TransfererVersModuleStock", serializedInterop, out localBusinessResult);
				}

				result.Merge(localBusinessResult);
				return result;
			}
		}

		/// <summary>
		/// Method pour savoir si il existe des stocks sur l'exercice
		/// </summary>
		/// <param name="codeExercice">Code exercice</param>
		/// <returns>valeur du résultat de la commande vrai ou faux</returns>
		public BusinessResult<bool> ExisteLigneStock(int codeExercice)
		{
			var result = new BusinessResult<bool>();
			BusinessResult subResult;
			// The year code is sent in invariant culture so the receiver always gets plain digits,
			// for example "2024".
			string returnValue = ExecuteToNativeWorld(CST_COMMAND_EXISTE_LIGNE_STOCK, codeExercice.ToString(CultureInfo.InvariantCulture), out subResult);
			result.Merge(subResult);
			// The value is read only on success; otherwise it stays false and the errors come from
			// the merged result.
			if (result.IsSuccess)
			{
				// Only the exact answer "1" means true; any other reply, including null or empty,
				// means false.
				result.Value = string.Equals(returnValue, "1", StringComparison.Ordinal);
			}

			return result;
		}

		/// <summary>
		/// Method pour savoir si il existe un stock sur au dossier
		/// </summary>
		/// <returns>valeur du résultat de la commande vrai ou faux</returns>
		public BusinessResult<bool> ExisteStockDossier()
		{
			var result = new BusinessResult<bool>();
			BusinessResult subResult;
			// This command takes no argument, so null is sent instead of a payload.
			string returnValue = ExecuteToNativeWorld(CST_COMMAND_EXISTE_STOCK_DOSSIER, null, out subResult);
			result.Merge(subResult);
			if (result.IsSuccess)
			{
				result.Value = string.Equals(returnValue, "1", StringComparison.Ordinal);
			}

			return result;
		}

		/// <summary>
		/// Supprimer les stocks d'un exercice
		/// </summary>
		/// <param name="codeExercice">Code exercice</param>
		/// <returns>Resultat de la suppression des stocks</returns>
		public BusinessResult SupprimerStocks(int codeExercice)
		{
			var result = new BusinessResult();
			BusinessResult subResult;
			// The receiver's reply is ignored; only the business result shows whether the deletion
			// worked.
			ExecuteToNativeWorld(CST_COMMAND_SUPPRIMERSTOCKS, codeExercice.ToString(CultureInfo.InvariantCulture), out subResult);
			result.Merge(subResult);
			return result;
		}

		/// <summary>
		/// Method pour supprimer les stocks sur certains écritures suite à un export comptable.
		/// </summary>
		/// <param name="dateDebutPeriodeTransition">date de début de la période de trnasition.</param>
		/// <param name="dateFinPeriodeTransition">date de fin de la période de trnasition.</param>
		/// <returns>résultat de l'operation</returns>
		public BusinessResult SupprimerStocksSpecifiques(DateTime dateDebutPeriodeTransition, DateTime dateFinPeriodeTransition)
		{
			var result = new BusinessResult();
			// Both transition-period bounds travel in one serialized object rather than as
			// separate arguments.
			string serializeDateTime = SoapFormater.Serialize(new COz.ExerciceInteropPeriodeTransition() { DateDebut = dateDebutPeriodeTransition, DateFin = dateFinPeriodeTransition });

			BusinessResult subResult;
			ExecuteToNativeWorld(CST_COMMAND_SUPPRIMERSTOCKSSPECIFIQUES, serializeDateTime, out subResult);
			result.Merge(subResult);
			return result;
		}

		/// <summary>
		/// Method pour mettre à jout la date de situation des stocks 
		/// </summary>
		/// <param name="codeExercice">Code exercice</param>
		/// <param name="dateSituation">date de situation</param>
		/// <returns>Resultat de la commande</returns>
		public static BusinessResult MajDateSituationStocks(int codeExercice, DateTime? dateSituation)
		{
			var result = new BusinessResult();
			BusinessResult subResult;
			var param = new COe.SituationStocksInterop();
			param.Exercice = codeExercice;
			if (dateSituation.HasValue)
			{
				// The date is sent as day, month, year with no separators, for example 31 December
				// 2024 becomes "31122024".
				param.DateSituation = dateSituation.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture);
			}
			else
			{
				// An empty string, not null, is sent when there is no situation date.
				param.DateSituation = string.Empty;
			}

			using (StocksInteropServiceSender sender = new StocksInteropServiceSender())
			{
				sender.ExecuteToNativeWorld(CST_COMMAND_MAJDATESITUATIONSTOCKS, SoapFormater.Serialize(param), out subResult);
				result.Merge(subResult);
				return result;
			}
		}
	}
}
