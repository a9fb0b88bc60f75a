namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	/// <summary>
	/// Classe de constantes liées aux versions de formules/easys/méthodes
	/// </summary>
	public static class ConstantesVersion
	{
		#region Variables

		/// <summary>
		/// Nombre maximum pour la partie majeure d'une version
		/// </summary>
		public static readonly int MaxMajeurNumber = 99;

		/// <summary>
		/// Nombre maximum pour la partie intermediare d'une version
		/// </summary>
		public static readonly int MaxIntermediaireNumber = 99;

		/// <summary>
		/// Nombre maximum pour la partie révision d'une version
		/// </summary>
		public static readonly int MaxRevisionNumber = 999;

		/// <summary>
		/// Valeur initiale des parties majeur, intermediaire et révision (0)
		/// </summary>
		public static readonly int InitialVersionPartValue = 0;

		/// <summary>
		/// Valeur initiale de la partie majeur (1)
		/// </summary>
		public static readonly int InitialVersionMajeurValue = 1;

		/// <summary>
		/// Valeur d'incrément (1)
		/// </summary>
		public static readonly int IncrementVersionNumber = 1;

		#endregion
	}
}
