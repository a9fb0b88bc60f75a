namespace Lanlavik.Compta.Common
{
	/// <summary>
	/// Constantes partagées de la comptabilité (préfixes des clés de ressources)
	/// </summary>
	public static class COCommonSharedConstants
	{
		/// <summary>
		/// Nom du module de comptabilité générale, premier segment des clés de ressources
		/// </summary>
		public const string NomModuleComptaGenerale = "ComptaGenerale";
	}
}
