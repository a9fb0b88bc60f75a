namespace Lanlavik.CFGIP.Common.Updater
{
	/// <summary>
	/// Mode d'utilisation du mise à jour.
	/// </summary>
	public enum UpdaterMode
	{
		/// <summary>
		/// En mode standard.
		/// </summary>
		Standard,

		/// <summary>
		/// En mode fermeture.
		/// </summary>
		Close,
		
		/// <summary>
		/// Mode Test, avec arrêt à la dernière étape des mises à jour pour voir s'il n'y pas d'erreur remontées
		/// </summary>
		Test,

		/// <summary>
		/// Mode interactif : l'utilisateur accepte ou refuse chaque mise à jour.
		/// </summary>
		Interactif,

		/// <summary>
		/// Mode automatique : les mises à jour automatiques sont passées sans question, les autres sont proposées à l'utilisateur.
		/// </summary>
		Automatique,

		/// <summary>
		/// Mode paramétrage : toutes les mises à jour sont passées sans question.
		/// </summary>
		ParamonsDTB
	}
}
