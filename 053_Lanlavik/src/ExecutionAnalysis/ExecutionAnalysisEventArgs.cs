using System;

namespace Lanlavik.ExecutionAnalysis
{
	/// <summary>
	/// Carries the rule definition and its check result to SendAlert subscribers.
	/// </summary>
	public class ExecutionAnalysisEventArgs : EventArgs
	{
		/// <summary>
		/// Définition de la règle d'execution
		/// </summary>
		public ExecutionRuleDefinition ExecutionRuleDefinition { get; set; }

		/// <summary>
		/// Résultat de l'analyse de cette règle
		/// </summary>
		public ResultExecutionRule ResultExecutionRule { get; set; }
	}
}
