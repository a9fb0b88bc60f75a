using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using ClosedXML.Excel;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Office;

namespace Lanlavik.Windows.IO
{
	/// <summary>
	/// Export des données d'une grille vers un classeur Excel : écrit en fichier (xlsx), ou collé
	/// dans Excel piloté par Office.
	/// </summary>
	internal static class ExcelHelper
	{
		/// <summary>
		/// Rapport entre la largeur d'une colonne de grille (pixels) et celle d'une colonne Excel
		/// (caractères), comme pour l'export par Office.
		/// </summary>
		private const double ExportRatio = 5.75;

		/// <summary>
		/// Marques ajoutées aux noms des colonnes de la table pour la rendre valide (en-tête vide,
		/// en-tête en double) : elles n'apparaissent pas dans le classeur.
		/// </summary>
		private static readonly Regex _columnNameMarkers = new Regex(@"\[EmptyColumNameMarker\]|\[DuplicatedColumNameMarker\]\d+", RegexOptions.Compiled);

		/// <summary>
		/// Ecrit le classeur <paramref name="filePath"/> : une ligne d'en-têtes (précédée de la ligne
		/// des sur-colonnes s'il y en a), puis une ligne par ligne de <paramref name="datas"/>.
		/// </summary>
		/// <param name="filePath">Chemin du fichier xlsx écrit (remplacé s'il existe).</param>
		/// <param name="datas">Données : une colonne par colonne visible, avec ses propriétés
		/// "TextType" (String, DateTime) et "ColumnWidth".</param>
		/// <param name="overColumnsIndexes">En-têtes des sur-colonnes et leurs colonnes (première et
		/// dernière, à partir de 1), ou null.</param>
		/// <returns>Résultat métier.</returns>
		public static BusinessResult ExportToExcelBySyncfusion(string filePath, DataTable datas, Dictionary<string, int[]> overColumnsIndexes)
		{
			Requires.NotNullOrEmpty(filePath, "filePath");
			Requires.NotNull(datas, "datas");

			BusinessResult result = new BusinessResult();
			try
			{
				using (XLWorkbook workbook = new XLWorkbook())
				{
					IXLWorksheet worksheet = workbook.Worksheets.Add("Export");
					bool hasOverColumns = overColumnsIndexes != null && overColumnsIndexes.Count > 0;
					int headerRow = hasOverColumns ? 2 : 1;
					CultureInfo culture = datas.Locale ?? CultureInfo.CurrentCulture;

					for (int columnIndex = 0; columnIndex < datas.Columns.Count; columnIndex++)
					{
						DataColumn dataColumn = datas.Columns[columnIndex];
						IXLColumn column = worksheet.Column(columnIndex + 1);
						object width = dataColumn.ExtendedProperties["ColumnWidth"];
						if (width is double)
						{
							column.Width = (double)width / ExportRatio;
						}

						IXLCell headerCell = worksheet.Cell(headerRow, columnIndex + 1);
						headerCell.Value = _columnNameMarkers.Replace(dataColumn.ColumnName, string.Empty);
						headerCell.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

						string textType = dataColumn.ExtendedProperties["TextType"] as string;
						for (int rowIndex = 0; rowIndex < datas.Rows.Count; rowIndex++)
						{
							SetCellValue(worksheet.Cell(headerRow + 1 + rowIndex, columnIndex + 1), datas.Rows[rowIndex][columnIndex], textType, culture);
						}
					}

					if (hasOverColumns)
					{
						foreach (KeyValuePair<string, int[]> overColumn in overColumnsIndexes)
						{
							IXLRange range = worksheet.Range(1, overColumn.Value[0], 1, overColumn.Value[1]);
							range.Merge();
							range.FirstCell().Style.NumberFormat.Format = "@";
							range.FirstCell().Value = overColumn.Key;
							range.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
						}
					}

					workbook.SaveAs(filePath);
				}
			}
			catch (Exception ex)
			{
				result.AddError(0, ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Colle dans un nouveau classeur Excel la grille copiée au préalable dans le presse-papiers.
		/// </summary>
		/// <param name="dataGrid">Grille exportée.</param>
		/// <returns>Résultat métier.</returns>
		public static BusinessResult ExportToExcelByInteropOffice(ExtendedDataGrid dataGrid)
		{
			return ExcelByInteropOfficeHelper.ExportToExcel(dataGrid);
		}

		/// <summary>
		/// Les colonnes texte restent du texte (codes à zéros de tête) ; ailleurs, un texte qui se lit
		/// comme une date ou un nombre dans la culture des données est écrit comme tel.
		/// </summary>
		private static void SetCellValue(IXLCell cell, object value, string textType, CultureInfo culture)
		{
			string text = value == null || value == DBNull.Value ? null : Convert.ToString(value, culture);
			if (string.IsNullOrEmpty(text))
			{
				return;
			}

			DateTime date;
			decimal number;
			if (textType == "String")
			{
				cell.Style.NumberFormat.Format = "@";
				cell.Value = text;
			}
			else if (textType == "DateTime" && DateTime.TryParse(text, culture, DateTimeStyles.None, out date))
			{
				cell.Value = date;
				cell.Style.NumberFormat.NumberFormatId = date.TimeOfDay == TimeSpan.Zero ? 14 : 22;
			}
			else if (decimal.TryParse(text, NumberStyles.Number, culture, out number))
			{
				cell.Value = number;
			}
			else
			{
				cell.Value = text;
			}
		}
	}
}
