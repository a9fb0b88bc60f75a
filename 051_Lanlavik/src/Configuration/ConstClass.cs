namespace Lanlavik.Configuration
{
	/// <summary>
	/// Noms des éléments et attributs des fichiers de configuration.
	/// </summary>
	public static class ConstClass
	{
		/// <summary>
		/// Attribut de l'élément <c>application</c> de la configuration des services de l'application
		/// qui porte le nom de l'application.
		/// </summary>
		public const string AttributeName = "name";
	}
}
