/*
 * A grid form whose editable columns are rebuilt from the selected quantity model. The constructor
 * creates the module and subscribes to its selection-changing and selection-changed events before
 * loading defaults. Before a change, the grid is detached from its rows and the old model's
 * columns are removed. After a change, one column is added per model column, and the grid is
 * rebound to the module's current items.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ListeModeleQuantite;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytique;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieValeurQuantite;
using Microsoft.Windows.Controls;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules;
using Microsoft.Windows.Controls.Primitives;
#endregion Using Directives

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques {
	public partial class SaisieValeurQuantiteForm : UIForm {

		#region Private Methods

		private void InitializeModule() {
			InternalModule = UIModuleFactory.CreateModule<SaisieValeurQuantiteModule>();
		}

		#endregion Private Methods


		#region Constructors

		/// <summary>
		/// Constructeur de la classe <see cref="F:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieValeurQuantiteForm"/>
		/// </summary>
		public SaisieValeurQuantiteForm() {
			InitializeComponent();
			InitializeModule();
			this.Module.ModeleActiviteSelectionneChanged += new System.EventHandler<ValueChangedEventArgs>(this.Module_ModeleActiviteSelectionneChanged);
			this.Module.ModeleQuantiteSelectionneChanging += new System.EventHandler<ValueChangingCancelEventArgs>(this.Module_ModeleActiviteSelectionneChanging);
			// The handlers are attached before this load, so a selection made while loading
			// already builds the columns.
			this.Module.Manager.LoadExecutedDefault(this);
			if (this.Module.EstModeleDynamique) {
				this.xDDC.Filter = null;
			}
		}


		#endregion Constructors

		#region Module

		/// <summary>
		/// Propriété Module
		/// </summary>
		public SaisieValeurQuantiteModule Module {
			get {return (SaisieValeurQuantiteModule)InternalModule;}
			set {InternalModule = value;}
		}

		#endregion Module

		#region Events

		/// <summary>
		/// Avant le changement d'élément sélectionné dans la liste déroulante
		/// Suppression des colonnes du datagrid
		/// </summary>
		void Module_ModeleActiviteSelectionneChanging(object sender, ValueChangingCancelEventArgs e) {
			if (e.OldValue != null) {
				// Rows are detached first so the grid holds no items while columns are removed and
				// rebuilt; the changed handler reattaches them.
				xGridSaisie.ItemsSource = null;

				ModeleQuantiteUIView oldView = (ModeleQuantiteUIView)e.OldValue;
				ModeleQuantiteUI s = ((ModeleQuantiteUI)oldView.Entity);
				SupprimerColonnes(s);
			}
		}

		/// <summary>
		/// Lors du changement d'élément sélectionné dans la liste déroulante
		/// Recréation des colonnes du datagrid
		/// </summary>
		void Module_ModeleActiviteSelectionneChanged(object sender, ValueChangedEventArgs e) {
			ModeleQuantiteUIView modele = (ModeleQuantiteUIView)e.NewValue;

			if (modele != null) {
				CreerColonnes(modele.Entity);
			}
			// The grid is rebound even when the new model is null, so rows show again without
			// model columns.
			xGridSaisie.ItemsSource = this.Module.CurrentItems;
		}

		private void CreerColonnes(ModeleQuantiteUI modele) {
			for (int i = 0; i < modele.ListeColonne.Count; i++) {
				ExtendedDataGridTextColumn col = new ExtendedDataGridTextColumn();

				ColonneQuantiteUI ms = modele.ListeColonne[i];
				col.Header = ms.Libelle;
				col.InputFormatText = ModeleQuantiteUIRules.ObtenirFormatSaisie(ms.Format);
				col.FormatText = ModeleQuantiteUIRules.ObtenirFormatAffichage(col.InputFormatText);

				// Each column binds by position into the row's cells: the column at index 2 reads
				// "ListeCellule[2].Valeur". The column order must therefore match the cell order,
				// and the invariant culture keeps the index digits the same under any locale.
				ExtendedDataGridHelper.SetDataLink(col, new DataLink(string.Format(System.Globalization.CultureInfo.InvariantCulture, "ListeCellule[{0}].Valeur", i)));
				// Whether a cell can be edited comes from the same indexed cell's right type.
				col.CellOverrideRightTypeBinding=new Binding(string.Format(System.Globalization.CultureInfo.InvariantCulture, "ListeCellule[{0}].EstModifiableRightType", i));
				col.CellForegroundBinding = new Binding("CouleurLigneCaractere");

				xGridSaisie.Columns.Add(col);

			}
		}

		private void SupprimerColonnes(ModeleQuantiteUI modele) {
			foreach (ColonneQuantiteUI col in modele.ListeColonne) {
				// Columns are matched by header text, not by reference. If two model columns share
				// a label, each pass removes the first remaining column with that header.
				var complexColumn = xGridSaisie.Columns.FirstOrDefault(c => c.Header.Equals(col.Libelle));
				if (complexColumn != null) {
					xGridSaisie.Columns.Remove(complexColumn);
				}
			}
		}
		#endregion Events
	}
}
