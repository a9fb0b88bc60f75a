/*
 * Forwards calls for update transfers and dossier operations across a service boundary, through
 * two kinds of class. The three classes ending in _Proxy wrap each argument in a
 * SingleChannelCallParameter carrying its declared type, then pass the interface type, the method
 * name and the argument array to CallMethod, casting any result back to the declared return type.
 * The adapters wrap an InnerInterface and forward each call to it unchanged, bridging between
 * paired interfaces, for example between ITransfPSOneWayService and
 * ITransfPSOneWayServiceDynamic_ForWCF in both directions. Every method follows the same sequence:
 * BeforeCall with the method name, a retry loop where OnExceptionCall decides from the exception
 * and the failure count whether to try again, and AfterCall in a finally block.
 */
using System;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
/// <summary>
/// Proxy auto-généré pour le service 'ITransfPSMiseAJourStreamingService'.
/// 2025-10-30T13:41:56.9807787+01:00
/// </summary>
public class ITransfPSMiseAJourStreamingService_Proxy : SingleChannelProxyBase, ITransfPSMiseAJourStreamingService
{
    /// <summary>
    /// Constructeur du proxy
    /// </summary>
    public ITransfPSMiseAJourStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) :
        base(caller, serviceProvider, clientContext)
    {
    }

	    /// <summary>
	    /// Sends the reception parameters through the single channel and returns the reply cast to
	    /// RetourReceptionMiseAJourStream; if CallMethod returns an object of another type, the
	    /// cast throws inside the inner try, so that exception is also offered to OnExceptionCall
	    /// for a possible retry.
	    /// </summary>
	    public virtual global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RetourReceptionMiseAJourStream ReceptionMiseAJour(global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ParametresReceptionMiseAJourStream paramReceptMiseAJour)
	    {
	        // BeforeCall runs before the outer try, so if it throws, AfterCall is never reached
	        // for this call.
	        this.BeforeCall("ReceptionMiseAJour");
	        try
	        {
	            // Declared outside the loop so it survives each retry; it counts the failures
	            // already accepted for retry, so the first failure is reported with 0.
	            int nbExceptions = 0;
	            // The loop ends only through the return on success or the rethrow when
	            // OnExceptionCall declines, so a handler that always returns true retries without
	            // limit.
	            while (true)
	            {
	                try
	                {
						// The wrapper is rebuilt on each attempt and records the declared
						// parameter type rather than the runtime type, so a null argument still
						// carries a type for CallMethod.
						var l_paramReceptMiseAJour = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(paramReceptMiseAJour, typeof(global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ParametresReceptionMiseAJourStream), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
	                    // CallMethod receives the interface type and the method name as a string,
	                    // so this literal must match the interface member for the call to be
	                    // routed.
	                    return (global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RetourReceptionMiseAJourStream)(this.CallMethod(typeof(ITransfPSMiseAJourStreamingService), "ReceptionMiseAJour", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { l_paramReceptMiseAJour}));
	                }
	                catch (System.Exception ex)
	                {
	                    // Worked trace: the first failure passes 0; if the handler returns true,
	                    // the counter becomes 1 and the loop calls again; a second failure passes
	                    // 1, and so on; the first false rethrows with "throw;", which keeps the
	                    // original exception and stack trace.
	                    if (this.OnExceptionCall(ex, nbExceptions))
	                        nbExceptions += 1;
	                    else throw;
	                }
	            }
	        }
	        finally
	        {
	            // Runs once per public call, whether it ends in success or in the final rethrow,
	            // not once per attempt.
	            this.AfterCall("ReceptionMiseAJour");
	        }
	    }
	    /// <summary>
	    /// Same sequence as ReceptionMiseAJour, but carrying the storage parameters and returning
	    /// RetourStockageMiseAJourStream.
	    /// </summary>
	    public virtual global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RetourStockageMiseAJourStream StockageMiseAJour(global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ParametresStockageMiseAJourStream paramStockMiseAJour)
	    {
	        // The name passed here is the same one passed to AfterCall and CallMethod, so the
	        // three hooks can be matched to one operation.
	        this.BeforeCall("StockageMiseAJour");
	        try
	        {
	            int nbExceptions = 0;
	            while (true)
	            {
	                try
	                {
						// The parameter type is fixed to ParametresStockageMiseAJourStream, even
						// when a subclass instance is passed.
						var l_paramStockMiseAJour = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(paramStockMiseAJour, typeof(global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ParametresStockageMiseAJourStream), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
	                    return (global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RetourStockageMiseAJourStream)(this.CallMethod(typeof(ITransfPSMiseAJourStreamingService), "StockageMiseAJour", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { l_paramStockMiseAJour}));
	                }
	                catch (System.Exception ex)
	                {
	                    // Same decision rule as in ReceptionMiseAJour: true retries with the
	                    // counter increased by one, false rethrows the caught exception.
	                    if (this.OnExceptionCall(ex, nbExceptions))
	                        nbExceptions += 1;
	                    else throw;
	                }
	            }
	        }
	        finally
	        {
	            this.AfterCall("StockageMiseAJour");
	        }
	    }
	    /// <summary>
	    /// Sends the sending parameters through the channel and casts the reply to
	    /// RetourEnvoiMiseAJourStreaming; the retry and hook sequence is the same as in the other
	    /// proxy methods.
	    /// </summary>
	    public virtual global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RetourEnvoiMiseAJourStreaming EnvoiMiseAJour(global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ParametresEnvoiMiseAJourStreaming parametresEnvoiMiseAJour)
	    {
	        this.BeforeCall("EnvoiMiseAJour");
	        try
	        {
	            int nbExceptions = 0;
	            while (true)
	            {
	                try
	                {
						// One wrapper for the single argument, built with its declared streaming
						// parameter type and no modifier.
						var l_parametresEnvoiMiseAJour = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(parametresEnvoiMiseAJour, typeof(global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ParametresEnvoiMiseAJourStreaming), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
	                    return (global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RetourEnvoiMiseAJourStreaming)(this.CallMethod(typeof(ITransfPSMiseAJourStreamingService), "EnvoiMiseAJour", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { l_parametresEnvoiMiseAJour}));
	                }
	                catch (System.Exception ex)
	                {
	                    if (this.OnExceptionCall(ex, nbExceptions))
	                        nbExceptions += 1;
	                    else throw;
	                }
	            }
	        }
	        finally
	        {
	            this.AfterCall("EnvoiMiseAJour");
	        }
	    }
	    /// <summary>
	    /// Passes three strings to the remote method and returns nothing; any value CallMethod
	    /// returns is ignored.
	    /// </summary>
	    public virtual void SupprimerPhysiquementMiseAJour(string idMiseAJour, string nomFichierMiseAJour, string cheminRelatif)
	    {
	        this.BeforeCall("SupprimerPhysiquementMiseAJour");
	        try
	        {
	            int nbExceptions = 0;
	            while (true)
	            {
	                try
	                {
						// The three wrappers are placed in the array in signature order, so
						// reordering them would hand the values to the wrong remote parameters.
						var l_idMiseAJour = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idMiseAJour, typeof(string), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						var l_nomFichierMiseAJour = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(nomFichierMiseAJour, typeof(string), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Each string is wrapped with typeof(string), so a null or empty path is
						// still sent as a typed value rather than dropped.
						var l_cheminRelatif = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(cheminRelatif, typeof(string), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
	                    this.CallMethod(typeof(ITransfPSMiseAJourStreamingService), "SupprimerPhysiquementMiseAJour", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { l_idMiseAJour , l_nomFichierMiseAJour , l_cheminRelatif });
						// Without this return, the while loop would call the remote method again
						// after a successful call.
						return;
	                }
	                catch (System.Exception ex)
	                {
	                    // Retries resend all three wrappers built in the failed attempt's scope,
	                    // which are rebuilt on the next pass from the same arguments.
	                    if (this.OnExceptionCall(ex, nbExceptions))
	                        nbExceptions += 1;
	                    else throw;
	                }
	            }
	        }
	        finally
	        {
	            // Called once after success or after the last failure, with the same name as
	            // BeforeCall.
	            this.AfterCall("SupprimerPhysiquementMiseAJour");
	        }
	    }
}

/// <summary>
/// Proxy auto-généré pour le service remoting 'TransfPSMiseAJourStreamingServiceV1'.
/// L'implémentation du service réside dans 'CO.ComptaGenerale.Echanges.TransfPSMiseAJourStreaming'.
/// Cette classe assure l'interopérabilité de type pour le client et le serveur.
/// Généré par l'outil WcfHelper à partir du fichier ComptaGenerale_Ccl/Net_1.0/Common/Echanges/TransfertsPosteServeur/ITransfPSMiseAJourStreamingServiceV1.cs.
/// </summary>
public class TransfPSMiseAJourStreamingServiceV1_Adapter : StandardServiceStubBase<ITransfPSMiseAJourStreamingServiceV1>, ITransfPSMiseAJourStreamingServiceV1Dynamic_ForWCF
{

	    /// <summary>
	    /// Implements the member of ITransfPSMiseAJourStreamingServiceV1Dynamic_ForWCF by calling
	    /// the same method on the wrapped ITransfPSMiseAJourStreamingServiceV1; arguments and
	    /// result pass through unwrapped and uncast.
	    /// </summary>
	    public virtual global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RetourReceptionMiseAJourStreamV1 ReceptionMiseAJour(global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ParametresReceptionMiseAJourStreamV1 paramReceptMiseAJour)
	    {
	        // Same hook as the proxies, so adapter calls and proxy calls report their method names
	        // the same way.
	        this.BeforeCall("ReceptionMiseAJour");
	        try
	        {
	            int nbExceptions = 0;
	            while (true)
	            {
	                try
	                {
	                    // InnerInterface is read again on each attempt, so a retry uses whatever
	                    // instance the base class exposes at that moment.
	                    var result = InnerInterface.ReceptionMiseAJour(paramReceptMiseAJour);
	                    return result;
	                }
	                catch (System.Exception ex)
	                {
	                    // The retry rule comes from the StandardServiceStubBase side here, not
	                    // from the proxy base, though the counter is handled identically.
	                    if (this.OnExceptionCall(ex, nbExceptions))
	                        nbExceptions += 1;
	                    else throw;
	                }
	            }
	        }
	        finally
	        {
	            this.AfterCall("ReceptionMiseAJour");
	        }
	    }
	}

/// <summary>
/// Proxy auto-généré pour le service 'ITransfPSMiseAJourStreamingServiceV1'.
/// 2025-10-30T13:41:56.9928593+01:00
/// </summary>
public class ITransfPSMiseAJourStreamingServiceV1_Proxy : SingleChannelProxyBase, ITransfPSMiseAJourStreamingServiceV1
{
    /// <summary>
    /// Constructeur du proxy
    /// </summary>
    public ITransfPSMiseAJourStreamingServiceV1_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) :
        base(caller, serviceProvider, clientContext)
    {
    }

	    /// <summary>
	    /// The V1 counterpart of the first proxy's reception method: wrapper and cast use the V1
	    /// parameter and return types, and CallMethod is routed by
	    /// ITransfPSMiseAJourStreamingServiceV1.
	    /// </summary>
	    public virtual global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RetourReceptionMiseAJourStreamV1 ReceptionMiseAJour(global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ParametresReceptionMiseAJourStreamV1 paramReceptMiseAJour)
	    {
	        this.BeforeCall("ReceptionMiseAJour");
	        try
	        {
	            int nbExceptions = 0;
	            while (true)
	            {
	                try
	                {
						// The declared type recorded here is the V1 parameter class, which must
						// match the V1 interface signature.
						var l_paramReceptMiseAJour = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(paramReceptMiseAJour, typeof(global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ParametresReceptionMiseAJourStreamV1), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
	                    return (global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RetourReceptionMiseAJourStreamV1)(this.CallMethod(typeof(ITransfPSMiseAJourStreamingServiceV1), "ReceptionMiseAJour", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { l_paramReceptMiseAJour}));
	                }
	                catch (System.Exception ex)
	                {
	                    // The counter passed is the number of failed attempts already retried in
	                    // this call, starting at 0.
	                    if (this.OnExceptionCall(ex, nbExceptions))
	                        nbExceptions += 1;
	                    else throw;
	                }
	            }
	        }
	        finally
	        {
	            this.AfterCall("ReceptionMiseAJour");
	        }
	    }
}

/// <summary>
/// Proxy auto-généré pour le service remoting 'TransfPSOneWayServiceDynamic_ForWCF'.
/// L'implémentation du service réside dans 'CO.ComptaGenerale.Echanges.TransfertPosteServeur'.
/// Cette classe assure l'interopérabilité de type pour le client et le serveur.
/// Généré par l'outil WcfHelper à partir du fichier ComptaGenerale_Ccl/Net_1.0/Common/Echanges/TransfertsPosteServeur/ITransfPSOneWayService.cs.
/// </summary>
public class TransfPSOneWayServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ITransfPSOneWayServiceDynamic_ForWCF>, ITransfPSOneWayService
{
	    /// <summary>
	    /// Constructeur du proxy pour WCF.
	    /// </summary>
	    public TransfPSOneWayServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
	        : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) { }

	    /// <summary>
	    /// Implements ITransfPSOneWayService by forwarding to an
	    /// ITransfPSOneWayServiceDynamic_ForWCF instance held by ServiceProxyBase, which is built
	    /// from the endpoint configuration name and configuration file given to the constructor.
	    /// </summary>
	    public virtual void IntegreDossier(string codeDossier, string identifiantTransfert, global::Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert typeTransfert)
	    {
	        this.BeforeCall("IntegreDossier");
	        try
	        {
	            int nbExceptions = 0;
	            while (true)
	            {
	                try
	                {
	                    // The three arguments are passed in signature order; the return below
	                    // leaves the retry loop once the forwarded call completes without
	                    // throwing.
	                    InnerInterface.IntegreDossier(codeDossier, identifiantTransfert, typeTransfert);
	                    return;
	                }
	                catch (System.Exception ex)
	                {
	                    // A failure of the forwarded call is offered to OnExceptionCall with the
	                    // current count before it is rethrown.
	                    if (this.OnExceptionCall(ex, nbExceptions))
	                        nbExceptions += 1;
	                    else throw;
	                }
	            }
	        }
	        finally
	        {
	            this.AfterCall("IntegreDossier");
	        }
	    }
	    /// <summary>
	    /// Same forwarding and retry sequence as IntegreDossier, but calling PrepareDossier on the
	    /// inner interface.
	    /// </summary>
	    public virtual void PrepareDossier(string codeDossier, string identifiantTransfert, global::Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert typeTransfert)
	    {
	        this.BeforeCall("PrepareDossier");
	        try
	        {
	            int nbExceptions = 0;
	            while (true)
	            {
	                try
	                {
	                    // No result comes back, so success is signalled only by the call returning
	                    // without an exception.
	                    InnerInterface.PrepareDossier(codeDossier, identifiantTransfert, typeTransfert);
	                    return;
	                }
	                catch (System.Exception ex)
	                {
	                    if (this.OnExceptionCall(ex, nbExceptions))
	                        nbExceptions += 1;
	                    else throw;
	                }
	            }
	        }
	        finally
	        {
	            this.AfterCall("PrepareDossier");
	        }
	    }
	}

/// <summary>
/// Proxy auto-généré pour le service remoting 'TransfPSOneWayService'.
/// L'implémentation du service réside dans 'CO.ComptaGenerale.Echanges.TransfertPosteServeur'.
/// Cette classe assure l'interopérabilité de type pour le client et le serveur.
/// Généré par l'outil WcfHelper à partir du fichier ComptaGenerale_Ccl/Net_1.0/Common/Echanges/TransfertsPosteServeur/ITransfPSOneWayService.cs.
/// </summary>
public class TransfPSOneWayService_Adapter : StandardServiceStubBase<ITransfPSOneWayService>, ITransfPSOneWayServiceDynamic_ForWCF
{

	    /// <summary>
	    /// The opposite direction of the previous adapter: it exposes the
	    /// ITransfPSOneWayServiceDynamic_ForWCF member and calls the wrapped
	    /// ITransfPSOneWayService.
	    /// </summary>
	    public virtual void IntegreDossier(string codeDossier, string identifiantTransfert, global::Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert typeTransfert)
	    {
	        this.BeforeCall("IntegreDossier");
	        try
	        {
	            int nbExceptions = 0;
	            while (true)
	            {
	                try
	                {
	                    // Arguments, including the enum value, are handed over unchanged to the
	                    // wrapped service.
	                    InnerInterface.IntegreDossier(codeDossier, identifiantTransfert, typeTransfert);
	                    return;
	                }
	                catch (System.Exception ex)
	                {
	                    // A true result repeats the whole forwarded call with the same three
	                    // arguments.
	                    if (this.OnExceptionCall(ex, nbExceptions))
	                        nbExceptions += 1;
	                    else throw;
	                }
	            }
	        }
	        finally
	        {
	            this.AfterCall("IntegreDossier");
	        }
	    }
	    /// <summary>
	    /// Forwards PrepareDossier to the wrapped service with the same retry and hook sequence as
	    /// IntegreDossier above.
	    /// </summary>
	    public virtual void PrepareDossier(string codeDossier, string identifiantTransfert, global::Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert typeTransfert)
	    {
	        this.BeforeCall("PrepareDossier");
	        try
	        {
	            int nbExceptions = 0;
	            while (true)
	            {
	                try
	                {
	                    // The return is needed to leave the while loop after a successful
	                    // forwarded call.
	                    InnerInterface.PrepareDossier(codeDossier, identifiantTransfert, typeTransfert);
	                    return;
	                }
	                catch (System.Exception ex)
	                {
	                    if (this.OnExceptionCall(ex, nbExceptions))
	                        nbExceptions += 1;
	                    else throw;
	                }
	            }
	        }
	        finally
	        {
	            this.AfterCall("PrepareDossier");
	        }
	    }
	}

/// <summary>
/// Proxy auto-généré pour le service 'ITransfPSOneWayService'.
/// 2010-01-20T09:12:43.3837500+01:00
/// </summary>
public class ITransfPSOneWayService_Proxy : SingleChannelProxyBase, ITransfPSOneWayService
{
    /// <summary>
    /// Constructeur du proxy
    /// </summary>
    public ITransfPSOneWayService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) :
        base(caller, serviceProvider, clientContext)
    {
    }

	    /// <summary>
	    /// Sends IntegreDossier through the single channel with two strings and a
	    /// TypeDossierTransfert value; nothing is returned to the caller.
	    /// </summary>
	    public virtual void IntegreDossier(string codeDossier, string identifiantTransfert, global::Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert typeTransfert)
	    {
	        this.BeforeCall("IntegreDossier");
	        try
	        {
	            int nbExceptions = 0;
	            while (true)
	            {
	                try
	                {
						var l_codeDossier = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(codeDossier, typeof(string), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						var l_identifiantTransfert = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(identifiantTransfert, typeof(string), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The enum value is boxed into the wrapper and typed as
						// TypeDossierTransfert, so it travels with its enum type rather than as a
						// plain integer.
						var l_typeTransfert = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(typeTransfert, typeof(global::Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
	                    // The array order matches the method signature: code, transfer identifier,
	                    // then transfer type.
	                    this.CallMethod(typeof(ITransfPSOneWayService), "IntegreDossier", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { l_codeDossier , l_identifiantTransfert , l_typeTransfert });
						return;
	                }
	                catch (System.Exception ex)
	                {
	                    // Same rule as the other methods: the handler sees the exception and the
	                    // number of failures already retried.
	                    if (this.OnExceptionCall(ex, nbExceptions))
	                        nbExceptions += 1;
	                    else throw;
	                }
	            }
	        }
	        finally
	        {
	            this.AfterCall("IntegreDossier");
	        }
	    }
	    /// <summary>
	    /// Same packaging as IntegreDossier, but routed to the remote PrepareDossier.
	    /// </summary>
	    public virtual void PrepareDossier(string codeDossier, string identifiantTransfert, global::Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert typeTransfert)
	    {
	        this.BeforeCall("PrepareDossier");
	        try
	        {
	            int nbExceptions = 0;
	            while (true)
	            {
	                try
	                {
						var l_codeDossier = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(codeDossier, typeof(string), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						var l_identifiantTransfert = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(identifiantTransfert, typeof(string), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						var l_typeTransfert = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(typeTransfert, typeof(global::Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
	                    // The interface type and method name given here select the remote
	                    // operation; the three wrappers follow the signature order.
	                    this.CallMethod(typeof(ITransfPSOneWayService), "PrepareDossier", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { l_codeDossier , l_identifiantTransfert , l_typeTransfert });
						return;
	                }
	                catch (System.Exception ex)
	                {
	                    // A false result rethrows the caught exception, and AfterCall then runs
	                    // from the finally block.
	                    if (this.OnExceptionCall(ex, nbExceptions))
	                        nbExceptions += 1;
	                    else throw;
	                }
	            }
	        }
	        finally
	        {
	            this.AfterCall("PrepareDossier");
	        }
	    }
}

}
