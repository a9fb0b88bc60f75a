/*
 * Proxy for IScenarioActuPrefUtilService with one operation, Actualiser, which sends a
 * ScenarioActuPrefUtil through CallMethod under the operation name Actualiser and returns the cast
 * BusinessResult. It uses the same sequence as the other single-channel proxies: BeforeCall, a
 * retry loop driven by OnExceptionCall, then AfterCall in a finally block.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
	
	public class IScenarioActuPrefUtilService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.IScenarioActuPrefUtilService
	{
		public IScenarioActuPrefUtilService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}

		public virtual Lanlavik.Data.BusinessResult Actualiser(Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.ScenarioActuPrefUtil scenario)
		{
			this.BeforeCall("Actualiser");
			int retry__ = 0;

			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter p_scenario = new Lanlavik.ServiceModel.SingleChannelCallParameter(scenario, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.ScenarioActuPrefUtil), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The whole scenario travels as one parameter; on a retry the same
						// scenario reference is wrapped again.
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.IScenarioActuPrefUtilService), "Actualiser", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
																	p_scenario})));
					}
					catch (System.Exception e__)
					{
						// A true answer repeats the whole request; false rethrows, and AfterCall
						// still runs.
						if (this.OnExceptionCall(e__, retry__))
						{
							retry__ += 1;
							continue;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				this.AfterCall("Actualiser");
			}
		}
	}
}
