/*
 * Implements ICategorieVenteCaisseService over a SingleChannelProxyBase by describing each call
 * rather than invoking a typed channel. Every argument is wrapped in a SingleChannelCallParameter
 * that records its value, declared type and modifier. CallMethod then receives the interface type,
 * the method name as a string and those parameters in signature order. The untyped result is cast
 * back to the interface's return type. Each call is wrapped in BeforeCall and AfterCall and
 * retried while OnExceptionCall returns true.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
 public class ICategorieVenteCaisseService_Proxy : SingleChannelProxyBase, ICategorieVenteCaisseService
    {
        /// <summary>
        /// The caller, service provider and client context go to the base class unchanged; this
        /// class keeps no copy of them.
        /// </summary>
        public ICategorieVenteCaisseService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieVenteCaisse>> ChargerListCategorieVente(System.Guid dossierId, System.Nullable<System.Guid> caisseId, int domaineId)
        {
            this.BeforeCall("ChargerListCategorieVente");
            try
            {
                int numRetour = 0;
                while (true)
                {
                    try
                    {
                        // The parameters are rebuilt inside the try, so each retry sends freshly
                        // built wrappers around the same values.
                        SingleChannelCallParameter parameter0 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The type is given explicitly because a null caisseId boxes to a plain
                        // null, from which System.Nullable<System.Guid> could not be recovered.
                        // The typeof keeps the declared type whatever the value.
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(caisseId, typeof(System.Nullable<System.Guid>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        // The method name is a string, so renaming the interface member without
                        // changing it here is not caught at compile time. If the returned object
                        // is not this BusinessResult type, the cast throws InvalidCastException
                        // inside the try and goes to OnExceptionCall like any other failure.
                        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieVenteCaisse>>)this.CallMethod(typeof(ICategorieVenteCaisseService), "ChargerListCategorieVente", parameter0, parameter1, parameter2);
                    }
                    catch (Exception ex)
                    {
                        // Example: a failure on the first attempt calls OnExceptionCall with 0. If
                        // that returns true, the parameters are rebuilt and CallMethod runs again,
                        // and a further failure passes 1.
                        if (this.OnExceptionCall(ex, numRetour))
                        {
                            numRetour++;
                            continue;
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
                this.AfterCall("ChargerListCategorieVente");
            }
        }

        /// <summary>
        /// Takes three CategorieVenteCaisse lists plus three identifiers, and all six are sent by
        /// position, so their order in CallMethod has to follow this signature.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ListeCategorieVenteAjout(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieVenteCaisse> listeCategorieAjout, System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieVenteCaisse> listeCategorieModification, System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieVenteCaisse> listeCategorieSuppression, System.Guid dossierId, System.Nullable<System.Guid> caisseId, int domaineId)
        {
            this.BeforeCall("ListeCategorieVenteAjout");
            try
            {
                int numRetour = 0;
                while (true)
                {
                    try
                    {
                        // Each list is described by its interface type IList<CategorieVenteCaisse>
                        // rather than its runtime class, so the description matches the signature
                        // whether a List, an array or null is passed.
                        SingleChannelCallParameter parameter0 = new SingleChannelCallParameter(listeCategorieAjout, typeof(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieVenteCaisse>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(listeCategorieModification, typeof(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieVenteCaisse>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(listeCategorieSuppression, typeof(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieVenteCaisse>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter4 = new SingleChannelCallParameter(caisseId, typeof(System.Nullable<System.Guid>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter5 = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        // The six wrappers go in declared order, and the result is cast to the
                        // non-generic BusinessResult this member returns.
                        return (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(ICategorieVenteCaisseService), "ListeCategorieVenteAjout", parameter0, parameter1, parameter2, parameter3, parameter4, parameter5);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numRetour))
                        {
                            numRetour++;
                            continue;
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
                // AfterCall runs once per call, after the last attempt's return or rethrow.
                this.AfterCall("ListeCategorieVenteAjout");
            }
        }
	}
}
