using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Lanlavik.Windows.Controls;
using Microsoft.Windows.Controls;
using Lanlavik.Rights;
using Lanlavik.ComponentModel;
using DataGridCell = Microsoft.Windows.Controls.DataGridCell;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIControls
{
	/// <summary>
	/// A lookup column whose cells host an ActiviteControl. The mode decides whether the cells edit
	/// an activity code or id, or a list of allocations.
	/// </summary>
	public class ActiviteDataGridColumn : ExtendedDataGridLookupColumn
	{
		/// <summary>
		/// Désigne le mode de fonctionnement des colonnes <see cref="ActiviteDataGridColumn"/>.
		/// </summary>
		public static readonly DependencyProperty ModeProperty = DependencyProperty.Register("Mode",
																												typeof(ActiviteControlMode),
																												typeof(ActiviteDataGridColumn),
																												new PropertyMetadata(ActiviteControlMode.Selection, new PropertyChangedCallback(ModeProperty_Changed)));

		/// <summary>
		/// Désigne si on s'appuie sur le paramétrage de découpe dans la zone de texte de la cellule.
		/// </summary>
		public static readonly DependencyProperty GererDecoupeProperty = DependencyProperty.Register("GererDecoupe",
																												typeof(bool),
																												typeof(ActiviteDataGridColumn),
																												new PropertyMetadata(false));

		/// <summary>
		/// Désigne si la saisie libre d'une activité masque est autorisée. Cette propriété n'a d'effets que pour un axe qui autorise les activités masque.
		/// </summary>
		public static readonly DependencyProperty AutoriseSaisieMasqueProperty = DependencyProperty.Register("AutoriseSaisieMasque",
																												typeof(bool),
																												typeof(ActiviteDataGridColumn),
																												new PropertyMetadata(false));

		/// <summary>
		/// Couplage du droit en non modification de la cellule lorsque le droit de l'utilisateur est inférieur au droit associé.
		/// </summary>
		public static readonly DependencyProperty BoutonRepartitionRightTypeProperty = DependencyProperty.Register("BoutonRepartitionRightType",
																												typeof(RightType),
																												typeof(ActiviteDataGridColumn),
																												new PropertyMetadata(RightType.Hidden));

		/// <summary>
		/// Provider du module contenant la colonne d'activités
		/// </summary>
		public static readonly DependencyProperty ContexteModuleProperty = DependencyProperty.Register("ContexteModule",
																												typeof(IObjectProvider),
																												typeof(ActiviteDataGridColumn),
																												new PropertyMetadata());

		/// <summary>
		/// This is passed to each ActiviteControl when the control is created.
		/// </summary>
		public static readonly DependencyProperty ActiviteIdIsNullableProperty = DependencyProperty.Register("ActiviteIdIsNullable",
																												typeof(bool),
																												typeof(ActiviteDataGridColumn),
																												new PropertyMetadata(false));

		#region champs
		/// <summary>
		/// Control de la cellule courante en cours d'édition
		/// </summary>
		private ActiviteControl _currentControl;

		private Binding _contexteExerciceIdBinding;
		private Binding _contexteDossierIdBinding;
		private Binding _contexteDomaineIdBinding;
		private Binding _contexteAxeIdBinding;
		private Binding _activiteIdBinding;
		private Binding _codeActiviteBinding;
		private Binding _listeAffectationsBinding;
		private Binding _compteAffectationBinding;
		private Binding _forcerMasquageFiligraneBinding;
		private Binding _forcerAffichagePourcentBinding;

		#endregion champs
		/// <summary>
		/// Colonne permettant la saisie ou la selection d'une activité
		/// </summary>
		public ActiviteDataGridColumn() : base()
		{
			this.ToggleButtonPosition = Windows.Controls.ToggleButtonPosition.Right;			
			// A non-null key binding exists from construction. CheckKindSelectedKeyBinding
			// replaces it the first time a cell is generated.
			this.SelectedKeyBinding = new Binding("FakeBinding") { RelativeSource = new RelativeSource(RelativeSourceMode.Self) };
		}

		protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
		{
			// This must run before the base call so that Kind and SelectedKeyBinding are in place
			// when the base builds its element. It only acts while Kind is null.
			CheckKindSelectedKeyBinding();
			base.GenerateElement(cell, dataItem);
			return CreateActiviteControl(cell, false, null);
		}

		protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
		{
			// On est en train de changer de page alors que le USC est encore affiché...
			if (_currentControl != null)
			{
				// The flag is raised only while the previous editing control is detached from its
				// row. The finally block resets it even if clearing throws, so the control never
				// stays in the reset state.
				_currentControl._isInResetDataContextBinding = true;
				try
				{
					// The DataContext binding is removed before the value is nulled. Otherwise the
					// binding to the cell could push the old row back in.
					BindingOperations.ClearBinding(_currentControl, FrameworkElement.DataContextProperty);
					if (_currentControl.DataContext != null)
					{
						_currentControl.DataContext = null;
					}
				}
				finally
				{
					_currentControl._isInResetDataContextBinding = false;
				}
			}

			CheckKindSelectedKeyBinding();
			FrameworkElement element = base.GenerateEditingElement(cell, dataItem);
			Lookup lookup = element as Lookup;
			if (lookup != null)
			{
				ActiviteControl control = CreateActiviteControl(cell, true, lookup);
				_currentControl = control;
			    return control;
			}

			// A non-Lookup editing element is returned as is, and _currentControl still points to
			// the previous control.
			return element;
		}


		private ActiviteControl CreateActiviteControl(DataGridCell cell, bool isEditingElement, Lookup lookup)
		{		   
            // Création de l'élément (ActiviteControl).
            ActiviteControlEditMode activiteControlEditMode = ActiviteControlEditMode.CellEditMode;
            if (isEditingElement)
            {
			    activiteControlEditMode = ActiviteControlEditMode.CellEditMode;
            }
            else
            {
                activiteControlEditMode = ActiviteControlEditMode.CellNotEditMode;
            }

            var control = new ActiviteControl(activiteControlEditMode, Mode);

			// on essaye de recuperer le ContexteModule dans le datacontext du datagrid.
			if (ContexteModule == null)
			{
                IObjectProvider provider = ((FrameworkElement)this.DataGridOwner).DataContext as IObjectProvider;
                // The provider is stored on the column, so an explicitly set ContexteModule is
                // never overridden and the DataGrid is only queried while none is set.
                if (provider != null)
				{
					ContexteModule = provider;
				}
			}

			control.ContexteModule = ContexteModule;
			control.GererDecoupe = GererDecoupe;
			// GererDecoupe and ActiviteIdIsNullable are copied at creation, so later changes only
			// reach cells generated afterwards.
			control.ActiviteIdIsNullable = ActiviteIdIsNullable;
			// This is computed when the control is created. Reordering columns afterwards does not
			// update existing cells.
			control.IsLastColumnInGrid = (this.DisplayIndex == this.DataGridOwner.Columns.Count - 1);

			// COMPTA_V24 - JIRA 14476 : ajout du datacontext pour la colonne activite du detail des piece dans le datagrid de saisite comptable.
			// on retrouve ainsi la piece correspondant a chaque ligne de la grille
			var binding = new Binding("DataContext");
			binding.Source = cell;
			control.SetBinding(FrameworkElement.DataContextProperty, binding);

			if (isEditingElement && lookup != null)
			{
				// The base key binding is removed before the lookup is handed to the control. From
				// then on the lookup's key is not bound directly to the row.
				BindingOperations.ClearBinding(lookup, Lookup.SelectedKeyProperty);
				control.Lookup = lookup;
			}

			SetBindings(control);

			return control;
		}


		private void SetBindings(ActiviteControl control)
		{
			ActiviteControlHelper.ApplyBinding(control, ActiviteControl.ContexteDossierIdProperty, ContexteDossierIdBinding);
			ActiviteControlHelper.ApplyBinding(control, ActiviteControl.ContexteExerciceIdProperty, ContexteExerciceIdBinding);
			ActiviteControlHelper.ApplyBinding(control, ActiviteControl.ContexteAxeIdProperty, ContexteAxeIdBinding);

			// The domain is optional. Dossier, exercice and axe are always passed to ApplyBinding.
			if (ContexteDomaineIdBinding != null)
			{
				ActiviteControlHelper.ApplyBinding(control, ActiviteControl.ContexteDomaineIdProperty, ContexteDomaineIdBinding);
			}

			// Affectation mode binds the allocation list, the account and the display flags
			// instead of the code and the id. In the other modes the code and the id are bound
			// only when they are set.
			if (Mode != ActiviteControlMode.Affectation)
			{
				if (CodeActiviteBinding != null)
				{
					ActiviteControlHelper.ApplyBinding(control, ActiviteControl.CodeActiviteProperty, CodeActiviteBinding);
				}

				if (ActiviteIdBinding != null)
				{
					ActiviteControlHelper.ApplyBinding(control, ActiviteControl.ActiviteIdProperty, ActiviteIdBinding);
				}
			}
			else
			{
				ActiviteControlHelper.ApplyBinding(control, ActiviteControl.ForcerMasquageFiligraneProperty, ForcerMasquageFiligraneBinding);
				ActiviteControlHelper.ApplyBinding(control, ActiviteControl.ForcerAffichagePourcentProperty, ForcerAffichagePourcentBinding);
				ActiviteControlHelper.ApplyBinding(control, ActiviteControl.CompteAffectationIdProperty, CompteAffectationBinding);
				ActiviteControlHelper.ApplyBinding(control, ActiviteControl.ListeAffectationsProperty, ListeAffectationsBinding);
			}

			// Each style binding is applied only when configured, which leaves the control's own
			// values otherwise.
			if (CellFontStyleBinding != null)
			{
				control.SetBinding(TextBox.FontStyleProperty, this.CellFontStyleBinding);
			}
			if (CellFontWeightBinding != null)
			{
				control.SetBinding(TextBox.FontWeightProperty, this.CellFontWeightBinding);
			}
			if (CellForegroundBinding != null)
			{
				control.SetBinding(TextBox.ForegroundProperty, this.CellForegroundBinding);
			}
			if (CellBackgroundBinding != null)
			{
				control.SetBinding(TextBox.BackgroundProperty, this.CellBackgroundBinding);
			}
		}

		private void CheckKindSelectedKeyBinding()
		{
			if (this.Kind == null)
			{
				this.Kind = ActiviteControlHelper.GetLookupKind(CodeActiviteBinding, ActiviteIdBinding);

				// A code binding takes precedence over an id binding as the source of the selected
				// key.
				if (CodeActiviteBinding != null)
				{
					this.SelectedKeyBinding = ActiviteControlHelper.GetCopyBinding(CodeActiviteBinding);
				}
				else
				{
					this.SelectedKeyBinding = ActiviteControlHelper.GetCopyBinding(ActiviteIdBinding);
				}

				// En mode Affectation, on doit construire le SelectedKeyBinding comme si on avait la colonne ActiviteId
				// sinon on se retrouve sans SelectedKeyBinding dans le cas ou le CodeBinding ne serait pas défini... 
				// Ce qui aurait comme conséquence de ne pas mettre à jour les ActiviteComplementaire
				// cf CriteresAffectation...
				if (this.Mode == ActiviteControlMode.Affectation && this.SelectedKeyBinding == null) // Inutile de faire ce bind si déjà rempli !
				{
					// Fallback order: SortBinding first, then ListeAffectationsBinding.
					Binding bindingForSelectedKey = ActiviteControlHelper.GetCopyBinding(this.SortBinding);
					if (bindingForSelectedKey == null)
					{
						bindingForSelectedKey = ActiviteControlHelper.GetCopyBinding(this.ListeAffectationsBinding);
					}

					this.SelectedKeyBinding = bindingForSelectedKey;
				}

				this.UpdateColumnParam();
			}
		}

		#region propriétés de dépendances
		public ActiviteControlMode Mode
		{
			get { return (ActiviteControlMode)GetValue(ModeProperty); }
			set { SetValue(ModeProperty, value); }
		}

		private static void ModeProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ActiviteDataGridColumn column = (ActiviteDataGridColumn)d;

			// Si on passe en mode Affectation, on recrée toutes les cellules en mode Affectation.
			if ((((ActiviteControlMode)e.NewValue) == ActiviteControlMode.Affectation) ||
				(((ActiviteControlMode)e.OldValue) == ActiviteControlMode.Affectation))
			{
				foreach (WeakReference item in column.Cells)
				{
					DataGridCell cell = item.Target as DataGridCell;
					ActiviteControl control = cell != null ? cell.Content as ActiviteControl : null;

					if (control != null)
					{
						// Editing cells keep their existing Lookup. Display cells are rebuilt
						// without one.
						cell.Content = column.CreateActiviteControl(cell, cell.IsEditing, cell.IsEditing ? control.Lookup : null);
					}
				}
			}
		}

		public bool GererDecoupe
		{
			get { return (bool)GetValue(GererDecoupeProperty); }
			set { SetValue(GererDecoupeProperty, value); }
		}

		public bool AutoriseSaisieMasque
		{
			get { return (bool)GetValue(AutoriseSaisieMasqueProperty); }
			set { SetValue(AutoriseSaisieMasqueProperty, value); }
		}

		public RightType BoutonRepartitionRightType
		{
			get { return (RightType)GetValue(BoutonRepartitionRightTypeProperty); }
			set { SetValue(BoutonRepartitionRightTypeProperty, value); }
		}

		/// <summary>
		/// Provider du module contenant la colonne d'activités
		/// </summary>
		public IObjectProvider ContexteModule
		{
			get { return (IObjectProvider)GetValue(ContexteModuleProperty); }
			set { SetValue(ContexteModuleProperty, value); }
		}
		#endregion

		public Binding ContexteExerciceIdBinding
		{
			get { return _contexteExerciceIdBinding; }
			set { _contexteExerciceIdBinding = value; }
		}

		public Binding ContexteDossierIdBinding
		{
			get { return _contexteDossierIdBinding; }
			set { _contexteDossierIdBinding = value; }
		}

		public Binding ContexteDomaineIdBinding
		{
			get { return _contexteDomaineIdBinding; }
			set { _contexteDomaineIdBinding = value; }
		}

		public Binding ContexteAxeIdBinding
		{
			get { return _contexteAxeIdBinding; }
			set { _contexteAxeIdBinding = value; }
		}

		public Binding ActiviteIdBinding
		{
			get { return _activiteIdBinding; }
			set
			{
				_activiteIdBinding = value;
				// The value must not be null, since the setter dereferences it. WPF refuses
				// changes to a Binding once it is in use, so set this before any cell is
				// generated.
				if (_activiteIdBinding.Mode != BindingMode.TwoWay)
				{
					_activiteIdBinding.Mode = BindingMode.TwoWay;
				}

				// TwoWay with PropertyChanged pushes each change of the id to the row immediately
				// rather than when focus is lost.
				_activiteIdBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
			}
		}

		public Binding CodeActiviteBinding
		{
			get { return _codeActiviteBinding; }
			set
			{
				_codeActiviteBinding = value;
				// Same rules as ActiviteIdBinding: the value must not be null, and it must be set
				// before first use.
				if (_codeActiviteBinding.Mode != BindingMode.TwoWay)
				{
					_codeActiviteBinding.Mode = BindingMode.TwoWay;
				}

				_codeActiviteBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
			}
		}

		public bool ActiviteIdIsNullable
		{
			get { return (bool)GetValue(ActiviteIdIsNullableProperty); }
			set { SetValue(ActiviteIdIsNullableProperty, value); }
		}

		public Binding ListeAffectationsBinding
		{
			get { return _listeAffectationsBinding; }
			set { _listeAffectationsBinding = value; }
		}

		public Binding CompteAffectationBinding
		{
			get { return _compteAffectationBinding; }
			set { _compteAffectationBinding = value; }
		}

		public Binding ForcerMasquageFiligraneBinding
		{
			get { return _forcerMasquageFiligraneBinding; }
			set { _forcerMasquageFiligraneBinding = value; }
		}

		public Binding ForcerAffichagePourcentBinding
		{
			get { return _forcerAffichagePourcentBinding; }
			set { _forcerAffichagePourcentBinding = value; }
		}

		#region Override

		protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
		{
			object result = base.PrepareCellForEdit(editingElement, editingEventArgs);
			// Focus goes to the last editing control that was created, not necessarily to
			// editingElement.
			if (_currentControl != null)
			{
				_currentControl.Focus();
			}

			return result;
		}

		protected override bool CommitCellEdit(FrameworkElement editingElement)
		{
			ActiviteControl control = editingElement as ActiviteControl;
			// The base commit runs first. A control still in error gets focus back and the commit
			// is refused, which keeps the cell in edit.
			bool commitOk = base.CommitCellEdit(editingElement);
			if (commitOk && control != null && control.HasError)
			{
				control.Focus();
				return false;
			}
			//RAZ de selectedKey pour réinits data grid si erreur, on fait le commit du lookup pour le cas d'un ancien code ou activité
			else if (control != null && control.Lookup != null)
			{
				// The lookup's own commit result replaces the first one, including when that first
				// commit failed.
				commitOk = base.CommitCellEdit(control.Lookup);
			}

			return commitOk;
		}
		#endregion

		#region IClipboardHost Members

		public override object OnCopyingCellClipboardContent(object item)
		{
			// Pour connaître la valeur de la cellule
			// on crée une ActiviteControl en tant que datacontext de la cellule
			// et on lit sa propriété CodeActivite.
			ActiviteControl node = new ActiviteControl(ActiviteControlEditMode.CellNotEditMode, this.Mode);
			// The row item is set directly as DataContext, with no cell, and the same bindings as
			// a display cell are applied so that CodeActivite can be read synchronously.
			node.DataContext = item;
			node.ContexteModule = ContexteModule;
			node.GererDecoupe = this.GererDecoupe;
			node.ActiviteIdIsNullable = ActiviteIdIsNullable;
			SetBindings(node);

			// In Affectation mode SetBindings does not bind CodeActivite, so the value copied is
			// whatever the control holds without that binding.
			string codeActivite = node.CodeActivite;
			node = null;

			return codeActivite;
		}

		#endregion
	}
}
