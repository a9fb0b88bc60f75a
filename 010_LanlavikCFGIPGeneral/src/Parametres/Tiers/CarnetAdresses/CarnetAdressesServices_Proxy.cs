/*
 * Two client-side implementations of ICarnetAdressesService read address-book entries, a count,
 * and blocks of entries paged by Guid. Each call is wrapped the same way: BeforeCall, then a loop
 * that retries while OnExceptionCall allows it, then AfterCall in a finally block. The adapter
 * forwards each call unchanged to InnerInterface, typed as ICarnetAdressesServiceDynamic_ForWCF.
 * The single-channel proxy wraps each argument in a SingleChannelCallParameter and invokes
 * CallMethod with the interface type and method name, then casts the result.
 */
namespace Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Framework;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    

    /// <summary>
    /// Implements ICarnetAdressesService by forwarding to the typed InnerInterface supplied by
    /// ServiceProxyBase, with the same arguments and the same return value.
    /// </summary>
    public class CarnetAdressesServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ICarnetAdressesServiceDynamic_ForWCF>, ICarnetAdressesService
    {
        /// <summary>
        /// All four arguments go straight to the base constructor, and the class keeps no fields of
        /// its own.
        /// </summary>
        public CarnetAdressesServiceDynamic_ForWCF_Adapter(
            string endpointConfigurationName, 
            string wcfFileConfig,
            ClientContextBase context,
            Lanlavik.ServiceModel.ServiceProvider serviceProvider)
        : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses>> LireListeCarnetAdresses(
            Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses criteresListeCarnetAdresses
        ) {
            // BeforeCall is paired with AfterCall in the finally block, so each public call gets
            // exactly one AfterCall whether it returns or throws. This holds however many attempts
            // the loop makes.
            BeforeCall("LireListeCarnetAdresses");
            try {
                // The loop has no exit condition and leaves only by return or by rethrow.
                // forloopcounter is the zero-based attempt number given to OnExceptionCall. If
                // OnExceptionCall returns true for counters 0 and 1 and false for 2, the call runs
                // three times and the third exception reaches the caller.
                for (int forloopcounter = 0; ; forloopcounter++) {
                    try {
                        return InnerInterface.LireListeCarnetAdresses(
                            criteresListeCarnetAdresses
                        );
                    }
		            catch (System.Exception ex) {
                        if (OnExceptionCall(ex, forloopcounter)) {
                            continue;
                        }
                        // A bare throw rethrows the original exception with its stack trace
                        // intact.
                        throw;
		            }
                }
            }
            finally {
                AfterCall("LireListeCarnetAdresses");
            }
        }

        /// <summary>
        /// Uses the same before, retry and after pattern as LireListeCarnetAdresses, with the same
        /// criteria type, but returns a BusinessResult of Int32.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Int32> LireNombresAppelsServices(
            Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses criteresListeCarnetAdresses
        ) {
            BeforeCall("LireNombresAppelsServices");
            try {
                for (int forloopcounter = 0; ; forloopcounter++) {
                    try {
                        return InnerInterface.LireNombresAppelsServices(
                            criteresListeCarnetAdresses
                        );
                    }
		            catch (System.Exception ex) {
                        if (OnExceptionCall(ex, forloopcounter)) {
                            continue;
                        }
                        throw;
		            }
                }
            }
            finally {
                AfterCall("LireNombresAppelsServices");
            }
        }

        /// <summary>
        /// Block-wise read: idAPartirDe is the Guid to start from, and idSuivant is returned
        /// through the out parameter alongside the list.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses>> LireListeCarnetAdressesParBloc(
            Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses criteresListeCarnetAdresses, System.Guid idAPartirDe, out System.Guid idSuivant
        ) {
            BeforeCall("LireListeCarnetAdressesParBloc");
            try {
                for (int forloopcounter = 0; ; forloopcounter++) {
                    try {
                        // The out argument is passed straight through, so idSuivant is whatever
                        // the inner call assigns. If that call throws and OnExceptionCall allows a
                        // retry, the next attempt assigns it again.
                        return InnerInterface.LireListeCarnetAdressesParBloc(
                            criteresListeCarnetAdresses, idAPartirDe, out idSuivant
                        );
                    }
		            catch (System.Exception ex) {
                        if (OnExceptionCall(ex, forloopcounter)) {
                            continue;
                        }
                        throw;
		            }
                }
            }
            finally {
                AfterCall("LireListeCarnetAdressesParBloc");
            }
        }
    }

    /// <summary>
    /// Implements the same interface through a SingleChannelCaller. Each method is dispatched by
    /// name via CallMethod, and the untyped result is cast back to the interface's return type.
    /// </summary>
    public class ICarnetAdressesService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, ICarnetAdressesService
    {
        public ICarnetAdressesService_Proxy(
            Lanlavik.ServiceModel.SingleChannelCaller caller,
            Lanlavik.ServiceModel.ServiceProvider serviceProvider,
            Lanlavik.ServiceModel.ClientContextBase clientContext)
        : base(caller, serviceProvider, clientContext)
        {
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses>> LireListeCarnetAdresses(
            Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses criteresListeCarnetAdresses
        )
        {
            BeforeCall("LireListeCarnetAdresses");
            try {
                for (int forloopcounter = 0; ; forloopcounter++) {
                    try {
                        // Parameters are built inside the loop, so every attempt sends freshly
                        // built SingleChannelCallParameter objects.
                        Lanlavik.ServiceModel.SingleChannelCallParameter pp0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                criteresListeCarnetAdresses,typeof(Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);

                        // The cast runs inside the try. If CallMethod returns an object of another
                        // type, the resulting InvalidCastException goes through OnExceptionCall
                        // just like a failure of the call itself.
                        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses>>)CallMethod(
                            typeof(ICarnetAdressesService), "LireListeCarnetAdresses", pp0
                        );
                    }
		            catch (System.Exception ex) {
                        if (OnExceptionCall(ex, forloopcounter)) {
                            continue;
                        }
                        throw;
		            }
                }
            }
            finally {
                AfterCall("LireListeCarnetAdresses");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Int32> LireNombresAppelsServices(
            Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses criteresListeCarnetAdresses
        )
        {
            BeforeCall("LireNombresAppelsServices");
            try {
                for (int forloopcounter = 0; ; forloopcounter++) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter pp0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                criteresListeCarnetAdresses,typeof(Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);

                        // The count result arrives untyped and is cast to BusinessResult of Int32.
                        return (Lanlavik.Data.BusinessResult<System.Int32>)CallMethod(
                            typeof(ICarnetAdressesService), "LireNombresAppelsServices", pp0
                        );
                    }
		            catch (System.Exception ex) {
                        if (OnExceptionCall(ex, forloopcounter)) {
                            continue;
                        }
                        throw;
		            }
                }
            }
            finally {
                AfterCall("LireNombresAppelsServices");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses>> LireListeCarnetAdressesParBloc(
            Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses criteresListeCarnetAdresses, System.Guid idAPartirDe, out System.Guid idSuivant
        )
        {
            BeforeCall("LireListeCarnetAdressesParBloc");
            try {
                for (int forloopcounter = 0; ; forloopcounter++) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter pp0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                criteresListeCarnetAdresses,typeof(Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Parameters are passed in the order of the interface signature: criteria,
                        // start Guid, then the out Guid.
                        Lanlavik.ServiceModel.SingleChannelCallParameter pp1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                idAPartirDe,typeof(System.Guid),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // An out parameter must be assigned before it can be read to build pp2, so
                        // it is set to Guid.Empty first.
                        idSuivant = default(System.Guid);
                        // The Out modifier marks pp2 as the parameter whose Value is read back
                        // after CallMethod returns.
                        Lanlavik.ServiceModel.SingleChannelCallParameter pp2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                idSuivant,typeof(System.Guid),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

                        var result = (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses>>)CallMethod(
                            typeof(ICarnetAdressesService), "LireListeCarnetAdressesParBloc", pp0,pp1,pp2
                        );
                        // Copies the returned value from pp2 into the caller's out parameter. The
                        // cast to Guid throws unless Value holds a boxed Guid, and that exception
                        // goes through the same retry decision.
                        idSuivant = (System.Guid)pp2.Value;
                        return result;
                    }
		            catch (System.Exception ex) {
                        if (OnExceptionCall(ex, forloopcounter)) {
                            continue;
                        }
                        throw;
		            }
                }
            }
            finally {
                // Runs once after all attempts end, whether the method returned a result or
                // rethrew.
                AfterCall("LireListeCarnetAdressesParBloc");
            }
        }
    }
}
