/*
 * Exposes IRadicalContratEtalonService on top of an IRadicalContratEtalonServiceDynamic_ForWCF
 * instance reached through ServiceProxyBase. The constructor passes that base an endpoint
 * configuration name, a WCF configuration file name, a client context and a service provider. Each
 * method forwards its arguments unchanged, out parameters included, to the same-named method of
 * InnerInterface and returns its result. Around that single forward call, BeforeCall runs before
 * the loop. On each failure, OnExceptionCall decides whether to try again or rethrow, and
 * AfterCall runs in a finally block.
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
    /// Implements the plain service interface while its inner interface is the ForWCF variant.
    /// RadicalContratEtalonService_Adapter does the reverse.
    /// </summary>
    public class RadicalContratEtalonServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IRadicalContratEtalonServiceDynamic_ForWCF>, IRadicalContratEtalonService, IServiceBase
    {
        #region Constructeurs

        #region RadicalContratEtalonServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
        /// <summary>
        /// All four values go straight to ServiceProxyBase; nothing is checked or stored here.
        /// </summary>
        public RadicalContratEtalonServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            :
            base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        #endregion RadicalContratEtalonServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
        #endregion

        #region Méthodes publiques

        #region ChargerListeRadicalContratEtalonAvecSuppressionRadicauxMauvaisTypeDossier
        public virtual List<RadicalContratEtalon> ChargerListeRadicalContratEtalonAvecSuppressionRadicauxMauvaisTypeDossier(EnumCriteresEtendueRadicalContratEtalon criteresEtendue, int? domaineId, Guid idEtalon, out Boolean radicauxSupprimes, out BusinessResult businessResult)
        {
            BeforeCall("ChargerListeRadicalContratEtalonAvecSuppressionRadicauxMauvaisTypeDossier");
            try
            {
                // count is the attempt number passed to OnExceptionCall, starting at 0. The loop
                // is left only by the return inside the try or by throw;.
                for (Int32 count = 0; true; count++)
                {
                    try
                    {
                        // Both out parameters are handed straight to the inner call, so they need
                        // no reset here. Each retry passes them again, and they end with the
                        // values from the attempt that succeeds.
                        return InnerInterface.ChargerListeRadicalContratEtalonAvecSuppressionRadicauxMauvaisTypeDossier(criteresEtendue, domaineId, idEtalon, out radicauxSupprimes, out businessResult);
                    }
                    catch (Exception ex)
                    {
                        // If this returns false, the exception is rethrown unchanged; if true, the
                        // forward call is made again.
                        if (!OnExceptionCall(ex, count))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once, however many attempts were made.
                AfterCall("ChargerListeRadicalContratEtalonAvecSuppressionRadicauxMauvaisTypeDossier");
            }
        }
        #endregion ChargerListeRadicalContratEtalonAvecSuppressionRadicauxMauvaisTypeDossier

        #region ChargerListeRadicalContratEtalon
        public virtual List<RadicalContratEtalon> ChargerListeRadicalContratEtalon(EnumCriteresEtendueRadicalContratEtalon criteresEtendue, int? domaineId, Guid idEtalon, out BusinessResult businessResult)
        {
            BeforeCall("ChargerListeRadicalContratEtalon");
            try
            {
                for (Int32 count = 0; true; count++)
                {
                    try
                    {
                        // Same forwarding with a single out value. The return leaves the loop and
                        // still runs the finally block.
                        return InnerInterface.ChargerListeRadicalContratEtalon(criteresEtendue, domaineId, idEtalon, out businessResult);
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
                AfterCall("ChargerListeRadicalContratEtalon");
            }
        }
        #endregion ChargerListeRadicalContratEtalon

        #region EnregistrerRadicalContratEtalon
        public virtual RadicalContratEtalon EnregistrerRadicalContratEtalon(RadicalContratEtalon radicalContratEtalon, EnumCriteresEtendueRadicalContratEtalon criteresEtendue, out BusinessResult businessResult)
        {
            BeforeCall("EnregistrerRadicalContratEtalon");
            try
            {
                for (Int32 count = 0; true; count++)
                {
                    try
                    {
                        // The object returned is the one the inner interface gives back.
                        return InnerInterface.EnregistrerRadicalContratEtalon(radicalContratEtalon, criteresEtendue, out businessResult);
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
                AfterCall("EnregistrerRadicalContratEtalon");
            }
        }
        #endregion EnregistrerRadicalContratEtalon

        #region SupprimerRadicalContratEtalon
        public virtual void SupprimerRadicalContratEtalon(Guid idRadicalContratEtalon, Guid dossierId, out BusinessResult businessResult)
        {
            BeforeCall("SupprimerRadicalContratEtalon");
            try
            {
                for (Int32 count = 0; true; count++)
                {
                    try
                    {
                        // For this void call, the explicit return that follows is what stops the
                        // loop from calling again.
                        InnerInterface.SupprimerRadicalContratEtalon(idRadicalContratEtalon, dossierId, out businessResult);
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
                // Runs once per public call, after success or after the final rethrow.
                AfterCall("SupprimerRadicalContratEtalon");
            }
        }
        #endregion SupprimerRadicalContratEtalon
        #endregion
    }
}
