using Microsoft.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus
{
	/// <summary>
	/// Classe de base du positionnement du focus dans l'une des grilles de la saisie des écritures :
	/// associe un positionnement (ligne et colonne focalisable) à la grille concernée
	/// </summary>
	/// <typeparam name="TColonne">L'énumération des colonnes focalisables</typeparam>
	public abstract class PositionnementDatagridFocusBase<TColonne> : ISaisieEcriturePositionnementFocus
		where TColonne : struct
	{
		private readonly PositionnementFocusBase<TColonne> _positionnement;

		/// <summary>
		/// constructeur
		/// </summary>
		/// <param name="positionnement">Positionnement focus associe a la datagrid</param>
		protected PositionnementDatagridFocusBase(PositionnementFocusBase<TColonne> positionnement)
		{
			_positionnement = positionnement;
		}

		/// <summary>
		/// Positionnement focus associe a la datagrid
		/// </summary>
		public PositionnementFocusBase<TColonne> Positionnement
		{
			get { return _positionnement; }
		}

		/// <summary>
		/// Grille pour laquelle sont appliquee les regles de focalisation
		/// </summary>
		protected abstract SaisieEcritureGrille Grille { get; }

		/// <summary>
		/// Ligne sur laquelle doit s'effectuer le positionnement
		/// </summary>
		public object Contexte
		{
			get { return _positionnement.Contexte; }
		}

		/// <summary>
		/// Indique si la tabulation doit être annulée.
		/// </summary>
		public bool AnnulerTabulation
		{
			get { return _positionnement.AnnulerTabulation; }
			set { _positionnement.AnnulerTabulation = value; }
		}

		/// <summary>
		/// Renvoie la colonne de la datagrid sur laquelle positionner le focus
		/// </summary>
		/// <param name="dg">Datagrid</param>
		/// <returns>colonne recherchee</returns>
		public DataGridColumn DonnerColonne(DataGrid dg)
		{
			return _positionnement.DonnerColonne(dg);
		}

		/// <summary>
		/// Renvoie le nom de la colonne de la datagrid sur laquelle positionner le focus
		/// </summary>
		/// <param name="dg">Datagrid</param>
		/// <returns>Le nom de la colonne</returns>
		public string DonnerNomColonne(DataGrid dg)
		{
			return _positionnement.DonnerNomColonne(dg);
		}

		/// <summary>
		/// Donne la grille concernée.
		/// </summary>
		/// <returns>La grille</returns>
		public SaisieEcritureGrille DonnerEnumGrille()
		{
			return this.Grille;
		}
	}
}
