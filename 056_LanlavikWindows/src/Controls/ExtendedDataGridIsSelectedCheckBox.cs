/*
 * Checkboxes placed in data grid row headers let the user toggle a row's selection through the
 * owning grid. They also carry a context menu that can offer select all, unselect all and reverse
 * selection. The abstract base owns the menu logic and calls IsSelectedCheckBoxExecuted on a
 * focused click. The subclass supplies Item and DataGridOwner from the row header it finds when
 * its template is applied. Each menu rebuild checks the grid's ShowContextMenuSelectionOptions and
 * adds or removes the selection actions to match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Lanlavik.Windows.Controls
{
	#region ExtendedDataGridIsSelectedCheckBoxBase
	/// <summary>
	/// Checkbox dans une prise de selection des lignes de la grid.
	/// La propriété IsSelected de la grid ne doit plus être uitlisée.
	/// </summary>
	internal abstract class ExtendedDataGridIsSelectedCheckBoxBase : CheckBox, IContextMenuInternal
	{
		#region ContextMenu bidouille + CheckButton + ContextmenuEvents

		/// <summary>
		/// Receives the current ContextMenu and the internal menu in CheckBuildContextMenu; its
		/// result replaces base.ContextMenu.
		/// </summary>
		private Lanlavik.Windows.Controls.Internal.ContextualMenuBuilder _contextualMenuBuilder = new Lanlavik.Windows.Controls.Internal.ContextualMenuBuilder();
		private System.Windows.Controls.ContextMenu _contextMenuInternal = null;
		/// <summary>
		/// Built once on first use, so the grid commands read at that moment stay bound to the
		/// three actions afterwards.
		/// </summary>
		private List<Lanlavik.Windows.Input.Action> _selectionActions = null;

		static ExtendedDataGridIsSelectedCheckBoxBase()
		{
			//force l'utilisation du clavier pour les DataGridIsSelectedCheckbox. La grille reste en setting de base IsTabStop.
			IsTabStopProperty.OverrideMetadata(typeof(ExtendedDataGridIsSelectedCheckBoxBase), new FrameworkPropertyMetadata(false));
		}

		#region events handler des actions des menus

		void IContextMenuInternal.CheckBuildContextMenu()
		{
			// Removal runs before the build so switched-off actions are not passed to the builder,
			// and adding runs after it to restore them when the option is on. Reading
			// ContextMenuInternal in the build call creates the internal menu before the add step
			// reads its backing field.
			IfNecessaryEnsureSelectionActionsRemoved();
			base.ContextMenu = _contextualMenuBuilder.BuildContextMenu(this.ContextMenu, this.ContextMenuInternal);
			IfNecessaryEnsureSelectionActionsAdded();
		}

		internal ContextMenu ContextMenuInternal
		{
			get
			{
				// The first access also appends the selection actions when the grid asks for them.
				if (_contextMenuInternal == null)
				{
					_contextMenuInternal = new ContextMenu() { Name = "ExtendedDataGridIsSelectedCheckBoxContextMenu", Uid = "ExtendedDataGridIsSelectedCheckBoxContextMenu" };
					IfNecessaryEnsureSelectionActionsAdded();
				}
				return _contextMenuInternal;
			}
		}

		private void IfNecessaryEnsureSelectionActionsAdded()
		{
			// The first action stands for all three: if it is already present nothing is added, so
			// repeated rebuilds never duplicate entries. Short-circuiting means SelectionActions
			// is only evaluated once the owner exists and the option is on.
			if (this.DataGridOwner != null && this.DataGridOwner.ShowContextMenuSelectionOptions && !_contextMenuInternal.Items.Contains(this.SelectionActions.FirstOrDefault()))
			{
				foreach (Lanlavik.Windows.Input.Action action in this.SelectionActions)
				{
					_contextMenuInternal.Items.Add(action);
				}
			}
		}

		private void IfNecessaryEnsureSelectionActionsRemoved()
		{
			if (this.DataGridOwner != null && !this.DataGridOwner.ShowContextMenuSelectionOptions && this.ContextMenu != null)
			{
				// As on the add path, the presence of the first action is taken to mean all three
				// are present.
				if (this.ContextMenuInternal.Items.Contains(this.SelectionActions.FirstOrDefault()))
				{
					foreach (Lanlavik.Windows.Input.Action action in this.SelectionActions)
					{
						this.ContextMenuInternal.Items.Remove(action);
					}
				}
			}
		}

		ContextMenu IContextMenuInternal.ContextMenuInternal
		{
			get { return this.ContextMenuInternal; }
		}

		private List<Lanlavik.Windows.Input.Action> SelectionActions
		{
			get
			{
				if (_selectionActions == null)
				{
					// Each action binds to the matching command of the owning grid, so
					// DataGridOwner must be non-null on first access.
					_selectionActions = new List<Lanlavik.Windows.Input.Action>()
                    {
                        new Lanlavik.Windows.Input.Action()
                        {
                            Header = Lanlavik.FrameworkResources.Instance.GetString("Controls.SelectAll"),
                            Command = this.DataGridOwner.SelectedAllCommand,
                            Uid = "x_iActionDG_DefaultContextMenuOption_SelectAll"
                        },
                        new Lanlavik.Windows.Input.Action()
                        {
                            Header = Lanlavik.FrameworkResources.Instance.GetString("Controls.UnselectAll"),
                            Command = this.DataGridOwner.UnselectedAllCommand,
                            Uid = "x_iActionDG_DefaultContextMenuOption_DeselectAll"
                        },
                        new Lanlavik.Windows.Input.Action()
                        {
                            Header = Lanlavik.FrameworkResources.Instance.GetString("Controls.ReverseSelection"),
                            Command = this.DataGridOwner.ReverseSelectionCommand,
                            Uid = "x_iActionDG_DefaultContextMenuOption_ReverseSelection"
                        }
                    };
				}
				return _selectionActions;
			}
		}
		#endregion
		#endregion ContextMenu bidouille + CheckButton

		#region Constructeurs

		#endregion Constructeurs

		#region Properties abstract
		internal abstract object Item { get; }
		internal abstract ExtendedDataGrid DataGridOwner { get; }
		#endregion Properties

		#region methodes abstract
		internal abstract void IsSelectedCheckBoxExecuted();
		#endregion Methodes

		#region Methodes seal

		#region Evenements
		/// <summary>
		/// Gestion du click sur le checkbox d'une ligne.
		/// Appelle IsSelectedCheckBoxExecuted()
		/// </summary>
		protected override void OnClick()
		{
			base.OnClick();

			// base.OnClick has already toggled the check state; the selection is forwarded to the
			// grid only when this checkbox holds focus.
			if (this.IsFocused)
				IsSelectedCheckBoxExecuted();
		}
		#endregion Evenements

		#endregion Methodes seal
	}
	#endregion

	#region ExtendedDataGridIsSelectedCheckBox

	/// <summary>
	/// CheckBox pour mode multiple sélection - housse du DataGridRowHeader
	/// </summary>
	internal class ExtendedDataGridIsSelectedCheckBox : ExtendedDataGridIsSelectedCheckBoxBase
	{
		#region Fields
		/// <summary>
		/// Set by OnApplyTemplate and null until then; Item, RowOwner and DataGridOwner all
		/// dereference it.
		/// </summary>
		private Microsoft.Windows.Controls.Primitives.DataGridRowHeader _rowHeaderOwner = null;
		#endregion Fields

		#region Constructeurs
		/// <summary>
		/// Press mode raises the click on mouse-down rather than on release.
		/// </summary>
		public ExtendedDataGridIsSelectedCheckBox()	{ this.ClickMode = System.Windows.Controls.ClickMode.Press; }
		#endregion Constructeurs

		#region Properties

		private Microsoft.Windows.Controls.Primitives.DataGridRowHeader RowHeaderOwner
		{
			get { return _rowHeaderOwner; }
		}

		private Microsoft.Windows.Controls.DataGridRow RowOwner
		{
			get { return _rowHeaderOwner.ParentRow; }
		}

		internal override object Item
		{
			get { return _rowHeaderOwner.ParentRow.Item; }
		}

		internal override ExtendedDataGrid DataGridOwner
		{
			// Yields null when the row's grid is not an ExtendedDataGrid.
			get { return _rowHeaderOwner.ParentRow.DataGridOwner as ExtendedDataGrid; }
		}
		#endregion Properties

		#region Methodes
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			Microsoft.Windows.Controls.Primitives.DataGridRowHeader rowHeader = null;

			FrameworkElement currentElement = this;
			// Climbs TemplatedParent links until a DataGridRowHeader is found; if the chain ends
			// first, the field is set to null. When the checkbox's templated parent is the row
			// header itself, one step suffices.
			while (rowHeader == null && currentElement != null)
			{
				currentElement = currentElement.TemplatedParent as FrameworkElement;
				if (currentElement != null)
					rowHeader = currentElement as Microsoft.Windows.Controls.Primitives.DataGridRowHeader;
			}

			_rowHeaderOwner = rowHeader;
		}

		internal override void IsSelectedCheckBoxExecuted()
		{
			// Items that do not implement ISelectableObject are ignored; otherwise the grid is
			// asked to force the item's selection.
			Lanlavik.Windows.Data.ISelectableObject selectableObject = Item as Lanlavik.Windows.Data.ISelectableObject;
			if (selectableObject != null)
			{
				this.DataGridOwner.ForceSelectionItem(selectableObject);
			}
		}
		#endregion Methodes
	}
	#endregion ExtendedDataGridIsSelectedCheckBox
}
