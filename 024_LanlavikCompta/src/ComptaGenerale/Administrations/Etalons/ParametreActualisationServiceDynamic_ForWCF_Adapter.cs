/*
 * Implements IParametreActualisationService on top of
 * ServiceProxyBase<IParametreActualisationServiceDynamic_ForWCF>. Instead of packing parameters
 * for CallMethod, it calls ChargerListeParametreActualisation directly on base.InnerInterface,
 * inside the same BeforeCall, retry and AfterCall sequence as the single-channel proxies.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    public class ParametreActualisationServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IParametreActualisationServiceDynamic_ForWCF>, IParametreActualisationService, IServiceBase
    {
        /// <summary>
        /// The endpoint configuration name, configuration file, context and service provider go to
        /// the base unchanged.
        /// </summary>
        public ParametreActualisationServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        public virtual BusinessResult<List<ParametreActualisation>> ChargerListeParametreActualisation()
        {
            base.BeforeCall("ChargerListeParametreActualisation");
            try
            {
                Int32 num = 0;
                while (true)
                {
                    try
                    {
                        // The inner call returns an already typed result, so no cast is needed;
                        // any exception it throws reaches OnExceptionCall with the failure count.
                        return base.InnerInterface.ChargerListeParametreActualisation();
                    }
                    catch (Exception ex)
                    {
                        if (base.OnExceptionCall(ex, num))
                        {
                            num++;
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
                base.AfterCall("ChargerListeParametreActualisation");
            }
        }
    }
}
