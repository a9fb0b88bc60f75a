using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
	#region RadicalContratServiceDynamic_ForWCF_Adapter
    /// <summary>implementing passthrough/adapters for interface <see cref="IRadicalContratService"/> assuming that target type <see cref="IRadicalContratServiceDynamic_ForWCF"/> is a dynamic version of the same interface </summary>
	public class RadicalContratServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IRadicalContratServiceDynamic_ForWCF>, IRadicalContratService
	{
		/// <summary>This constructor is available only in client contexts. In services context, please use singleton pattern to get an instance of the wcf service proxy, or 
		/// use a client proxy for service to service calls</summary>
		/// <param name="endpointConfigurationName">endpoint name, to find in WCF file configuration the correct definition for target WCF service (binding, address...)</param>
		/// <param name="context">connexion context, mainly used to know where to connect to (in SAAS for example, or in on premise architecture without smart client)</param>
		/// <param name="serviceProvider">sometimes used in more complex client context, to know how to get to the service (ultra light, soap, wcf or rest)</param>
		public RadicalContratServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		#region ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier
		/// <summary>method sent back to proxy that hosts an implementation of (or matching) interface <see cref="IRadicalContratService"/> .It is in charge of calling InnerInterface method with same signature</summary>
		/// <returns>return value of method  <see cref="IRadicalContratService.ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier"/></returns>
		/// <param name="criteresEtendue">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier</param>
		/// <param name="dossierId">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier</param>
		/// <param name="typeDossier">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier</param>
		/// <param name="radicauxSupprimes">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier</param>
		/// <param name="businessResult">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier</param>
        public virtual List<RadicalContrat> ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier(EnumCriteresEtendueRadicalContrat criteresEtendue, System.Guid dossierId, string typeDossier, out bool radicauxSupprimes, out Lanlavik.Data.BusinessResult businessResult) 
		{
			// BeforeCall sits outside the try. If it throws, no attempt is made and AfterCall is
			// skipped. Once it returns, AfterCall runs exactly once for this call, however many
			// attempts follow.
			BeforeCall("ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier");
			try
			{
                // The loop has no exit condition. It ends only by returning a result or by
                // rethrowing. nbRetry is 0 on the first attempt and counts failed attempts, so the
                // loop stops only when the call succeeds or OnExceptionCall returns false.
                for(int nbRetry = 0; true; nbRetry++)
				{
					try
					{
                        // radicauxSupprimes and businessResult are defined only when this call
                        // returns normally. If it throws instead, this method leaves by the throw
                        // below or tries again, and never returns them half set.
                        return InnerInterface.ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier(criteresEtendue, dossierId, typeDossier, out radicauxSupprimes, out businessResult);
					}
					catch(Exception ex)
					{
						// Every exception type is caught here. When OnExceptionCall returns true,
						// the whole call is repeated with the same arguments. When it returns
						// false, the bare throw rethrows the original exception with its stack
						// trace intact.
						if (!OnExceptionCall(ex,nbRetry)) 
							throw;
					}
				}
			}
			finally
			{
				// This runs after the final success or the final rethrow, never between attempts,
				// so the hooks see one logical call rather than one per retry.
				AfterCall("ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier");
			}
		}
		#endregion
		#region ChargerListeRadicalContrat
		/// <summary>method sent back to proxy that hosts an implementation of (or matching) interface <see cref="IRadicalContratService"/> .It is in charge of calling InnerInterface method with same signature</summary>
		/// <returns>return value of method  <see cref="IRadicalContratService.ChargerListeRadicalContrat"/></returns>
		/// <param name="criteresEtendue">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.ChargerListeRadicalContrat</param>
		/// <param name="dossierId">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.ChargerListeRadicalContrat</param>
		/// <param name="businessResult">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.ChargerListeRadicalContrat</param>
        public virtual List<RadicalContrat> ChargerListeRadicalContrat(EnumCriteresEtendueRadicalContrat criteresEtendue, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult) 
		{
			BeforeCall("ChargerListeRadicalContrat");
			try
			{
                // Same retry contract as above: exit only by return or rethrow, with nbRetry
                // counting failures from 0.
                for(int nbRetry = 0; true; nbRetry++)
				{
					try
					{
                        return InnerInterface.ChargerListeRadicalContrat(criteresEtendue, dossierId, out businessResult);
					}
					catch(Exception ex)
					{
						// Example: if the handler returns true for nbRetry 0 and 1 and false for
						// 2, a lasting failure makes three inner calls before the exception
						// escapes.
						if (!OnExceptionCall(ex,nbRetry)) 
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeRadicalContrat");
			}
		}
		#endregion
		#region EnregistrerRadicalContrat
		/// <summary>method sent back to proxy that hosts an implementation of (or matching) interface <see cref="IRadicalContratService"/> .It is in charge of calling InnerInterface method with same signature</summary>
		/// <returns>return value of method  <see cref="IRadicalContratService.EnregistrerRadicalContrat"/></returns>
		/// <param name="radicalContrat">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.EnregistrerRadicalContrat</param>
		/// <param name="criteresEtendue">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.EnregistrerRadicalContrat</param>
		/// <param name="businessResult">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.EnregistrerRadicalContrat</param>
		public virtual RadicalContrat EnregistrerRadicalContrat(RadicalContrat radicalContrat, EnumCriteresEtendueRadicalContrat criteresEtendue, out Lanlavik.Data.BusinessResult businessResult) 
		{
			BeforeCall("EnregistrerRadicalContrat");
			try
			{
                // A retry here repeats a write, not just a read.
                for (int nbRetry = 0; true; nbRetry++)
				{
					try
					{
                        // The same radicalContrat instance is sent on every attempt, so a failed
                        // save is resent in full.
                        return InnerInterface.EnregistrerRadicalContrat(radicalContrat, criteresEtendue, out businessResult);
					}
					catch(Exception ex)
					{
						// The retried save only happens when the handler allows it; otherwise the
						// exception propagates unchanged.
						if (!OnExceptionCall(ex,nbRetry)) 
							throw;
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerRadicalContrat");
			}
		}
		#endregion
		#region SupprimerRadicalContrat
		/// <summary>method sent back to proxy that hosts an implementation of (or matching) interface <see cref="IRadicalContratService"/> .It is in charge of calling InnerInterface method with same signature</summary>
		/// <returns>return value of method  <see cref="IRadicalContratService.SupprimerRadicalContrat"/></returns>
		/// <param name="idRadicalContrat">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.SupprimerRadicalContrat</param>
		/// <param name="dossierId">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.SupprimerRadicalContrat</param>
		/// <param name="businessResult">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.SupprimerRadicalContrat</param>
        public virtual void SupprimerRadicalContrat(System.Guid idRadicalContrat, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult) 
		{
			BeforeCall("SupprimerRadicalContrat");
			try
			{
                // This void method leaves the loop through the explicit return below rather than
                // through a result.
                for (int nbRetry = 0; true; nbRetry++)
				{
					try
					{
                        InnerInterface.SupprimerRadicalContrat(idRadicalContrat, dossierId, out businessResult);
						// This return is what ends the unbounded loop after a successful delete.
						// Without it, the delete would be sent again on every pass.
						return ;
					}
					catch(Exception ex)
					{
						// A failed delete is resent with the same identifiers whenever the handler
						// returns true.
						if (!OnExceptionCall(ex,nbRetry)) 
							throw;
					}
				}
			}
			finally
			{
				// AfterCall also runs when the delete finally throws.
				AfterCall("SupprimerRadicalContrat");
			}
		}
		#endregion
	}
	#endregion
	#region RadicalContratService_Adapter
    /// <summary>implementing passthrough/adapters for interface <see cref="IRadicalContratServiceDynamic_ForWCF"/> </summary>
    public class RadicalContratService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IRadicalContratService>, IRadicalContratServiceDynamic_ForWCF
	{
		#region ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier
		/// <summary>method sent back to proxy that hosts an implementation of (or matching) interface <see cref="IRadicalContratServiceDynamic_ForWCF"/> .It is in charge of calling InnerInterface method with same signature</summary>
		/// <returns>return value of method  <see cref="IRadicalContratService.ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier"/></returns>
		/// <param name="criteresEtendue">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratServiceDynamic_ForWCF.ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier</param>
		/// <param name="dossierId">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratServiceDynamic_ForWCF.ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier</param>
		/// <param name="typeDossier">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratServiceDynamic_ForWCF.ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier</param>
		/// <param name="radicauxSupprimes">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratServiceDynamic_ForWCF.ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier</param>
		/// <param name="businessResult">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratServiceDynamic_ForWCF.ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier</param>
        public virtual List<RadicalContrat> ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier(EnumCriteresEtendueRadicalContrat criteresEtendue, System.Guid dossierId, string typeDossier, out bool radicauxSupprimes, out Lanlavik.Data.BusinessResult businessResult) 
		{
			// This class is reached through IRadicalContratServiceDynamic_ForWCF and forwards to
			// the base class's InnerInterface. It applies the same before/after bracket and retry
			// policy as the adapter above, so both directions share that behaviour.
			BeforeCall("ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier");
			try
			{
                // An unbounded loop with the same exits: a returned result or a rethrow decided by
                // OnExceptionCall.
                for(int nbRetry = 0; true; nbRetry++)
				{
					try
					{
                        // The out values come only from a normal return of the inner call.
                        return InnerInterface.ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier(criteresEtendue, dossierId, typeDossier, out radicauxSupprimes, out businessResult);
					}
					catch(Exception ex)
					{
						// nbRetry tells the handler how many attempts have already failed,
						// starting from 0.
						if (!OnExceptionCall(ex,nbRetry)) 
							throw;
					}
				}
			}
			finally
			{
				// Runs once per call, not once per attempt.
				AfterCall("ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier");
			}
		}
		#endregion
		#region ChargerListeRadicalContrat
		/// <summary>method sent back to proxy that hosts an implementation of (or matching) interface <see cref="IRadicalContratServiceDynamic_ForWCF"/> .It is in charge of calling InnerInterface method with same signature</summary>
		/// <returns>return value of method  <see cref="IRadicalContratService.ChargerListeRadicalContrat"/></returns>
		/// <param name="criteresEtendue">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratServiceDynamic_ForWCF.ChargerListeRadicalContrat</param>
		/// <param name="dossierId">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratServiceDynamic_ForWCF.ChargerListeRadicalContrat</param>
		/// <param name="businessResult">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratServiceDynamic_ForWCF.ChargerListeRadicalContrat</param>
        public virtual List<RadicalContrat> ChargerListeRadicalContrat(EnumCriteresEtendueRadicalContrat criteresEtendue, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult) 
		{
			BeforeCall("ChargerListeRadicalContrat");
			try
			{
                for(int nbRetry = 0; true; nbRetry++)
				{
					try
					{
                        // Read-only call; a retry resends the same criteria and dossierId.
                        return InnerInterface.ChargerListeRadicalContrat(criteresEtendue, dossierId, out businessResult);
					}
					catch(Exception ex)
					{
						if (!OnExceptionCall(ex,nbRetry)) 
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeRadicalContrat");
			}
		}
		#endregion
		#region EnregistrerRadicalContrat
		/// <summary>method sent back to proxy that hosts an implementation of (or matching) interface <see cref="IRadicalContratServiceDynamic_ForWCF"/> .It is in charge of calling InnerInterface method with same signature</summary>
		/// <returns>return value of method  <see cref="IRadicalContratService.EnregistrerRadicalContrat"/></returns>
		/// <param name="radicalContrat">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratServiceDynamic_ForWCF.EnregistrerRadicalContrat</param>
		/// <param name="criteresEtendue">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratServiceDynamic_ForWCF.EnregistrerRadicalContrat</param>
		/// <param name="businessResult">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratServiceDynamic_ForWCF.EnregistrerRadicalContrat</param>
		public virtual RadicalContrat EnregistrerRadicalContrat(RadicalContrat radicalContrat, EnumCriteresEtendueRadicalContrat criteresEtendue, out Lanlavik.Data.BusinessResult businessResult) 
		{
			BeforeCall("EnregistrerRadicalContrat");
			try
			{
                for (int nbRetry = 0; true; nbRetry++)
				{
					try
					{
                        // The same radicalContrat is forwarded on every attempt, so a retry
                        // repeats the save.
                        return InnerInterface.EnregistrerRadicalContrat(radicalContrat, criteresEtendue, out businessResult);
					}
					catch(Exception ex)
					{
						if (!OnExceptionCall(ex,nbRetry)) 
							throw;
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerRadicalContrat");
			}
		}
		#endregion
		#region SupprimerRadicalContrat
		/// <summary>method sent back to proxy that hosts an implementation of (or matching) interface <see cref="IRadicalContratServiceDynamic_ForWCF"/> .It is in charge of calling InnerInterface method with same signature</summary>
		/// <returns>return value of method  <see cref="IRadicalContratService.SupprimerRadicalContrat"/></returns>
		/// <param name="idRadicalContrat">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratServiceDynamic_ForWCF.SupprimerRadicalContrat</param>
		/// <param name="dossierId">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratServiceDynamic_ForWCF.SupprimerRadicalContrat</param>
		/// <param name="businessResult">pass through parameter for method CO.ComptaGenerale.Contracts.IRadicalContratServiceDynamic_ForWCF.SupprimerRadicalContrat</param>
        public virtual void SupprimerRadicalContrat(System.Guid idRadicalContrat, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult) 
		{
			BeforeCall("SupprimerRadicalContrat");
			try
			{
                for (int nbRetry = 0; true; nbRetry++)
				{
					try
					{
                        // A successful delete must be followed by the return below to leave the
                        // loop.
                        InnerInterface.SupprimerRadicalContrat(idRadicalContrat, dossierId, out businessResult);
						// Without this return, the loop would call the delete again.
						return ;
					}
					catch(Exception ex)
					{
						if (!OnExceptionCall(ex,nbRetry)) 
							throw;
					}
				}
			}
			finally
			{
				AfterCall("SupprimerRadicalContrat");
			}
		}
		#endregion
	}
	#endregion
    #region IRadicalContratService_Proxy
    /// <summary> Proxy for <see cref="IRadicalContratService"/> used in a single channel mode 
    /// (in contrary to multi channel mode, where there is a singleton in the client hosting a channel for each service endpoint)</summary>
    public class IRadicalContratService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IRadicalContratService
    {
        /// <summary>Default constructor</summary>
        /// <param name="caller">object that connects to the serviceProvider</param>
        /// <param name="context">contextual objects for clients</param>
        /// <param name="serviceProvider">object that is able to connect to a remote service, wherever it is located</param>
        public IRadicalContratService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext) { }
        #region ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier
        /// <summary>this is an implementation of a method defined in interface
        /// <see cref="IRadicalContratService"/></summary>
        /// <returns>return value of method  <see cref="IRadicalContratService.ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier"/></returns>
        /// <param name="criteresEtendue">parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier</param>
        /// <param name="dossierId">parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier</param>
        /// <param name="typeDossier">parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier</param>
        /// <param name="radicauxSupprimes">parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier</param>
        /// <param name="businessResult">parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier</param>
        public virtual List<RadicalContrat> ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier(EnumCriteresEtendueRadicalContrat criteresEtendue, System.Guid dossierId, string typeDossier, out bool radicauxSupprimes, out Lanlavik.Data.BusinessResult businessResult) {
            // Unlike the adapters, this proxy builds the call by name through CallMethod, but
            // keeps the same hook order and retry loop.
            BeforeCall("ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier");
            try
            {
                // As in the adapters, the only exits are a return or a rethrow when
                // OnExceptionCall refuses another attempt.
                for (int nbRetry = 0; true; nbRetry ++)
                {
                    try
                    {
                        Object result;
                        // Both out parameters must be assigned before they can be read, and the
                        // lines below read them as initial values. The reset happens on every
                        // attempt, so nothing from a failed pass carries over.
                        radicauxSupprimes = false;
                        businessResult = null;
                        // None marks input-only values. The enum and Guid are boxed into the
                        // parameter objects.
                        var paramCriteresEtendue = new Lanlavik.ServiceModel.SingleChannelCallParameter(criteresEtendue  , typeof(EnumCriteresEtendueRadicalContrat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        var paramDossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId  , typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The declared type is passed explicitly because a boxed null, such as a
                        // null typeDossier, has no runtime type to infer it from.
                        var paramTypeDossier = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeDossier  , typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Out marks the slots that CallMethod fills in. The false and null passed
                        // here are only placeholders.
                        var paramRadicauxSupprimes = new Lanlavik.ServiceModel.SingleChannelCallParameter(radicauxSupprimes  , typeof(Boolean), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        var paramBusinessResult = new Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult  , typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The method is named by a string and the arguments follow the interface
                        // signature's order. The compiler checks neither, so renaming the method
                        // or reordering its parameters needs the same change here.
                        result = CallMethod(typeof(IRadicalContratService), "ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier", paramCriteresEtendue, paramDossierId, paramTypeDossier, paramRadicauxSupprimes, paramBusinessResult);
                        // Unboxing to bool throws if Value is null. That exception is caught below
                        // like any failed call and goes through the retry handler.
                        radicauxSupprimes = (System.Boolean)paramRadicauxSupprimes.Value;
                        // A null Value passes this reference cast and reaches the caller as a null
                        // businessResult.
                        businessResult = (Lanlavik.Data.BusinessResult)paramBusinessResult.Value;
                        // A null result is returned as null. An object of another type throws
                        // InvalidCastException, which also goes to OnExceptionCall.
                        return (List<RadicalContrat>)result;
                    }
                    catch (Exception ex)
                    {
                        // A retry rebuilds every parameter object from the original arguments.
                        if (!OnExceptionCall(ex, nbRetry))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier");
            }
        }
        #endregion
        #region ChargerListeRadicalContrat
        /// <summary>this is an implementation of a method defined in interface
        /// <see cref="IRadicalContratService"/></summary>
        /// <returns>return value of method  <see cref="IRadicalContratService.ChargerListeRadicalContrat"/></returns>
        /// <param name="criteresEtendue">parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.ChargerListeRadicalContrat</param>
        /// <param name="dossierId">parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.ChargerListeRadicalContrat</param>
        /// <param name="businessResult">parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.ChargerListeRadicalContrat</param>
        public virtual List<RadicalContrat> ChargerListeRadicalContrat(EnumCriteresEtendueRadicalContrat criteresEtendue, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult) {
            BeforeCall("ChargerListeRadicalContrat");
            try
            {
                // Same exits as above: a return or a rethrow.
                for (int nbRetry = 0; true; nbRetry ++)
                {
                    try
                    {
                        Object result;
                        // businessResult must be assigned before the next lines read it as a
                        // placeholder.
                        businessResult = null;
                        var paramCriteresEtendue = new Lanlavik.ServiceModel.SingleChannelCallParameter(criteresEtendue  , typeof(EnumCriteresEtendueRadicalContrat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        var paramDossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId  , typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Out lets CallMethod write the service's businessResult into Value.
                        var paramBusinessResult = new Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult  , typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The name string and argument order must match
                        // IRadicalContratService.ChargerListeRadicalContrat. Neither is checked at
                        // compile time.
                        result = CallMethod(typeof(IRadicalContratService), "ChargerListeRadicalContrat", paramCriteresEtendue, paramDossierId, paramBusinessResult);
                        businessResult = (Lanlavik.Data.BusinessResult)paramBusinessResult.Value;
                        // A null result comes back as null. Any other type throws, and the retry
                        // handler sees that exception.
                        return (List<RadicalContrat>)result;
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, nbRetry))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeRadicalContrat");
            }
        }
        #endregion
        #region EnregistrerRadicalContrat
        /// <summary>this is an implementation of a method defined in interface
        /// <see cref="IRadicalContratService"/></summary>
        /// <returns>return value of method  <see cref="IRadicalContratService.EnregistrerRadicalContrat"/></returns>
        /// <param name="radicalContrat">parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.EnregistrerRadicalContrat</param>
        /// <param name="criteresEtendue">parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.EnregistrerRadicalContrat</param>
        /// <param name="businessResult">parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.EnregistrerRadicalContrat</param>
        public virtual RadicalContrat EnregistrerRadicalContrat(RadicalContrat radicalContrat, EnumCriteresEtendueRadicalContrat criteresEtendue, out Lanlavik.Data.BusinessResult businessResult) {
            BeforeCall("EnregistrerRadicalContrat");
            try
            {
                for (int nbRetry = 0; true; nbRetry ++)
                {
                    try
                    {
                        Object result;
                        // This is reset on each attempt before being read as the out placeholder.
                        businessResult = null;
                        var paramRadicalContrat = new Lanlavik.ServiceModel.SingleChannelCallParameter(radicalContrat  , typeof(RadicalContrat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        var paramCriteresEtendue = new Lanlavik.ServiceModel.SingleChannelCallParameter(criteresEtendue  , typeof(EnumCriteresEtendueRadicalContrat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        var paramBusinessResult = new Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult  , typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // A retry of this call repeats the save with the same radicalContrat.
                        result = CallMethod(typeof(IRadicalContratService), "EnregistrerRadicalContrat", paramRadicalContrat, paramCriteresEtendue, paramBusinessResult);
                        businessResult = (Lanlavik.Data.BusinessResult)paramBusinessResult.Value;
                        // The returned instance is whatever the service sent back, cast to
                        // RadicalContrat.
                        return (RadicalContrat)result;
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, nbRetry))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerRadicalContrat");
            }
        }
        #endregion
        #region SupprimerRadicalContrat
        /// <summary>this is an implementation of a method defined in interface
        /// <see cref="IRadicalContratService"/></summary>
        /// <returns>return value of method  <see cref="IRadicalContratService.SupprimerRadicalContrat"/></returns>
        /// <param name="idRadicalContrat">parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.SupprimerRadicalContrat</param>
        /// <param name="dossierId">parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.SupprimerRadicalContrat</param>
        /// <param name="businessResult">parameter for method CO.ComptaGenerale.Contracts.IRadicalContratService.SupprimerRadicalContrat</param>
        public virtual void SupprimerRadicalContrat(System.Guid idRadicalContrat, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult) {
            BeforeCall("SupprimerRadicalContrat");
            try
            {
                for (int nbRetry = 0; true; nbRetry ++)
                {
                    try
                    {
                        // businessResult must be assigned before it is read on the next lines,
                        // even though the service supplies the real value.
                        businessResult = null;
                        var paramIdRadicalContrat = new Lanlavik.ServiceModel.SingleChannelCallParameter(idRadicalContrat  , typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        var paramDossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId  , typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        var paramBusinessResult = new Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult  , typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The return value is discarded because the method is void. Only the out
                        // slot matters.
                        CallMethod(typeof(IRadicalContratService), "SupprimerRadicalContrat", paramIdRadicalContrat, paramDossierId, paramBusinessResult);
                        businessResult = (Lanlavik.Data.BusinessResult)paramBusinessResult.Value;
                        // This is the only normal exit from the loop for a delete.
                        return ;
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, nbRetry))
                            throw;
                    }
                }
            }
            finally
            {
                // Runs once, after success or after the final rethrow.
                AfterCall("SupprimerRadicalContrat");
            }
        }
        #endregion
    }
    #endregion
}
