/*
 * Exposes IRadicalContratStandardServiceDynamic_ForWCF over an IRadicalContratStandardService
 * reached through base.InnerInterface of StandardServiceStubBase. Each method forwards its
 * arguments and the out BusinessResult unchanged and returns the inner result. BeforeCall and
 * AfterCall bracket every call once. OnExceptionCall, given the exception and the attempt number,
 * decides between another attempt and rethrowing.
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
    /// No constructor is declared, so the default one is used.
    /// </summary>
    public class RadicalContratStandardService_Adapter : StandardServiceStubBase<IRadicalContratStandardService>, IRadicalContratStandardServiceDynamic_ForWCF
    {
        #region Méthodes publiques

        #region ChargerListeRadicalContratStandard
        public virtual List<RadicalContratStandard> ChargerListeRadicalContratStandard(string typeDossier, out BusinessResult businessResult)
        {
            BeforeCall("ChargerListeRadicalContratStandard");
            try
            {
                // count is 0 for the first attempt, and each accepted retry adds one.
                for (Int32 count = 0; true; count++)
                {
                    try
                    {
                        // The out businessResult is filled by the inner call on every attempt.
                        return base.InnerInterface.ChargerListeRadicalContratStandard(typeDossier, out businessResult);
                    }
                    catch (Exception ex)
                    {
                        // throw;, rather than throw ex, keeps the original stack trace.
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
                        // Returns the object produced by the inner call.
                        return base.InnerInterface.EnregistrerRadicalContratStandard(radicalContratStandard, out businessResult);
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
                        // The return after this void call ends the loop on success.
                        base.InnerInterface.SupprimerRadicalContratStandard(idRadicalContratStandard, out businessResult);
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
                // Runs after the last attempt, whether it returned or threw.
                AfterCall("SupprimerRadicalContratStandard");
            }
        }
        #endregion SupprimerRadicalContratStandard
        #endregion
    }
}
