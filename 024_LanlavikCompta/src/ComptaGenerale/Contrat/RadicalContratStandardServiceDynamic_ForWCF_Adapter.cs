/*
 * Exposes IRadicalContratStandardService over an IRadicalContratStandardServiceDynamic_ForWCF
 * instance reached through InnerInterface from ServiceProxyBase. The constructor passes that base
 * the endpoint configuration name, WCF configuration file, client context and service provider.
 * Each of the three methods forwards its arguments and the out BusinessResult unchanged to the
 * same-named inner method. Every call runs BeforeCall first, then a retry loop steered by
 * OnExceptionCall, then AfterCall in a finally block.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System.ServiceModel;
using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Mirror of RadicalContratStandardService_Adapter, which exposes the ForWCF contract over the
    /// plain one.
    /// </summary>
    public class RadicalContratStandardServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IRadicalContratStandardServiceDynamic_ForWCF>, IRadicalContratStandardService, IServiceBase
    {
        #region Constructeurs

        #region RadicalContratStandardServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
        public RadicalContratStandardServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            :
            base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        #endregion RadicalContratStandardServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
        #endregion

        #region Méthodes publiques

        #region ChargerListeRadicalContratStandard
        public virtual List<RadicalContratStandard> ChargerListeRadicalContratStandard(string typeDossier, out BusinessResult businessResult)
        {
            BeforeCall("ChargerListeRadicalContratStandard");
            try
            {
                // Attempts are numbered from 0 by count. Only the return inside the try or a
                // rethrow leaves the loop.
                for (Int32 count = 0; true; count++)
                {
                    try
                    {
                        // businessResult is assigned by the inner call, so no default is set
                        // first.
                        return InnerInterface.ChargerListeRadicalContratStandard(typeDossier, out businessResult);
                    }
                    catch (Exception ex)
                    {
                        // true repeats the forward call with count one higher; false rethrows the
                        // original exception.
                        if (!OnExceptionCall(ex, count))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeRadicalContratStandard");
            }
        }
        #endregion ChargerListeRadicalContratStandard

        #region EnregistrerRadicalContratStandard
        public virtual RadicalContratStandard EnregistrerRadicalContratStandard(RadicalContratStandard radicalContratStandard, out BusinessResult businessResult)
        {
            BeforeCall("EnregistrerRadicalContratStandard");
            try
            {
                for (Int32 count = 0; true; count++)
                {
                    try
                    {
                        // Returns the object the inner interface gives back.
                        return InnerInterface.EnregistrerRadicalContratStandard(radicalContratStandard, out businessResult);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, count))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerRadicalContratStandard");
            }
        }
        #endregion EnregistrerRadicalContratStandard

        #region SupprimerRadicalContratStandard
        public virtual void SupprimerRadicalContratStandard(Guid idRadicalContratStandard, out BusinessResult businessResult)
        {
            BeforeCall("SupprimerRadicalContratStandard");
            try
            {
                for (Int32 count = 0; true; count++)
                {
                    try
                    {
                        // The return after this void call is the only normal way out of the loop.
                        InnerInterface.SupprimerRadicalContratStandard(idRadicalContratStandard, out businessResult);
                        return;
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, count))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once, after the last attempt, whatever its outcome.
                AfterCall("SupprimerRadicalContratStandard");
            }
        }
        #endregion SupprimerRadicalContratStandard
        #endregion
    }
}
