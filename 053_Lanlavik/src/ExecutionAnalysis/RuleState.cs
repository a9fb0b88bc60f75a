namespace Lanlavik.ExecutionAnalysis
{
	/// <summary>
	/// Résultat d'une règle d'analyse de l'exécution.
	/// </summary>
	public enum RuleState
	{
		/// <summary>
		/// Rien à signaler.
		/// </summary>
		None,
		/// <summary>
		/// Avertissement.
		/// </summary>
		Warning,
		/// <summary>
		/// Règle en échec.
		/// </summary>
		KO
	}
}
