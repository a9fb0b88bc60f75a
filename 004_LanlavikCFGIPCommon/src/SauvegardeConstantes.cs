namespace Lanlavik.CFGIP.Common
{
	/// <summary>
	/// Constantes liées aux sauvegardes.
	/// </summary>
	public static class SauvegardeConstantes
	{
		#region Constantes
		/// <summary>
		/// Le nom du fichier Ok.
		/// </summary>
		public const string FINISHED_FILENAME_OK = "Ok.txt";

		/// <summary>
		/// Le nom du fichier Erreur.
		/// </summary>
		public const string FINISHED_FILENAME_ERROR = "Error.txt";
		#endregion
	}
}
