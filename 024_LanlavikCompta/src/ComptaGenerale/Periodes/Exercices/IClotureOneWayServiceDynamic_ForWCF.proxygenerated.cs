/*
 * Exposes the remote operation CloturerExercice through three forwarding classes that share one
 * call pattern. ClotureOneWayServiceDynamic_ForWCF_Adapter takes calls on IClotureOneWayService
 * and hands them to an inner IClotureOneWayServiceDynamic_ForWCF. ClotureOneWayService_Adapter
 * works in the reverse direction. IClotureOneWayService_Proxy packs the arguments into
 * SingleChannelCallParameter values and dispatches them by method name through CallMethod. In each
 * class, BeforeCall runs once and the call is then attempted in a loop, with OnExceptionCall
 * deciding after every failure whether to try again; AfterCall runs in a finally block whether the
 * call returns or throws.
 */
namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{

    public class ClotureOneWayServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IClotureOneWayServiceDynamic_ForWCF>, IClotureOneWayService, Lanlavik.ServiceModel.IServiceBase
    {
		
        public ClotureOneWayServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, global::Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
		
		/// <summary>
		/// Forwards the four arguments unchanged to InnerInterface. For example, if OnExceptionCall
		/// returns true for i = 0 and false for i = 1, the inner method runs twice, the second
		/// exception is rethrown, and AfterCall still runs exactly once.
		/// </summary>
		public virtual void CloturerExercice(System.Guid dossierId, System.Guid exerciceId, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture etapesAFaire, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureParam paramCloture)
		{
			this.BeforeCall("CloturerExercice");
			try
			{
                // i counts the failed attempts so far, starting at 0 before the first try, and
                // OnExceptionCall receives it alongside each exception. Whether the loop ever ends
                // after repeated failures is decided only by that method.
                int i = 0;
				while (true)
				{
                    try
					{
						base.InnerInterface.CloturerExercice(dossierId, exerciceId, etapesAFaire, paramCloture);
                        return;
					}
					catch (global::System.Exception e)
					{
                        if (this.OnExceptionCall(e, i))
                        {
                            i++;
							continue;
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, so the caller sees the inner failure and not one raised here.
                            throw;
                        }
					}
				}
			}
            finally
            {
                // AfterCall runs after a success and after the final rethrow. It does not run if
                // BeforeCall itself throws, because BeforeCall sits outside the try.
                this.AfterCall("CloturerExercice");
            }
		}
	}
	
	/// <summary>
	/// Mirrors the first adapter. It implements the _ForWCF interface and forwards to the
	/// IClotureOneWayService held by StandardServiceStubBase, wrapped in the same BeforeCall, retry
	/// and AfterCall steps.
	/// </summary>
	public class ClotureOneWayService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IClotureOneWayService>, IClotureOneWayServiceDynamic_ForWCF
    {
		
		public virtual void CloturerExercice(System.Guid dossierId, System.Guid exerciceId, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture etapesAFaire, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureParam paramCloture)
		{
			this.BeforeCall("CloturerExercice");
			try
			{
                int i = 0;
				while (true)
				{
                    try
					{
						base.InnerInterface.CloturerExercice(dossierId, exerciceId, etapesAFaire, paramCloture);
                        return;
					}
					catch (global::System.Exception e)
					{
                        if (this.OnExceptionCall(e, i))
                        {
                            i++;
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
                this.AfterCall("CloturerExercice");
            }
		}
	}
	
	public class IClotureOneWayService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IClotureOneWayService, Lanlavik.ServiceModel.IServiceBase
    {
		
        public IClotureOneWayService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
        {
        }
		
		public virtual void CloturerExercice(System.Guid dossierId, System.Guid exerciceId, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture etapesAFaire, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureParam paramCloture)
		{
			this.BeforeCall("CloturerExercice");
			try
			{
                int i = 0;
				while (true)
				{
                    try
					{
						// The parameter objects are built inside the try, so each retry rebuilds
						// them from the same argument values. Each one records the declared
						// parameter type, taken from typeof rather than from the value, and no
						// modifier.
						Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter etapesAFaireSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(etapesAFaire, typeof(Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter paramClotureSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCloture, typeof(Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureParam), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The call is identified only by the interface type and this string. The
						// literal and the order of the array must therefore be kept in step with
						// the CloturerExercice declaration on IClotureOneWayService.
						base.CallMethod(typeof(IClotureOneWayService), "CloturerExercice", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									dossierIdSingleChannelCallParameter,
									exerciceIdSingleChannelCallParameter,
									etapesAFaireSingleChannelCallParameter,
									paramClotureSingleChannelCallParameter});
						return;
					}
					catch (global::System.Exception e)
					{
                        if (base.OnExceptionCall(e, i))
                        {
                            i++;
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
                base.AfterCall("CloturerExercice");
            }
		}
	}
}
