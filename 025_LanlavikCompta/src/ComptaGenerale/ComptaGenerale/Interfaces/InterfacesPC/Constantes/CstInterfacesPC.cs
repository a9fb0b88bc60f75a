namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Constantes
{
	/// <summary>
	/// Classe contenant les constantes de l'intégration du Plan Comptable de référence.
	/// </summary>
	public static class CstInterfacesPC
	{
		#region Règles de fichier CSV

		/// <summary>
		/// Nom du fichier résultat de l'export CSV.
		/// </summary>
		public static readonly string FICHIERCSV = "PC.CSV";

		/// <summary>
		/// Séparateur de colonne du fichier CSV.
		/// </summary>
		public static readonly char SEPARATEUR = ';';

		/// <summary>
		/// Séparateur de contenu du fichier CSV.
		/// </summary>
		public static readonly char QUOTE = '"';

		/// <summary>
		/// Caractère d'échappement du fichier CSV.
		/// </summary>
		public static readonly char ECHAPPEMENT = '\\';

		/// <summary>
		/// Délimiteur de début et fin du fichier CSV.
		/// </summary>
		public static readonly char DELIMITEUR = '¤';

		#endregion

		#region Nom des propriétés et colonnes pour info de la grille

		/// <summary>
		/// Colonne prefixe de l'entité.
		/// </summary>
		public static readonly string ENTITE = "Entite";

		/// <summary>
		/// Indicateur d'ajout.
		/// </summary>
		public static readonly string ESTAJOUT = "EstAjout";

		/// <summary>
		/// Indicateur de non modifiable.
		/// </summary>
		public static readonly string NONMODIFIABLE = "NonModifiable";

		/// <summary>
		/// Type modification.
		/// </summary>
		public static readonly string TYPEMODIFICATION = "TypeModification";

		#endregion
	}
}
