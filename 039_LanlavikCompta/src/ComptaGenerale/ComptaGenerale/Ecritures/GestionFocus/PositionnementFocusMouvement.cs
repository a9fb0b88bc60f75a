using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus
{
	/// <summary>
	/// Fournit le mécanisme de positionnement du focus dans la grille des mouvements
	/// via un MouvementUIView et une colonne focalisable
	/// </summary>
	public class PositionnementFocusMouvement : PositionnementFocusBase<SaisieEcriColonneFocalisableMouvement>
	{
		/// <summary>
		/// constructeur
		/// </summary>
		/// <param name="contexte">le mouvement sur lequel doit s'effectuer le positionnement</param>
		/// <param name="colonneFocalisable">Colonne sur laquelle doit s'effectuer le focus</param>
		public PositionnementFocusMouvement(MouvementUIView contexte, SaisieEcriColonneFocalisableMouvement colonneFocalisable)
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
			return CorrespondanceColonneDataGridFocusBase<CorrespondanceColonneMouvementDataGridFocus, SaisieEcriColonneFocalisableMouvement>.DonnerColonne(dg, this.ColonneFocalisable);
		}
	}
}
