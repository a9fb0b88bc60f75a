/*
 * Implements IEntrepriseService by packing each call's arguments into SingleChannelCallParameter
 * objects and sending them through CallMethod of SingleChannelProxyBase, named by the interface
 * type and a string literal for the operation. Input arguments use the In modifier. The
 * businessResult out argument travels as an Out parameter whose Value is read back after the call.
 * Every method runs BeforeCall once, retries while OnExceptionCall returns true, and runs
 * AfterCall in a finally block.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	public class IEntrepriseService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.CFGIP.General.Tiers.IEntrepriseService
	{
		/// <summary>
		/// The constructor stores nothing itself; caller, service provider and client context all
		/// go to SingleChannelProxyBase.
		/// </summary>
		public IEntrepriseService_Proxy (Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}
		
		public virtual void EnregistreEntreprise(Lanlavik.CFGIP.General.Tiers.Entreprise entreprise, out Lanlavik.Data.BusinessResult businessResult)
		{
            this.BeforeCall ("EnregistreEntreprise");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							// C# requires an out parameter to be assigned before it is read, and
							// the next line reads it to build the Out parameter. Setting it to
							// default here satisfies that and gives each retry the same starting
							// value.
							businessResult = default(Lanlavik.Data.BusinessResult);
							Lanlavik.ServiceModel.SingleChannelCallParameter entrepriseParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(entreprise, typeof(Lanlavik.CFGIP.General.Tiers.Entreprise), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
							// Marked Out, this parameter carries no meaningful input; it is the
							// slot from which the result is read once CallMethod returns.
							Lanlavik.ServiceModel.SingleChannelCallParameter businessResultParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
							// Both parameters are passed in the declared order, entreprise first
							// and then businessResult, and the return value of CallMethod is
							// ignored because the operation is void.
							this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.IEntrepriseService), "EnregistreEntreprise", new Lanlavik.ServiceModel.SingleChannelCallParameter[]{entrepriseParam, businessResultParam});
							// The result is taken from the parameter object, not from CallMethod's
							// return. A Value of an unexpected type throws InvalidCastException
							// here, which is still inside the try and so is handled by
							// OnExceptionCall.
							businessResult = (Lanlavik.Data.BusinessResult)businessResultParam.Value;
							return;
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
                this.AfterCall("EnregistreEntreprise");	
			}
		}
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Entreprise> LireEntreprise(System.Guid entrepriseId)
		{
            this.BeforeCall ("LireEntreprise");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							// The Guid is boxed into the parameter with its declared type, so the
							// declared type stays System.Guid even though the stored value is an
							// object.
							Lanlavik.ServiceModel.SingleChannelCallParameter entrepriseIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(entrepriseId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
							return (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Entreprise> )this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.IEntrepriseService), "LireEntreprise", new Lanlavik.ServiceModel.SingleChannelCallParameter[]{entrepriseIdParam});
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
                this.AfterCall("LireEntreprise");	
			}
		}
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Entreprise>> LireListeEntreprise(System.Collections.Generic.List<System.Guid> listeEntrepriseId)
		{
            this.BeforeCall ("LireListeEntreprise");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							Lanlavik.ServiceModel.SingleChannelCallParameter listeEntrepriseIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeEntrepriseId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
							// The list reference is sent as given, and the result is cast to the
							// declared generic BusinessResult type before it is returned.
							return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Entreprise>> )this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.IEntrepriseService), "LireListeEntreprise", new Lanlavik.ServiceModel.SingleChannelCallParameter[]{listeEntrepriseIdParam});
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
                this.AfterCall("LireListeEntreprise");	
			}
		}
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeEntrepriseCollaboratifId()
		{
            this.BeforeCall ("ChargerListeEntrepriseCollaboratifId");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							// An empty parameter array is passed because the operation takes no
							// arguments; each retry sends the same empty call.
							return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> )this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.IEntrepriseService), "ChargerListeEntrepriseCollaboratifId", new Lanlavik.ServiceModel.SingleChannelCallParameter[]{});
						}
						catch(System.Exception unexpected)
						{
							// attempt counts approved retries, 0 on the first failure. The loop
							// has no limit of its own, so only OnExceptionCall ends a run of
							// failures, by returning false.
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
                // AfterCall runs once, after success or after the rethrow, with the same name
                // BeforeCall received.
                this.AfterCall("ChargerListeEntrepriseCollaboratifId");	
			}
		}
	}
}
