namespace Lanlavik.Compta.ComptaGenerale.Common.Imports
{
	/// <summary>
	/// Destinataire d'une erreur de décodage d'une ligne d'import : l'utilisateur (rapport d'import)
	/// ou le développeur (exception).
	/// </summary>
	public enum EnumDestinationErreur
	{
		Utilisateur,
		Developpeur
	}
}
