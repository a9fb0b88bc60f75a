/*
 * Three wrappers carry the single Transferer operation, which takes a list of
 * ImmobilisationDonneesEtatsFinanciers and a client Guid. All three use the same envelope:
 * BeforeCall, then a retry loop that repeats while OnExceptionCall approves the exception and its
 * retry count, then AfterCall in a finally block. One adapter presents
 * ITransfertLiasseImmobilisationService over a _ForWCF inner interface, and the other presents the
 * reverse. The proxy dispatches through CallMethod with typed parameters.
 */
namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.TransfertLiasse
{
 using System;
    using Lanlavik.Data;
    using System.Collections.Generic;

    /// <summary>
    /// The constructor hands an endpoint configuration name, wcfFileConfig, a client context and a
    /// service provider to ServiceProxyBase; the class adds no state, only the forwarding envelope.
    /// </summary>
    public class TransfertLiasseImmobilisationServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ITransfertLiasseImmobilisationServiceDynamic_ForWCF>, ITransfertLiasseImmobilisationService
    {
        public TransfertLiasseImmobilisationServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) :
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
 public virtual Lanlavik.Data.BusinessResult Transferer(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations.ImmobilisationDonneesEtatsFinanciers> listeDonneesImmo, System.Guid clientId)
    {
 BeforeCall("Transferer");
 try
 {
  int retryCount = 0;
  while (true)
  {
   try
   {
    // Both arguments pass through unchanged. The Guid, being a value type, is copied, while the
    // list is passed by reference.
    return InnerInterface.Transferer(listeDonneesImmo, clientId);
   }
   catch (System.Exception ex) when (OnExceptionCall(ex, retryCount))
   {
    retryCount += 1;
   }
  }
 }
 finally
 {
  AfterCall("Transferer");
 }
 }

 }

    /// <summary>
    /// Mirrors the class above in the other direction: it exposes the _ForWCF interface over an
    /// inner ITransfertLiasseImmobilisationService.
    /// </summary>
    public class TransfertLiasseImmobilisationService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<ITransfertLiasseImmobilisationService>, ITransfertLiasseImmobilisationServiceDynamic_ForWCF
    {
 public virtual Lanlavik.Data.BusinessResult Transferer(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations.ImmobilisationDonneesEtatsFinanciers> listeDonneesImmo, System.Guid clientId)
    {
 BeforeCall("Transferer");
 try
 {
  int retryCount = 0;
  while (true)
  {
   try
   {
    return InnerInterface.Transferer(listeDonneesImmo, clientId);
   }
   catch (System.Exception ex) when (OnExceptionCall(ex, retryCount))
   {
    retryCount += 1;
   }
  }
 }
 finally
 {
  AfterCall("Transferer");
 }
 }
 }

 public class ITransfertLiasseImmobilisationService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, ITransfertLiasseImmobilisationService
 {
         public ITransfertLiasseImmobilisationService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) :
                 base(caller, serviceProvider, clientContext)
         {
         }
  public virtual Lanlavik.Data.BusinessResult Transferer(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations.ImmobilisationDonneesEtatsFinanciers> listeDonneesImmo, System.Guid clientId)
    {
 BeforeCall("Transferer");
 try
 {
  int retryCount = 0;
  while (true)
  {
   try
   {
    var listeDonneesImmoParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDonneesImmo, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations.ImmobilisationDonneesEtatsFinanciers>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
    // clientId is wrapped with System.Guid as its declared type and modifier None, like every
    // other parameter.
    var clientIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(clientId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
    // Both parameters go in signature order, and the result is cast to the non-generic
    // BusinessResult; a failed cast is also offered to OnExceptionCall.
    return (Lanlavik.Data.BusinessResult)CallMethod(typeof(ITransfertLiasseImmobilisationService), "Transferer", listeDonneesImmoParameter, clientIdParameter);
   }
   catch (System.Exception ex) when (OnExceptionCall(ex, retryCount))
   {
    retryCount += 1;
   }
  }
 }
 finally
 {
  AfterCall("Transferer");
 }
 }

 }

}
