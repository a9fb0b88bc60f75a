/*
 * Lets callers run the DuplicationEntreprise operation through three interchangeable wrappers. The
 * operation takes an old and a new enterprise identifier and an int typeDossier, and yields a list
 * of EntityConversionInterop plus a BusinessResult. The WCF adapter implements the business
 * contract by forwarding to the WCF contract. The service adapter does the reverse, and the
 * single-channel proxy packs the arguments into call parameters and dispatches by method name.
 * Every wrapper calls BeforeCall, then loops on attempts while OnExceptionCall allows, and calls
 * AfterCall in a finally block.
 */
using System;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Compta.Common.Interop.DuplicationEntreprise;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Client-side wrapper: callers see IDuplicationEntrepriseService while the call goes through
    /// the WCF contract's InnerInterface supplied by ServiceProxyBase.
    /// </summary>
    [ServiceProxyMetadata(@"IDuplicationEntrepriseServiceDynamic_ForWCF#CO.ComptaGenerale.Contracts#Lanlavik.Compta.Common.IDuplicationEntrepriseService")]
    public class DuplicationEntrepriseServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IDuplicationEntrepriseServiceDynamic_ForWCF>, IDuplicationEntrepriseService
    {
        /// <summary>
        /// All four arguments go straight to the base class, which holds the endpoint name, WCF
        /// configuration file, client context and service provider; the adapter keeps no state of
        /// its own.
        /// </summary>
        public DuplicationEntrepriseServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider): base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        public virtual void DuplicationEntreprise(Guid idEntrepriseOld, Guid idEntrepriseNew, int typeDossier, out List<EntityConversionInterop> listeConversionId, out BusinessResult br)
        {
            // BeforeCall runs once per invocation, before the first attempt; retries inside the
            // loop do not repeat it.
            BeforeCall("DuplicationEntreprise");
            try
            {
                // Counts failures so far: 0 when the first attempt fails, 1 when the second fails,
                // and so on; OnExceptionCall receives it to decide whether another attempt is
                // allowed.
                int _numberTry = 0;
                // The loop ends only by the return after a successful call or by the rethrow
                // below, so the number of attempts is decided entirely by OnExceptionCall.
                while (true)
                {
                    try
                    {
                        // The inner call assigns both out values or throws, so returning right
                        // after it meets the out contract.
                        InnerInterface.DuplicationEntreprise(idEntrepriseOld, idEntrepriseNew, typeDossier, out listeConversionId, out br);
                        return;
                    }
                    catch (Exception _innerEx)
                    {
                        // True means try again with the same arguments; false means the failure is
                        // final.
                        if (OnExceptionCall(_innerEx, _numberTry))
                        {
                            _numberTry++;
                        }
                        else
                        {
                            // A bare throw keeps the original stack trace of the exception that
                            // ended the retries.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once whether the call returned or the last exception escaped, pairing with
                // BeforeCall.
                AfterCall("DuplicationEntreprise");
            }
        }
    }
    /// <summary>
    /// Server-side mirror: implements the WCF contract and forwards to the
    /// IDuplicationEntrepriseService held by StandardServiceStubBase, with the same hooks and retry
    /// loop.
    /// </summary>
    [ServiceAdapterMetadata(typeof(IDuplicationEntrepriseServiceDynamic_ForWCF))]
    public class DuplicationEntrepriseService_Adapter : StandardServiceStubBase<IDuplicationEntrepriseService>, IDuplicationEntrepriseServiceDynamic_ForWCF
    {
        public virtual void DuplicationEntreprise(Guid idEntrepriseOld, Guid idEntrepriseNew, int typeDossier, out List<EntityConversionInterop> listeConversionId, out BusinessResult br)
        {
            BeforeCall("DuplicationEntreprise");
            try
            {
                int _numberTry = 0;
                while (true)
                {
                    try
                    {
                        InnerInterface.DuplicationEntreprise(idEntrepriseOld, idEntrepriseNew, typeDossier, out listeConversionId, out br);
                        return;
                    }
                    catch (Exception _innerEx)
                    {
                        if (OnExceptionCall(_innerEx, _numberTry))
                        {
                            _numberTry++;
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
                AfterCall("DuplicationEntreprise");
            }
        }
    }
    /// <summary>
    /// Links the business contract to both adapter types above and names the service adapter by its
    /// full type name.
    /// </summary>
    [ServiceMetadata(@"IDuplicationEntrepriseService#CO.ComptaGenerale.Contracts#Lanlavik.Compta.Common.IDuplicationEntrepriseService", typeof(DuplicationEntrepriseServiceDynamic_ForWCF_Adapter), typeof(DuplicationEntrepriseService_Adapter), null, "Lanlavik.Compta.Common.DuplicationEntrepriseService_Adapter")]
    public class IDuplicationEntrepriseService_Proxy : SingleChannelProxyBase, IDuplicationEntrepriseService
    {
        public IDuplicationEntrepriseService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext): base(caller, serviceProvider, clientContext)
        {
        }
        public virtual void DuplicationEntreprise(Guid idEntrepriseOld, Guid idEntrepriseNew, int typeDossier, out List<EntityConversionInterop> listeConversionId, out BusinessResult br)
        {
            BeforeCall("DuplicationEntreprise");
            try
            {
                int _numberTry = 0;
                while (true)
                {
                    try
                    {
                        // Out parameters must be definitely assigned before being read, and they
                        // are read just below when wrapped; resetting them here also clears
                        // anything left by a failed earlier attempt.
                        listeConversionId = default(List<EntityConversionInterop>);
                        br = default(BusinessResult);
                        // Each argument carries its declared type and direction explicitly instead
                        // of relying on its runtime value.
                        SingleChannelCallParameter _inParam_idEntrepriseOld = new SingleChannelCallParameter(idEntrepriseOld, typeof(Guid), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter _inParam_idEntrepriseNew = new SingleChannelCallParameter(idEntrepriseNew, typeof(Guid), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter _inParam_typeDossier = new SingleChannelCallParameter(typeDossier, typeof(int), SingleChannelCallParameterModifier.In);
                        // The out slots start with the defaults just assigned; results are read
                        // back from their Value after CallMethod.
                        SingleChannelCallParameter _outParam_listeConversionId = new SingleChannelCallParameter(listeConversionId, typeof(List<EntityConversionInterop>), SingleChannelCallParameterModifier.Out);
                        SingleChannelCallParameter _outParam_br = new SingleChannelCallParameter(br, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
                        // The method is named by a string literal, so it has to be kept in step
                        // with the contract's method name by hand.
                        CallMethod(typeof(IDuplicationEntrepriseService), "DuplicationEntreprise", new SingleChannelCallParameter[] { _inParam_idEntrepriseOld, _inParam_idEntrepriseNew, _inParam_typeDossier, _outParam_listeConversionId, _outParam_br});
                        // These casts sit inside the try, so an InvalidCastException from a value
                        // of another type also goes through OnExceptionCall and may trigger a
                        // retry; a null Value casts to null without error.
                        listeConversionId = (List<EntityConversionInterop>)_outParam_listeConversionId.Value;
                        br = (BusinessResult)_outParam_br.Value;
                        return;
                    }
                    catch (Exception _innerEx)
                    {
                        if (OnExceptionCall(_innerEx, _numberTry))
                        {
                            _numberTry++;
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
                AfterCall("DuplicationEntreprise");
            }
        }
    }
}
