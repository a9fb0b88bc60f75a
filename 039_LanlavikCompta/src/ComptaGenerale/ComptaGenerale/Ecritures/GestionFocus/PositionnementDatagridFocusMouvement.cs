namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus
{
	/// <summary>
	/// Fournit un dispatch des comportements concernant la datagrid des mouvements de la saisie des écritures
	/// </summary>
	public class PositionnementDatagridFocusMouvement : PositionnementDatagridFocusBase<SaisieEcriColonneFocalisableMouvement>
	{
		/// <summary>
		/// constructeur
		/// </summary>
		/// <param name="positionnement">Positionnement focus associe a la datagrid</param>
		public PositionnementDatagridFocusMouvement(PositionnementFocusBase<SaisieEcriColonneFocalisableMouvement> positionnement)
			: base(positionnement)
		{
		}

		/// <summary>
		/// Grille pour laquelle sont appliquee les regles de focalisation
		/// </summary>
		protected override SaisieEcritureGrille Grille
		{
			get { return SaisieEcritureGrille.Mouvement; }
		}
	}
}
