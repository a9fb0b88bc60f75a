/*
 * Implements IEcheancePieceService by packing each call's arguments into
 * SingleChannelCallParameter objects and sending them through CallMethod of
 * SingleChannelProxyBase. The interface type and the operation name identify the operation, and
 * the untyped result is cast back to the declared return type. As in the adapters, each call is
 * wrapped by BeforeCall and AfterCall. It is retried while OnExceptionCall returns true.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	public class IEcheancePieceService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.CFGIP.General.Tiers.IEcheancePieceService
	{
		public IEcheancePieceService_Proxy (Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}
		
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.EcheancePiece>> LireEcheancesPieceParIds(System.Collections.Generic.List<System.Guid> listeIds)
		{
            this.BeforeCall ("LireEcheancesPieceParIds");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							// Each parameter carries its value, its declared type and an In
							// modifier. It is rebuilt inside the try, so every retry starts from a
							// fresh parameter object.
							Lanlavik.ServiceModel.SingleChannelCallParameter listeIdsParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeIds, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
							// The string literal names the operation to CallMethod, and the
							// compiler does not tie it to this method, so a rename must update it
							// too. If the returned object is not of the cast type, the
							// InvalidCastException is raised inside the try and goes to
							// OnExceptionCall like any other failure.
							return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.EcheancePiece>> )this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.IEcheancePieceService), "LireEcheancesPieceParIds", new Lanlavik.ServiceModel.SingleChannelCallParameter[]{listeIdsParam});
						}
						catch(System.Exception unexpected)
						{
							// Failures from building the parameters, from CallMethod itself and
							// from the cast all reach this check alike.
							if (this.OnExceptionCall(unexpected, attempt))
							{
								attempt++;
							}
							else
							{
								throw;
							}
						}
					} while(true);

			}
			finally
            {
                this.AfterCall("LireEcheancesPieceParIds");	
			}
		}
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.EcheanceErreur>> ControlerEcheances(System.Collections.Generic.List<System.Guid> listeIds)
		{
            this.BeforeCall ("ControlerEcheances");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							Lanlavik.ServiceModel.SingleChannelCallParameter listeIdsParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeIds, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
							return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.EcheanceErreur>> )this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.IEcheancePieceService), "ControlerEcheances", new Lanlavik.ServiceModel.SingleChannelCallParameter[]{listeIdsParam});
						}
						catch(System.Exception unexpected)
						{
							if (this.OnExceptionCall(unexpected, attempt))
							{
								attempt++;
							}
							else
							{
								throw;
							}
						}
					} while(true);

			}
			finally
            {
                this.AfterCall("ControlerEcheances");	
			}
		}
	}
}
