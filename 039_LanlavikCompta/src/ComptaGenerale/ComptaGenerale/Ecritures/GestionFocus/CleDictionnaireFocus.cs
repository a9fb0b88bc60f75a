using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus
{
	/// <summary>
	/// Type de la clé du cache des correspondances entre propriété bindée et colonne focalisable :
	/// la grille de provenance et le nom de la propriété
	/// </summary>
	public class CleDictionnaireFocus
	{
		/// <summary>
		/// Grille de provenance du focus
		/// </summary>
		public TypeGrilleProvenanceFocus Provenance { get; set; }

		/// <summary>
		/// Propriété bindée de la colonne
		/// </summary>
		public string Propriete { get; set; }
	}
}
