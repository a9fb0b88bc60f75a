/*
 * Provides the consultation context for tier payments and the default display layout of the
 * payment grid. The context is built from a parameter that holds only the folder id.
 * DonnerFormatStateParDefaut builds a new MainFormatState on each call: one content control
 * holding one data grid. Each of the grid's sixteen columns carries a position, width and
 * visibility, and three of the columns also carry a default sort.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Views;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
	#region ContexteReglementsTiers
	/// <summary>
	/// Contexte de CONSULTATION des réglements tiers
	/// </summary>
	public class ContexteReglementsTiers : ContexteInformationBase<ParametreReglementsTiers>
	{
		#region Constructeur

		/// <summary>
		/// The parameter goes straight to the base class; this type declares no other member.
		/// </summary>
		public ContexteReglementsTiers(ParametreReglementsTiers parametreReglement)
			: base(parametreReglement)
		{
		}

		#endregion Constructeur
	}

	/// <summary>Paramètres pour créer un contexte de CONSULTATION des réglements tiers</summary>
	public class ParametreReglementsTiers
	{
		/// <summary>
		/// Obtient ou définit l'id du dossier
		/// </summary>
		public Guid DossierId
		{
			get;
			set;
		}
	}
	#endregion ContexteReglementsTiers
	#region ReglementTiersFormatStateManager
	public static class ReglementTiersFormatStateManager
	{
		#region DonnerFormatStateParDefaut
		/// <summary>
		/// Each call creates new lists and objects, so a caller can change the returned layout
		/// without affecting the next default.
		/// </summary>
		public static MainFormatState DonnerFormatStateParDefaut()
		{
			MainFormatState ret = new MainFormatState();
			ret.IdForm = "ReglementFournisseurForm";
			ret.FormatStates = new List<FormatStateElementBase>();

			#region Main content control

			ContentControlFormatState mccFormatState = new ContentControlFormatState();
			mccFormatState.Name = "xConsultationUserControl";
			mccFormatState.ChildrenFormatState = new List<FormatStateElementBase>();

			#region Grille

			// Widths come from ComptaResources for the account, date, amount and checkbox columns;
			// the other columns use fixed values, for example 35 for xJournalColumn and 200 for
			// xLibelleColumn.
			ExtendedDataGridFormatState gridFormatState = new ExtendedDataGridFormatState();
			gridFormatState.Name = "xReglementsTiersDataGrid";
			// Each column's Order equals its position in this list, from 0 to 15.
			// xLibelleCompteColumn, xStatutColumn, xNumeroReglementColumn and xMontantRegleColumn
			// are the four columns that start hidden.
			gridFormatState.ColumnFormatStates = new List<ExtendedDataGridColumnFormatState>
			{
				new ExtendedDataGridColumnFormatState
				{
					// The default sort follows SortOrder: xCompteColumn (0), then xEcheanceColumn
					// (1), then xPieceColumn (2), all ascending.
					Name = "xCompteColumn",
					IsVisible = true,
					Width = ComptaResources.DataGridWidthCompte,
					Order = 0,
					SortOrder = 0,
					SortDirection = ListSortDirection.Ascending
				},
				new ExtendedDataGridColumnFormatState
				{
					Name = "xLibelleCompteColumn",
					IsVisible = false,
					Width = 100,
					Order = 1
				},
				new ExtendedDataGridColumnFormatState
				{
					Name = "xDateColumn",
					IsVisible = true,
					Width = ComptaResources.DataGridWidthDate,
					Order = 2
				},
				new ExtendedDataGridColumnFormatState
				{
					Name = "xJournalColumn",
					IsVisible = true,
					Width = 35,
					Order = 3
				},
				new ExtendedDataGridColumnFormatState
				{
					Name = "xPieceColumn",
					IsVisible = true,
					Width = 60,
					Order = 4,
					SortOrder = 2,
					SortDirection = ListSortDirection.Ascending
				},
				new ExtendedDataGridColumnFormatState
				{
					Name = "xLibelleColumn",
					IsVisible = true,
					Width = 200,
					Order = 5
				},
				new ExtendedDataGridColumnFormatState
				{
					Name = "xDebitColumn",
					IsVisible = true,
					Width = ComptaResources.DataGridWidthMontant,
					Order = 6
				},
				new ExtendedDataGridColumnFormatState
				{
					Name = "xCreditColumn",
					IsVisible = true,
					Width = ComptaResources.DataGridWidthMontant,
					Order = 7
				},
				new ExtendedDataGridColumnFormatState
				{
					Name = "xBloqueeColumn",
					IsVisible = true,
					Width = ComptaResources.DataGridWidthCheckBox,
					Order = 8
				},
				new ExtendedDataGridColumnFormatState
				{
					Name = "xEcheanceColumn",
					IsVisible = true,
					Width = 80,
					Order = 9,
					SortOrder = 1,
					SortDirection = ListSortDirection.Ascending
				},
				new ExtendedDataGridColumnFormatState
				{
					Name = "xModeReglementColumn",
					IsVisible = true,
					Width = 60,
					Order = 10
				},
				new ExtendedDataGridColumnFormatState
				{
					Name = "xCompteReglementColumn",
					IsVisible = true,
					Width = ComptaResources.DataGridWidthCompte,
					Order = 11
				},
				new ExtendedDataGridColumnFormatState
				{
					Name = "xNumeroFactureColumn",
					IsVisible = true,
					Width = 60,
					Order = 12
				},
				new ExtendedDataGridColumnFormatState
				{
					Name = "xStatutColumn",
					IsVisible = false,
					Width = 60,
					Order = 13
				},
				new ExtendedDataGridColumnFormatState
				{
					Name = "xNumeroReglementColumn",
					IsVisible = false,
					Width = 60,
					Order = 14
				},
				new ExtendedDataGridColumnFormatState
				{
					Name = "xMontantRegleColumn",
					IsVisible = false,
					Width = ComptaResources.DataGridWidthMontant,
					Order = 15
				}
			};

			// The grid is nested among the content control's children rather than added to the
			// top-level FormatStates list.
			mccFormatState.ChildrenFormatState.Add(gridFormatState);

			#endregion Grille

			// FormatStates ends with a single entry, the content control, whose only child is the
			// grid.
			ret.FormatStates.Add(mccFormatState);
			#endregion Main content control

			return ret;
		}
		#endregion DonnerFormatState
	}
	#endregion ReglementTiersFormatStateManager
}
