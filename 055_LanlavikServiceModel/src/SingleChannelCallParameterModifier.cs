namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Sens de passage d'un paramètre d'appel par le canal unique
	/// </summary>
	public enum SingleChannelCallParameterModifier
	{
		/// <summary>
		/// Paramètre passé par valeur, sans modificateur
		/// </summary>
		None = 0,
		/// <summary>
		/// Paramètre d'entrée : sa valeur est envoyée au service
		/// </summary>
		In,
		/// <summary>
		/// Paramètre de sortie : sa valeur est renseignée par le service au retour de l'appel
		/// </summary>
		Out
	}
}
