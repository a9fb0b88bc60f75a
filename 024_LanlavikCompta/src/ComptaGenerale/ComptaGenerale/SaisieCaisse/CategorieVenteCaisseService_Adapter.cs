/*
 * Serves calls made on the ICategorieVenteCaisseServiceDynamic_ForWCF contract by forwarding them
 * to the InnerInterface of StandardServiceStubBase<ICategorieVenteCaisseService>. It is the
 * counterpart of the adapter that consumes that contract. Each method brackets one forwarded call
 * with BeforeCall and AfterCall. It retries the call while OnExceptionCall returns true.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    public class CategorieVenteCaisseService_Adapter : StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.ICategorieVenteCaisseService>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.ICategorieVenteCaisseServiceDynamic_ForWCF
    {
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieVenteCaisse>> ChargerListCategorieVente(System.Guid dossierId, Nullable<System.Guid> caisseId, int domaineId)
        {
            this.BeforeCall("ChargerListCategorieVente");
            // The retry counter passed to OnExceptionCall is 0 for the first failure, 1 for the
            // second, and so on.
            int _proxyTryCount = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieVenteCaisse>> Result;
            try
            {
                for (; ; )
                {
                    try
                    {
                        Result = this.InnerInterface.ChargerListCategorieVente(dossierId, caisseId, domaineId);
                        // This break is the only way out of the loop to the return, so Result is
                        // always set there.
                        break;
                    }
                    catch (System.Exception _proxyException)
                    {
                        if (this.OnExceptionCall(_proxyException, _proxyTryCount))
                        {
                            _proxyTryCount += 1;
                            continue;
                        }

                        // When no retry is granted, the original exception propagates unchanged,
                        // and the finally still issues AfterCall.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs once per call, regardless of how many attempts were made.
                this.AfterCall("ChargerListCategorieVente");
            }

            return Result;
        }

        public virtual Lanlavik.Data.BusinessResult ListeCategorieVenteAjout(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieVenteCaisse> listeCategorieAjout, System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieVenteCaisse> listeCategorieModification, System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieVenteCaisse> listeCategorieSuppression, System.Guid dossierId, Nullable<System.Guid> caisseId, int domaineId)
        {
            this.BeforeCall("ListeCategorieVenteAjout");
            int _proxyTryCount = 0;
            Lanlavik.Data.BusinessResult Result;
            try
            {
                for (; ; )
                {
                    try
                    {
                        // The nullable caisseId and the three lists are passed through untouched,
                        // in signature order.
                        Result = this.InnerInterface.ListeCategorieVenteAjout(listeCategorieAjout, listeCategorieModification, listeCategorieSuppression, dossierId, caisseId, domaineId);
                        break;
                    }
                    catch (System.Exception _proxyException)
                    {
                        // Each retry repeats the whole six-argument call, and nothing is undone
                        // here between attempts.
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
                // Pairs with the BeforeCall at the top and uses the same literal method name.
                this.AfterCall("ListeCategorieVenteAjout");
            }

            return Result;
        }
    }
}
