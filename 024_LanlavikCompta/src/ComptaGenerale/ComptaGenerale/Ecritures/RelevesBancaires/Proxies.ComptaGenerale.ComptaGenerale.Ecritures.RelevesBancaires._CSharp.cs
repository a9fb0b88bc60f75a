/*
 * Carries the bank-statement streaming contract IReleveBancaireStreamingService across three call
 * paths. The first is a client-side adapter that forwards to a WCF-specific duplicate interface.
 * The second is a server stub that exposes that WCF interface and forwards to the plain contract
 * implementation. The third is a single-channel proxy that sends each operation by name through
 * CallMethod. Every method in all three classes follows one shape: BeforeCall with the operation
 * name, a loop that makes the call and asks OnExceptionCall whether to try again, then AfterCall
 * in a finally block. The adapter and stub mirror each other and pass arguments and results
 * through without touching them.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    using System;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.ServiceModel.Streaming;


    /// <summary>
    /// Defines the base class for a proxy returning the <see cref="IReleveBancaireStreamingService"/> service interface.
    /// A dynamically created interface is defined in the WCF version of the library, with allows to manage a exact duplicate contract.
    /// This proxy is to be used with WCF.
    /// </summary>
    public class ReleveBancaireStreamingServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IReleveBancaireStreamingServiceDynamic_ForWCF>, IReleveBancaireStreamingService
    {
        /// <summary>
        /// All four values go straight to ServiceProxyBase; this class holds no state of its own,
        /// and the InnerInterface used by every method below is inherited from that base.
        /// </summary>
        public ReleveBancaireStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) { }
        /// <summary>
        /// Forwards the streaming parameters to the WCF interface and returns its StreamResponse as
        /// received. BeforeCall sits outside the try, so if it throws, AfterCall is never reached;
        /// once inside the try, AfterCall runs exactly once no matter how many attempts are made.
        /// </summary>
        public virtual StreamResponse AjouterListeReleveBancaire(StreamParameters parametreStreaming)
        {
            this.BeforeCall("AjouterListeReleveBancaire");
            try
            {
                // Counts the failures already retried, so OnExceptionCall sees 0 for the first
                // failure, 1 for the second, and so on.
                int _retryIndex = 0;
                while (true)
                {
                    try
                    {
                        // A successful return leaves the loop directly, and the finally block
                        // still runs AfterCall.
                        return this.InnerInterface.AjouterListeReleveBancaire(parametreStreaming);
                    }
                    catch (Exception _e)
                    {
                        // OnExceptionCall alone decides whether to retry, because the loop itself
                        // has no limit. For example, the first attempt fails and
                        // OnExceptionCall(e, 0) returns true, so the index becomes 1. The second
                        // attempt fails and OnExceptionCall(e, 1) returns false, so that second
                        // exception is rethrown.
                        if (this.OnExceptionCall(_e, _retryIndex))
                        {
                            _retryIndex++;
                            continue;
                        }

                        // The bare throw rethrows the current exception with its original stack
                        // trace, unlike throw _e, which would reset it.
                        throw;
                    }
                }
            }
            finally
            {
                // Uses the same name string as BeforeCall so the two calls can be matched for each
                // operation.
                this.AfterCall("AjouterListeReleveBancaire");
            }
        }

        /// <summary>
        /// Same before-retry-after pattern, carrying the import parameters out and the
        /// RetourImportReleveBancaire result back; each retry resends the very same parameter
        /// object.
        /// </summary>
        public virtual RetourImportReleveBancaire ImporterReleveBancaire(ParamImportReleveBancaire paramImportReleveBancaire)
        {
            this.BeforeCall("ImporterReleveBancaire");
            try
            {
                int _retryIndex = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ImporterReleveBancaire(paramImportReleveBancaire);
                    }
                    catch (Exception _e)
                    {
                        if (this.OnExceptionCall(_e, _retryIndex))
                        {
                            _retryIndex++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ImporterReleveBancaire");
            }
        }

        /// <summary>
        /// Takes no argument, so every retry reissues an identical call.
        /// </summary>
        public virtual StreamResponse ChargerEtNettoyerListeReleveBancaireIdTamponDossierATraiter()
        {
            this.BeforeCall("ChargerEtNettoyerListeReleveBancaireIdTamponDossierATraiter");
            try
            {
                int _retryIndex = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerEtNettoyerListeReleveBancaireIdTamponDossierATraiter();
                    }
                    catch (Exception _e)
                    {
                        if (this.OnExceptionCall(_e, _retryIndex))
                        {
                            _retryIndex++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerEtNettoyerListeReleveBancaireIdTamponDossierATraiter");
            }
        }

        /// <summary>
        /// Same parameterless pattern, returning the StreamResponse from the WCF interface
        /// unchanged.
        /// </summary>
        public virtual StreamResponse ChargerListeTamponReleveBancaireId()
        {
            this.BeforeCall("ChargerListeTamponReleveBancaireId");
            try
            {
                int _retryIndex = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeTamponReleveBancaireId();
                    }
                    catch (Exception _e)
                    {
                        if (this.OnExceptionCall(_e, _retryIndex))
                        {
                            _retryIndex++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeTamponReleveBancaireId");
            }
        }
    }

    /// <summary>
    /// This class is a server-stub for service based on the contract <see cref="IReleveBancaireStreamingService"/>.
    /// </summary>
    public partial class ReleveBancaireStreamingService_Adapter : StandardServiceStubBase<IReleveBancaireStreamingService>, IReleveBancaireStreamingServiceDynamic_ForWCF
    {
        /// <summary>
        /// On the server side the direction reverses: this WCF-facing method forwards to the plain
        /// contract implementation held as InnerInterface by StandardServiceStubBase, wrapped in
        /// the same BeforeCall, retry and AfterCall steps.
        /// </summary>
        public virtual StreamResponse AjouterListeReleveBancaire(StreamParameters parametreStreaming)
        {
            this.BeforeCall("AjouterListeReleveBancaire");
            try
            {
                int _retryIndex = 0;
                while (true)
                {
                    try
                    {
                        // A retry here runs the service implementation again with the same
                        // argument object, as many times as OnExceptionCall allows.
                        return this.InnerInterface.AjouterListeReleveBancaire(parametreStreaming);
                    }
                    catch (Exception _e)
                    {
                        if (this.OnExceptionCall(_e, _retryIndex))
                        {
                            _retryIndex++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterListeReleveBancaire");
            }
        }

        /// <summary>
        /// Passes the import parameters to the implementation and returns its result to the WCF
        /// layer unchanged.
        /// </summary>
        public virtual RetourImportReleveBancaire ImporterReleveBancaire(ParamImportReleveBancaire paramImportReleveBancaire)
        {
            this.BeforeCall("ImporterReleveBancaire");
            try
            {
                int _retryIndex = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ImporterReleveBancaire(paramImportReleveBancaire);
                    }
                    catch (Exception _e)
                    {
                        if (this.OnExceptionCall(_e, _retryIndex))
                        {
                            _retryIndex++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ImporterReleveBancaire");
            }
        }

        /// <summary>
        /// Parameterless forwarding; the name given to BeforeCall and AfterCall matches the method
        /// so each hook sees which operation ran.
        /// </summary>
        public virtual StreamResponse ChargerEtNettoyerListeReleveBancaireIdTamponDossierATraiter()
        {
            this.BeforeCall("ChargerEtNettoyerListeReleveBancaireIdTamponDossierATraiter");
            try
            {
                int _retryIndex = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerEtNettoyerListeReleveBancaireIdTamponDossierATraiter();
                    }
                    catch (Exception _e)
                    {
                        if (this.OnExceptionCall(_e, _retryIndex))
                        {
                            _retryIndex++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerEtNettoyerListeReleveBancaireIdTamponDossierATraiter");
            }
        }

        /// <summary>
        /// Last of the four mirrored operations, following the same steps as the others.
        /// </summary>
        public virtual StreamResponse ChargerListeTamponReleveBancaireId()
        {
            this.BeforeCall("ChargerListeTamponReleveBancaireId");
            try
            {
                int _retryIndex = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeTamponReleveBancaireId();
                    }
                    catch (Exception _e)
                    {
                        if (this.OnExceptionCall(_e, _retryIndex))
                        {
                            _retryIndex++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeTamponReleveBancaireId");
            }
        }
    }

    /// <summary>
    /// This proxy implement the service-contract IReleveBancaireStreamingService and to be used on the client-side of the application in order to communicate with a custom WCF operation.
    /// </summary>
    public class IReleveBancaireStreamingService_Proxy : SingleChannelProxyBase, IReleveBancaireStreamingService
    {
        /// <summary>
        /// The caller, service provider and client context go to SingleChannelProxyBase, which
        /// supplies the CallMethod used by every operation below.
        /// </summary>
        public IReleveBancaireStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) { }
        /// <summary>
        /// Rather than calling a typed interface, this method wraps the argument in a
        /// SingleChannelCallParameter and names the operation as a string for CallMethod.
        /// </summary>
        public virtual StreamResponse AjouterListeReleveBancaire(StreamParameters parametreStreaming)
        {
            this.BeforeCall("AjouterListeReleveBancaire");
            try
            {
                int _retryIndex = 0;
                while (true)
                {
                    try
                    {
                        // The type recorded is the declared StreamParameters type, not the runtime
                        // type of the instance. Building the parameter sits inside the inner try,
                        // so an exception here also goes through OnExceptionCall.
                        SingleChannelCallParameter _parametreStreamingCallParameter = new SingleChannelCallParameter(parametreStreaming, typeof(StreamParameters), SingleChannelCallParameterModifier.None);

                        // The operation name is checked only by spelling against
                        // IReleveBancaireStreamingService, not by the compiler. The cast is inside
                        // the try, so an InvalidCastException is handed to OnExceptionCall like
                        // any other failure and may lead to a retry.
                        return (StreamResponse)this.CallMethod(typeof(IReleveBancaireStreamingService), "AjouterListeReleveBancaire", _parametreStreamingCallParameter);
                    }
                    catch (Exception _e)
                    {
                        if (this.OnExceptionCall(_e, _retryIndex))
                        {
                            _retryIndex++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterListeReleveBancaire");
            }
        }

        public virtual RetourImportReleveBancaire ImporterReleveBancaire(ParamImportReleveBancaire paramImportReleveBancaire)
        {
            this.BeforeCall("ImporterReleveBancaire");
            try
            {
                int _retryIndex = 0;
                while (true)
                {
                    try
                    {
                        // The parameter is described by its declared type
                        // ParamImportReleveBancaire and carries no modifier.
                        SingleChannelCallParameter _paramImportReleveBancaireCallParameter = new SingleChannelCallParameter(paramImportReleveBancaire, typeof(ParamImportReleveBancaire), SingleChannelCallParameterModifier.None);

                        // The untyped result from CallMethod is cast to
                        // RetourImportReleveBancaire; any failure of that cast is treated like a
                        // call failure.
                        return (RetourImportReleveBancaire)this.CallMethod(typeof(IReleveBancaireStreamingService), "ImporterReleveBancaire", _paramImportReleveBancaireCallParameter);
                    }
                    catch (Exception _e)
                    {
                        if (this.OnExceptionCall(_e, _retryIndex))
                        {
                            _retryIndex++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ImporterReleveBancaire");
            }
        }

        public virtual StreamResponse ChargerEtNettoyerListeReleveBancaireIdTamponDossierATraiter()
        {
            this.BeforeCall("ChargerEtNettoyerListeReleveBancaireIdTamponDossierATraiter");
            try
            {
                int _retryIndex = 0;
                while (true)
                {
                    try
                    {

                        // With no argument, CallMethod receives only the contract type and the
                        // operation name.
                        return (StreamResponse)this.CallMethod(typeof(IReleveBancaireStreamingService), "ChargerEtNettoyerListeReleveBancaireIdTamponDossierATraiter");
                    }
                    catch (Exception _e)
                    {
                        if (this.OnExceptionCall(_e, _retryIndex))
                        {
                            _retryIndex++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerEtNettoyerListeReleveBancaireIdTamponDossierATraiter");
            }
        }

        public virtual StreamResponse ChargerListeTamponReleveBancaireId()
        {
            this.BeforeCall("ChargerListeTamponReleveBancaireId");
            try
            {
                int _retryIndex = 0;
                while (true)
                {
                    try
                    {

                        // Same parameterless form; the result is cast to StreamResponse inside the
                        // retry loop.
                        return (StreamResponse)this.CallMethod(typeof(IReleveBancaireStreamingService), "ChargerListeTamponReleveBancaireId");
                    }
                    catch (Exception _e)
                    {
                        if (this.OnExceptionCall(_e, _retryIndex))
                        {
                            _retryIndex++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                // Runs once after the last attempt, whether it returned or rethrew.
                this.AfterCall("ChargerListeTamponReleveBancaireId");
            }
        }
    }
}
