namespace Lanlavik.ServiceModel.Framework.ComponentModel
{
	/// <summary>
	/// Mise en place, dans le contexte de l'application, des fournisseurs d'objets du Service Model.
	/// </summary>
	public static class ObjectProviderHelper
	{
		/// <summary>
		/// Ajoute le fournisseur de services par défaut : le fournisseur principal est créé sur le thread appelant
		/// (configuration cliente par défaut du paramétrage d'installation) et sa configuration est chargée,
		/// s'il ne l'est pas déjà.
		/// </summary>
		public static void AddDefaultServiceProvider()
		{
			ServiceProvider.Instance.LoadDefaultConfig(false);
		}
	}
}
