using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Lanlavik.ExecutionAnalysis
{
	public class ExecutionAnalysisManager
	{
		#region  Variables Privées
		//Dictionnaire de toutes les regles à vérifier
		private Dictionary<string, ExecutionRule> _rulesList = new Dictionary<string, ExecutionRule>();
		//Flag d'analyse en cours
		private bool _isRunning = false;
		#endregion Variables privées

		#region Evènements
		public event EventHandler<ExecutionAnalysisEventArgs> SendAlert;
		#endregion


		#region Méthodes publics
		/// <summary>
		/// Registers the call-rate rule and arms the loop flag; calling it twice throws, because
		/// RegisterRule adds the same rule Id again.
		/// </summary>
		public void Initialize()
		{
			RegisterRule(new SurveilleAppelsServiceExecutionRule());
			
			if(!_isRunning)
			{
			_isRunning = true;
			}
		}

		#region Analyser
		/// <summary>
		/// Fonction qui lance l'analyse du monitoring
		/// </summary>
		public void Analyze()
			{
			// Blocks the calling thread until Quit sets the flag; rules are checked roughly every
			// 100 ms, and Quit takes effect only after the current pass.
			while (_isRunning)
			{
				//Attend 100 ms
				Task.Delay(100).Wait();

				// Analyse les règles
				foreach (ExecutionRule p_rule in _rulesList.Values)
				{
					
					ResultExecutionRule result = p_rule.Check();

					// Only KO and Warning raise an alert; OK and None are ignored.
					switch (result.State)
					{
						case RuleState.KO:
						case RuleState.Warning:
							SendAlert?.Invoke(this, new ExecutionAnalysisEventArgs() { ExecutionRuleDefinition = p_rule, ResultExecutionRule = result });
							break;
					}
				}
			}

		}
		#endregion
		#region Quitter
		/// <summary>
		/// Fonction qui quitte l'analyse
		/// </summary>
  		public void Quit()
		{
			_isRunning = false;
		}
		#endregion

		#endregion

		#region Méthodes privées

		#region Enregistrer une Règle
		/// <summary>
		/// Enregistre un rule
		/// </summary>
		/// <param name="p_rule">Rule à enregistrer</param>
		private void RegisterRule(ExecutionRule p_rule)
		{
			// Dictionary.Add throws on a duplicate Id, so each rule Id may be registered only
			// once.
			_rulesList.Add(p_rule.Id, p_rule);

		}
		#endregion

		#endregion
	}
}
