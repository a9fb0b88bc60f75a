using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus
{
	/// <summary>
	/// Classe static de création des PositionnementDatagridFocus
	/// </summary>
	public static class PositionnementDatagridBuilder
	{
		/// <summary>
		/// Création d'un PositionnementDatagridFocusEcriture
		/// </summary>
		/// <param name="contexte">Instance du contexte passé lors de la création du positionnement</param>
		/// <param name="colonne">La colonne focalisable</param>
		/// <returns>Objet contenant les info le Focus dans une datagrid</returns>
		public static ISaisieEcriturePositionnementFocus CreerPositionnementEcriture(EcritureUIView contexte, SaisieEcriColonneFocalisableEcriture colonne)
		{
			// Each factory wraps the focus position of its row kind in the grid-level object that
			// applies it.
			return new PositionnementDatagridFocusEcriture(new PositionnementFocusEcriture(contexte, colonne));
		}
		/// <summary>
		/// Création d'un PositionnementDatagridFocusMouvement
		/// </summary>
		/// <param name="contexte">Instance du contexte passé lors de la création du positionnement</param>
		/// <param name="colonne">La colonne focalisable</param>
		/// <returns>Objet contenant les info le Focus dans une datagrid</returns>
		public static ISaisieEcriturePositionnementFocus CreerPositionnementMouvement(MouvementUIView contexte, SaisieEcriColonneFocalisableMouvement colonne)
		{
			return new PositionnementDatagridFocusMouvement(new PositionnementFocusMouvement(contexte, colonne));
		}

		/// <summary>
		/// Création d'un PositionnementDatagridFocusReleveBancaire
		/// </summary>
		/// <param name="contexte">Instance du contexte passé lors de la création du positionnement</param>
		/// <param name="colonne">La colonne focalisable</param>
		/// <returns>Objet contenant les info le Focus dans une datagrid</returns>
		public static ISaisieEcriturePositionnementFocus CreerPositionnementReleveBancaire(EcritureUIView contexte, SaisieReleveBancaireColonneFocalisableEcri colonne)
		{
			// A relevé bancaire focus takes an entry row as context but uses its own column enum,
			// which is distinct from the entry enum.
			return new PositionnementDatagridFocusReleveBancaire(new PositionnementFocusReleveBancaire(contexte, colonne));
		}
	}
}
