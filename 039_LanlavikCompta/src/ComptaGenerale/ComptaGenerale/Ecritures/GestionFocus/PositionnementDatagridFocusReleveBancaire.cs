using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus
{
	/// <summary>
	/// Fournit un dispatch des comportements concernant la datagrid des écritures du module Ecriture (colonne focalisable ou non, event...)
	/// </summary>
	public class PositionnementDatagridFocusReleveBancaire : PositionnementDatagridFocusBase<SaisieReleveBancaireColonneFocalisableEcri>
	{
		/// <summary>
		/// constructeur
		/// </summary>
		/// <param name="positionnementEcri">Positionnement focus associe a la datagrid</param>
		public PositionnementDatagridFocusReleveBancaire(PositionnementFocusBase<SaisieReleveBancaireColonneFocalisableEcri> positionnementEcri)
			: base(positionnementEcri)
		{
		}

		/// <summary>
		/// Grille pour laquelle sont appliquee les regles de focalisation
		/// </summary>
		protected override SaisieEcritureGrille Grille
		{
			get
			{
				// Relevé bancaire rows are placed in the entry grid, so the focus rules of that
				// grid apply.
				return SaisieEcritureGrille.Ecriture;
			}
		}
	}
}
