/*
 * Exposes IRadicalContratEtalonServiceDynamic_ForWCF on top of an IRadicalContratEtalonService
 * reached through base.InnerInterface from StandardServiceStubBase. This is the reverse of
 * RadicalContratEtalonServiceDynamic_ForWCF_Adapter. Each of its four methods forwards its
 * arguments and out parameters unchanged to the same-named method and returns what that method
 * gives back. The forward call sits inside the shared pattern: BeforeCall once, then a retry loop
 * whose failures go to OnExceptionCall with the attempt count, then AfterCall in a finally block.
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
    /// No constructor is declared, so the class is built with the default one. Filling
    /// InnerInterface is left to StandardServiceStubBase.
    /// </summary>
    public class RadicalContratEtalonService_Adapter : StandardServiceStubBase<IRadicalContratEtalonService>, IRadicalContratEtalonServiceDynamic_ForWCF
    {
        #region Méthodes publiques

        #region ChargerListeRadicalContratEtalonAvecSuppressionRadicauxMauvaisTypeDossier
        public virtual List<RadicalContratEtalon> ChargerListeRadicalContratEtalonAvecSuppressionRadicauxMauvaisTypeDossier(EnumCriteresEtendueRadicalContratEtalon criteresEtendue, int? domaineId, Guid idEtalon, out Boolean radicauxSupprimes, out BusinessResult businessResult)
        {
            BeforeCall("ChargerListeRadicalContratEtalonAvecSuppressionRadicauxMauvaisTypeDossier");
            try
            {
                // count starts at 0 and rises by one for each failure that OnExceptionCall accepts
                // for a retry. A return or a rethrow ends the loop.
                for (Int32 count = 0; true; count++)
                {
                    try
                    {
                        // base. names the inherited InnerInterface explicitly. Both out values
                        // come straight from the inner call.
                        return base.InnerInterface.ChargerListeRadicalContratEtalonAvecSuppressionRadicauxMauvaisTypeDossier(criteresEtendue, domaineId, idEtalon, out radicauxSupprimes, out businessResult);
                    }
                    catch (Exception ex)
                    {
                        // false means the exception leaves this method with its original stack;
                        // true means one more attempt.
                        if (!OnExceptionCall(ex, count))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once, after the last attempt.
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
                        return base.InnerInterface.ChargerListeRadicalContratEtalon(criteresEtendue, domaineId, idEtalon, out businessResult);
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
                        // Returns the object produced by the inner call, not necessarily the
                        // radicalContratEtalon passed in.
                        return base.InnerInterface.EnregistrerRadicalContratEtalon(radicalContratEtalon, criteresEtendue, out businessResult);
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
                        // There is no result to return; the return statement below ends the loop
                        // after a successful call.
                        base.InnerInterface.SupprimerRadicalContratEtalon(idRadicalContratEtalon, dossierId, out businessResult);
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
                // Runs whether the call succeeded or the exception was rethrown.
                AfterCall("SupprimerRadicalContratEtalon");
            }
        }
        #endregion SupprimerRadicalContratEtalon
        #endregion
    }
}
