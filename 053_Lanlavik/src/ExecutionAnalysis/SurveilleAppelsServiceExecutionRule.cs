/*
 * Rule that reports KO when ServiceProvider.GlobalCallCounter grows by more than five between
 * checks at least one second apart.
 */
using System.Diagnostics;
using Lanlavik.ServiceModel;

namespace Lanlavik.ExecutionAnalysis
{
	public class SurveilleAppelsServiceExecutionRule : ExecutionRule
	{
		#region Variables privées
		/// <summary>
		/// Nombre d'appel max.
		/// </summary>
		const int _maxCount = 5;
		/// <summary>
		/// Counter value seen at the previous window; it starts at 0, so the first window counts
		/// every earlier call.
		/// </summary>
		int lastCount = 0;
		Stopwatch sw = new Stopwatch();
		#endregion

		public SurveilleAppelsServiceExecutionRule()
			: base("ISGI0001", "Lanlavik.ExecutionAnalysis.ExecutionAnalysisRules", typeof(SurveilleAppelsServiceExecutionRule).Assembly)
		{
			//Lance le stopwatch
			sw.Start();
		}

		#region Public Methodes
		/// <summary>
		/// Before a second has passed, State is left unset. Example: the counter goes from 20 to
		/// 27, so calldiff is 7, which is above 5, giving KO and a resolution formatted with 7.
		/// </summary>
		public override ResultExecutionRule Check()
		{
			ResultExecutionRule  p_result = new ResultExecutionRule();

			//Chronomètre en ms
			if (sw.ElapsedMilliseconds >= 1000)
			{
				//Remise a zéro
				sw.Restart();
				
				int currentCount = ServiceProvider.GlobalCallCounter;

				int calldiff = currentCount - lastCount;

				lastCount = currentCount;


				if (calldiff > _maxCount)
				{
					p_result.State = RuleState.KO;
					p_result.Message = GetFormattedResolution(calldiff); ;
				}
				else
				{
					p_result.State = RuleState.None;
				}
			}
			return p_result;
		}
		#endregion	

	}
}
