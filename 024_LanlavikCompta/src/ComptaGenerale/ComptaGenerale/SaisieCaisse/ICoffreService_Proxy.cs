/*
 * Client side of ICoffreService built on SingleChannelProxyBase. Each of the four operations packs
 * its arguments into SingleChannelCallParameter objects, has CallMethod run the ICoffreService
 * member named by a string, and casts the returned object to the declared BusinessResult type. All
 * four share one shape: BeforeCall under the method name, a retry loop driven by OnExceptionCall
 * and a local counter, and AfterCall in a finally block. Callers depend only on ICoffreService, so
 * this proxy and CoffreServiceDynamic_ForWCF_Adapter can each serve where that interface is
 * expected.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
 public class ICoffreService_Proxy : SingleChannelProxyBase, ICoffreService
    {
        /// <summary>
        /// The three arguments are handed to the base class unchanged; this class declares no
        /// fields.
        /// </summary>
        public ICoffreService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Coffre> ChargerCoffreParId(System.Guid coffreId, System.Guid dossierId, int domaineId)
        {
            // BeforeCall precedes the try, so an exception it throws skips both the retries and
            // AfterCall.
            this.BeforeCall("ChargerCoffreParId");
            try
            {
                // numRetour is a local, so concurrent calls on the same proxy each keep their own
                // count.
                int numRetour = 0;
                while (true)
                {
                    try
                    {
                        // The wrappers carry no parameter name, so coffreId and dossierId, both
                        // System.Guid, are told apart only by position; swapping these two lines
                        // would swap the ids silently.
                        SingleChannelCallParameter parameter0 = new SingleChannelCallParameter(coffreId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        // ICoffreService is passed as the contract type together with the member
                        // name. The string must match that member exactly, and a renamed member is
                        // not flagged at compile time.
                        return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Coffre>)this.CallMethod(typeof(ICoffreService), "ChargerCoffreParId", parameter0, parameter1, parameter2);
                    }
                    catch (Exception ex)
                    {
                        // Example: if the first two attempts throw and OnExceptionCall returns
                        // true for counts 0 and 1, the third attempt's result is returned, and
                        // BeforeCall and AfterCall have each run once.
                        if (this.OnExceptionCall(ex, numRetour))
                        {
                            numRetour++;
                            continue;
                        }
                        else
                        {
                            // A bare throw keeps the caught exception and its stack, so callers
                            // see the failure of the last attempt.
                            throw;
                        }
                    }


                }
            }
            finally
            {
                this.AfterCall("ChargerCoffreParId");
            }
        }

        /// <summary>
        /// Only two parameters are sent, dossierId as System.Guid and domaineId as int, in that
        /// order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Coffre>> ChargerListCoffre(System.Guid dossierId, int domaineId)
        {
            this.BeforeCall("ChargerListCoffre");
            try
            {
                int numRetour = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter0 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        // The cast names the exact generic type with IList<Coffre>, so a result of
                        // any other BusinessResult type fails the cast and enters the retry
                        // handling.
                        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Coffre>>)this.CallMethod(typeof(ICoffreService), "ChargerListCoffre", parameter0, parameter1);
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
                this.AfterCall("ChargerListCoffre");
            }
        }

        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCoffre(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Coffre> listeModif, System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Coffre> listeSuppr, System.Guid dossierId, int domaineId, string deviseParDefaut)
        {
            this.BeforeCall("EnregistrerListeCoffre");
            try
            {
                int numRetour = 0;
                while (true)
                {
                    try
                    {
                        // Both lists have the declared type IList<Coffre>, so their wrappers
                        // differ only by value and position; listeModif must stay first and
                        // listeSuppr second.
                        SingleChannelCallParameter parameter0 = new SingleChannelCallParameter(listeModif, typeof(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Coffre>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(listeSuppr, typeof(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Coffre>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        // deviseParDefaut is typed as string explicitly, so a null string is still
                        // described with its parameter type.
                        SingleChannelCallParameter parameter4 = new SingleChannelCallParameter(deviseParDefaut, typeof(string), SingleChannelCallParameterModifier.None);
                        // The five parameters are passed in signature order, and the result is
                        // cast to the non-generic BusinessResult.
                        return (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(ICoffreService), "EnregistrerListeCoffre", parameter0, parameter1, parameter2, parameter3, parameter4);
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
                this.AfterCall("EnregistrerListeCoffre");
            }
        }

        public virtual Lanlavik.Data.BusinessResult AjouterCoffre(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Coffre coffre, int domaineId)
        {
            this.BeforeCall("AjouterCoffre");
            try
            {
                int numRetour = 0;
                while (true)
                {
                    try
                    {
                        // The whole Coffre is wrapped as one parameter of its own declared type
                        // rather than split into fields.
                        SingleChannelCallParameter parameter0 = new SingleChannelCallParameter(coffre, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Coffre), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        return (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(ICoffreService), "AjouterCoffre", parameter0, parameter1);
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
                // AfterCall runs after the final outcome only, not after each failed attempt.
                this.AfterCall("AjouterCoffre");
            }
        }
	}
}
