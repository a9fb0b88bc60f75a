using System.Windows;
using System.Windows.Media;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIControls
{
	/// <summary>
	/// Texte d'une cellule de colonne d'activités (<see cref="ActiviteDataGridColumn"/>) : il porte les fonds des lignes
	/// paires et impaires, et la fonction analytique peut y être désactivée.
	/// </summary>
	public class ActiviteDataGridCell : ExtendedTextBlock
	{
		/// <summary>
		/// Identifie la propriété EvenRowBrush.
		/// </summary>
		public static readonly DependencyProperty EvenRowBrushProperty = DependencyProperty.Register("EvenRowBrush",
			typeof(Brush), typeof(ActiviteDataGridCell), new PropertyMetadata(null));

		/// <summary>
		/// Identifie la propriété OddRowBrush.
		/// </summary>
		public static readonly DependencyProperty OddRowBrushProperty = DependencyProperty.Register("OddRowBrush",
			typeof(Brush), typeof(ActiviteDataGridCell), new PropertyMetadata(null));

		/// <summary>
		/// Identifie la propriété IsFunctionnalityEnabled.
		/// </summary>
		public static readonly DependencyProperty IsFunctionnalityEnabledProperty = DependencyProperty.Register("IsFunctionnalityEnabled",
			typeof(bool), typeof(ActiviteDataGridCell), new PropertyMetadata(true, (d, e) => ((UIElement)d).IsEnabled = (bool)e.NewValue));

		/// <summary>
		/// Fond de la cellule sur une ligne paire.
		/// </summary>
		public Brush EvenRowBrush
		{
			get { return (Brush)GetValue(EvenRowBrushProperty); }
			set { SetValue(EvenRowBrushProperty, value); }
		}

		/// <summary>
		/// Fond de la cellule sur une ligne impaire.
		/// </summary>
		public Brush OddRowBrush
		{
			get { return (Brush)GetValue(OddRowBrushProperty); }
			set { SetValue(OddRowBrushProperty, value); }
		}

		/// <summary>
		/// Indique si la fonction analytique de la cellule est active (la cellule est désactivée sinon).
		/// </summary>
		public bool IsFunctionnalityEnabled
		{
			get { return (bool)GetValue(IsFunctionnalityEnabledProperty); }
			set { SetValue(IsFunctionnalityEnabledProperty, value); }
		}
	}
}
