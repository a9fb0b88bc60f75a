namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus
{
	/// <summary>
	/// Fournit un dispatch des comportements concernant la datagrid des ecritures de la saisie des écritures
	/// </summary>
	public class PositionnementDatagridFocusEcriture : PositionnementDatagridFocusBase<SaisieEcriColonneFocalisableEcriture>
	{
		/// <summary>
		/// constructeur
		/// </summary>
		/// <param name="positionnement">Positionnement focus associe a la datagrid</param>
		public PositionnementDatagridFocusEcriture(PositionnementFocusBase<SaisieEcriColonneFocalisableEcriture> positionnement)
			: base(positionnement)
		{
		}

		/// <summary>
		/// Grille pour laquelle sont appliquee les regles de focalisation
		/// </summary>
		protected override SaisieEcritureGrille Grille
		{
			get { return SaisieEcritureGrille.Ecriture; }
		}
	}
}
