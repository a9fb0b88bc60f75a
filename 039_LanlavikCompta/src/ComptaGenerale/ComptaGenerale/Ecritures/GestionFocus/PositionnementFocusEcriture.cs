using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus
{
	/// <summary>
	/// Fournit le mécanisme de positionnement du focus dans la grille des écritures
	/// via un EcritureUIView et une colonne focalisable
	/// </summary>
	public class PositionnementFocusEcriture : PositionnementFocusBase<SaisieEcriColonneFocalisableEcriture>
	{
		/// <summary>
		/// constructeur
		/// </summary>
		/// <param name="contexte">l'écriture sur laquelle doit s'effectuer le positionnement</param>
		/// <param name="colonneFocalisable">Colonne sur laquelle doit s'effectuer le focus</param>
		public PositionnementFocusEcriture(EcritureUIView contexte, SaisieEcriColonneFocalisableEcriture colonneFocalisable)
			: base(contexte, colonneFocalisable)
		{
		}

		/// <summary>
		/// Renvoie la colonne de la datagrid correspondant à la colonne focalisable
		/// </summary>
		/// <param name="dg">Datagrid</param>
		/// <returns>colonne recherchee</returns>
		public override Microsoft.Windows.Controls.DataGridColumn DonnerColonne(Microsoft.Windows.Controls.DataGrid dg)
		{
			return CorrespondanceColonneDataGridFocusBase<CorrespondanceColonneEcritureDataGridFocus, SaisieEcriColonneFocalisableEcriture>.DonnerColonne(dg, this.ColonneFocalisable);
		}
	}
}
