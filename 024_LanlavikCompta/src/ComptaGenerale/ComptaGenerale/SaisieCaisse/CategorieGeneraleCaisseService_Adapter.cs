/*
 * Serves calls made on the ICategorieGeneraleCaisseServiceDynamic_ForWCF contract by forwarding
 * them to the InnerInterface of StandardServiceStubBase<ICategorieGeneraleCaisseService>. It works
 * in the opposite direction to the ForWCF adapter that wraps that contract for service callers.
 * The base supplies the BeforeCall and AfterCall hooks and the OnExceptionCall retry decision.
 * Each method here only wires these around one forwarded call.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    public class CategorieGeneraleCaisseService_Adapter : StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.ICategorieGeneraleCaisseService>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.ICategorieGeneraleCaisseServiceDynamic_ForWCF
    {
        public virtual Lanlavik.Data.BusinessResult EnregistrerCategorieGeneraleCaisse(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse> listeAjout, System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse> listeModif, System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse> listeSuppr)
        {
            this.BeforeCall("EnregistrerCategorieGeneraleCaisse");
            // Counts the retries already granted; it is 0 when the first failure is reported to
            // OnExceptionCall.
            int _proxyTryCount = 0;
            Lanlavik.Data.BusinessResult Result;
            try
            {
                for (; ; )
                {
                    try
                    {
                        Result = this.InnerInterface.EnregistrerCategorieGeneraleCaisse(listeAjout, listeModif, listeSuppr);
                        // The break sits inside the try right after the assignment, so leaving the
                        // loop always means Result holds the inner call's return value.
                        break;
                    }
                    catch (System.Exception _proxyException)
                    {
                        // A true answer repeats the inner call with identical arguments. The loop
                        // sets no limit of its own, so only a success or a false answer ends a run
                        // of failures.
                        if (this.OnExceptionCall(_proxyException, _proxyTryCount))
                        {
                            _proxyTryCount += 1;
                            continue;
                        }

                        // The bare throw keeps the original exception and stack trace for the
                        // caller, and the finally still issues AfterCall.
                        throw;
                    }
                }
            }
            finally
            {
                // Called once per public call, not once per attempt, whether the call succeeded or
                // threw.
                this.AfterCall("EnregistrerCategorieGeneraleCaisse");
            }

            return Result;
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse>> ChargerListeCategorieGeneraleCaisse(System.Guid dossierId, int domaineId)
        {
            this.BeforeCall("ChargerListeCategorieGeneraleCaisse");
            int _proxyTryCount = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse>> Result;
            try
            {
                for (; ; )
                {
                    try
                    {
                        // Loads through the stub's inner service with the same hook and retry
                        // sequence as the save method above.
                        Result = this.InnerInterface.ChargerListeCategorieGeneraleCaisse(dossierId, domaineId);
                        break;
                    }
                    catch (System.Exception _proxyException)
                    {
                        if (this.OnExceptionCall(_proxyException, _proxyTryCount))
                        {
                            _proxyTryCount += 1;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCategorieGeneraleCaisse");
            }

            return Result;
        }
    }
}
