#region Usings

using System.Windows;

using Lanlavik.Windows;
using Microsoft.Windows.Controls;

#endregion

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Interaction logic for GrilleDonneeDefinition.xaml
	/// </summary>
	public partial class GrilleDonneeDefinition : UIFormBase
	{
		#region CTOR

		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public GrilleDonneeDefinition()
		{
			// Initialisation des composants
			InitializeComponent();
		}

		#endregion

		#region Propriétés

		/// <summary>
		/// Champs de dépendance pour la propriété SelectionMode
		/// </summary>
		public static readonly DependencyProperty SelectionModeProperty =
			DependencyProperty.Register(
				"SelectionMode",
				typeof(DataGridSelectionMode),
				typeof(GrilleDonneeDefinition),
				new UIPropertyMetadata(DataGridSelectionMode.Extended));

		/// <summary>
		/// Propriété CLR SelectionMode pour la gestion de la sélection multiple
		/// </summary>
		public DataGridSelectionMode SelectionMode
		{
			get
			{
				// Defaults to Extended, so several data definitions can be selected at once unless
				// a host sets Single.
				return (DataGridSelectionMode)GetValue(SelectionModeProperty);
			}

			set
			{
				// Goes through the dependency property so bindings and styles on SelectionMode
				// keep working; logic placed in this setter is skipped when WPF sets the value
				// directly.
				SetValue(SelectionModeProperty, value);
			}
		}

		/// <summary>
		/// Champs de dépendance pour la propriété RowInSelection
		/// </summary>
		public static readonly DependencyProperty RowInSelectionProperty =
			DependencyProperty.Register(
				"RowInSelection",
				typeof(bool),
				typeof(GrilleDonneeDefinition),
				new PropertyMetadata(true));

		/// <summary>
		/// Propriété CLR RowInSelection pour la gestion de des ligne en mode sélection
		/// </summary>
		public bool RowInSelection
		{
			get
			{
				// Defaults to true; the value is only stored here and carries no logic in this
				// class.
				return (bool)GetValue(RowInSelectionProperty);
			}

			set
			{
				SetValue(RowInSelectionProperty, value);
			}
		}

		/// <summary>
		/// Champs de dépendance pour la propriété ParametrageGrilleEstAccessible
		/// </summary>
		public static readonly DependencyProperty ParametrageGrilleEstAccessibleProperty =
			DependencyProperty.Register(
				"ParametrageGrilleEstAccessible",
				typeof(bool),
				typeof(GrilleDonneeDefinition),
				new UIPropertyMetadata(false));

		/// <summary>
		/// Propriété CLR ParametrageGrilleEstAccessible Le déplacement dans les lignes et les colonnes de la grille ne se fait pas de manière conventionelle.
		/// </summary>
		public bool ParametrageGrilleEstAccessible
		{
			get
			{
				// Defaults to false. When true, moving between rows and columns of the grid does
				// not follow the usual order, so a host turning it on must expect unconventional
				// navigation.
				return (bool)GetValue(ParametrageGrilleEstAccessibleProperty);
			}

			set
			{
				SetValue(ParametrageGrilleEstAccessibleProperty, value);
			}
		}

		#endregion
	}
}
