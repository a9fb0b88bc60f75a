namespace Lanlavik.ExecutionAnalysis
{
	/// <summary>
	/// Result of one rule check; Message is set only when the state is an error.
	/// </summary>
	public class ResultExecutionRule
	{
		#region Proriétés
		/// <summary>
		/// État de la règle après vérification
		/// </summary>
		public RuleState State { get; set; }
		/// <summary>
		/// Resolution en cas d'erreur
		/// </summary>
		public string Message { get; set; }
		#endregion
	}
}
