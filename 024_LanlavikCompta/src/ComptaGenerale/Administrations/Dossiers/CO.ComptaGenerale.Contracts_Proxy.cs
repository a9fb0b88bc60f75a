/*
 * Puts the IDeviseService, IDossierStreamingService and IBlocNotesService operations behind three
 * kinds of forwarding classes, and every method runs its call through the same guarded loop. The
 * ServiceProxyBase adapters implement the business interface and forward to an InnerInterface
 * typed as the matching Dynamic_ForWCF interface. The StandardServiceStubBase adapters do the
 * reverse. The SingleChannelProxyBase proxies wrap each argument in a SingleChannelCallParameter,
 * pass the interface type and method name to CallMethod, and cast the object they get back. In
 * every method, BeforeCall runs once, the call is repeated while OnExceptionCall returns true for
 * the exception and the attempt count, and AfterCall runs in a finally block.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers {
    
    
    /// <summary>
    /// Class SubClass to contain The Adapter Class DeviseService_Adapter.
    /// This class is a class to manage calls to a Specific Service : DeviseService
    /// Inherits of StandardServiceStubBase&lt;IDeviseService&gt;
    /// By the way it is implementing the technical interface ( or Dynamic-Interface ) for WCF Proxy Framework :  Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDeviseServiceDynamic_ForWCF
    /// The Role of this class is presenting the Service to the client application
    /// </summary>
    public class DeviseService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IDeviseService> , IDeviseServiceDynamic_ForWCF {
        
        /// <summary>
        /// Passes the four arguments unchanged to InnerInterface, the IDeviseService held by
        /// StandardServiceStubBase, and returns its BusinessResult as received. The before-call,
        /// retry-loop and after-call layout here is the one every later method repeats.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.TauxBancaireFiscal> ChargerTauxChangeParDefaut(string deviseAConvertir, string deviseBase, System.DateTime dateReference, Lanlavik.CFGIP.General.Production.Devises.TypeTauxConversion typeTaux) {
            // BeforeCall sits before the try block, so an exception from it skips both the inner
            // call and AfterCall.
            this.BeforeCall("ChargerTauxChangeParDefaut");
            // count is the number of failed attempts so far. It is 0 for the first call and 1 for
            // the first retry, and it is the value given to OnExceptionCall.
            int count = 0;
            // Left unassigned here. C# definite assignment still accepts the return below because
            // the loop condition is a constant true, so the loop can only end through the break
            // that follows an assignment, or through a throw.
            Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.TauxBancaireFiscal> retour;
            try {
                // The condition true == true is constant, so the loop has no exit of its own. It
                // stops on the break after a successful call or on a rethrow, and count goes up by
                // one on each continue.
                for (; (true == true); count = (count + 1)) {
                    try {
                        // Any exception from the inner call, whatever its type, is caught below. A
                        // value returned normally, null included, is stored and ends the loop.
                        retour = this.InnerInterface.ChargerTauxChangeParDefaut(deviseAConvertir, deviseBase, dateReference, typeTaux);
                        break;
                    }
                    catch (System.Exception ex) {
                        // OnExceptionCall decides whether to try again: true repeats the call with
                        // count one higher, and false rethrows. Trace: the first call fails and
                        // OnExceptionCall(ex, 0) returns true; the second call fails and
                        // OnExceptionCall(ex, 1) returns false; that second exception then leaves
                        // the method after AfterCall has run.
                        if (this.OnExceptionCall(ex, count)) {
                            continue;
                        }
                        else {
                            // The bare throw keeps the stack trace of the failure from the inner
                            // call.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Because it is in finally, AfterCall runs once per call that got past BeforeCall,
                // after success or after the final rethrow, not once per attempt.
                this.AfterCall("ChargerTauxChangeParDefaut");
            }
            
            // retour holds the result of the attempt that succeeded. Failed attempts never
            // assigned it.
            return retour;
        }
        
        /// <summary>
        /// The three out flags go straight to the inner call. C# requires them to be assigned
        /// before the method returns, and the return is reached only after that call has completed,
        /// which assigns them.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult VerifierDeviseSupprimable(string idDevise, System.Guid dossierId, out bool estDeviseUtiliseParCpte, out bool estDeviseUtiliseParEcri, out bool estDeviseUtiliseeParMvt) {
            this.BeforeCall("VerifierDeviseSupprimable");
            int count = 0;
            Lanlavik.Data.BusinessResult retour;
            try {
                for (; (true == true); count = (count + 1)) {
                    try {
                        // On a retry the same out variables are passed again, so whatever an
                        // earlier failed attempt may have written to them is overwritten by the
                        // attempt that succeeds.
                        retour = this.InnerInterface.VerifierDeviseSupprimable(idDevise, dossierId, out estDeviseUtiliseParCpte, out estDeviseUtiliseParEcri, out estDeviseUtiliseeParMvt);
                        break;
                    }
                    catch (System.Exception ex) {
                        // Same retry decision as in ChargerTauxChangeParDefaut. If it declines,
                        // the caller gets the exception and no usable out values.
                        if (this.OnExceptionCall(ex, count)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("VerifierDeviseSupprimable");
            }
            
            return retour;
        }
        
        /// <summary>
        /// Takes no arguments, so each retry repeats an identical call to the inner service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.Devise> ChargerDeviseParDefaut() {
            this.BeforeCall("ChargerDeviseParDefaut");
            int count = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.Devise> retour;
            try {
                for (; (true == true); count = (count + 1)) {
                    try {
                        retour = this.InnerInterface.ChargerDeviseParDefaut();
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, count)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerDeviseParDefaut");
            }
            
            return retour;
        }
        
        /// <summary>
        /// Same forwarding as ChargerTauxChangeParDefaut, but the first argument is deviseArrivee
        /// and the result is a BusinessResult&lt;decimal&gt;. The arguments reach InnerInterface in
        /// the order they arrive.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<decimal> ChargerTauxChangeParDefautValide(string deviseArrivee, string deviseBase, System.DateTime dateReference, Lanlavik.CFGIP.General.Production.Devises.TypeTauxConversion typeTaux) {
            this.BeforeCall("ChargerTauxChangeParDefautValide");
            int count = 0;
            Lanlavik.Data.BusinessResult<decimal> retour;
            try {
                for (; (true == true); count = (count + 1)) {
                    try {
                        retour = this.InnerInterface.ChargerTauxChangeParDefautValide(deviseArrivee, deviseBase, dateReference, typeTaux);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, count)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerTauxChangeParDefautValide");
            }
            
            return retour;
        }
    }
}


namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers {
    /// <summary>
    /// Class SubClass to contain The Proxy Class IDeviseService_Proxy.
    /// This class is a class to manage direct calls on one Specific Service : IDeviseService
    /// Inherits of SingleChannelProxyBase
    /// This is simple class managed by WCF Proxy Framework
    /// It implements Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDeviseService
    /// </summary>
    public class IDeviseService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase , IDeviseService {
        
        /// <summary>
        /// Keeps no state of its own. The caller, service provider and client context are handed
        /// unchanged to SingleChannelProxyBase.
        /// </summary>
        public IDeviseService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// This proxy describes the call as data rather than calling an inner interface. Each
        /// argument becomes a SingleChannelCallParameter holding its value, its declared type and a
        /// modifier. CallMethod then receives the IDeviseService type and the method name as a
        /// string.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.TauxBancaireFiscal> ChargerTauxChangeParDefaut(string deviseAConvertir, string deviseBase, System.DateTime dateReference, Lanlavik.CFGIP.General.Production.Devises.TypeTauxConversion typeTaux) {
            this.BeforeCall("ChargerTauxChangeParDefaut");
            int count = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.TauxBancaireFiscal> retour;
            try {
                for (; (true == true); count = (count + 1)) {
                    try {
                        // The wrappers are built inside the inner try, so a fresh set is made on
                        // every attempt, and an exception while building one goes through the same
                        // retry decision. None is used for plain input arguments, in contrast with
                        // Out in VerifierDeviseSupprimable.
                        Lanlavik.ServiceModel.SingleChannelCallParameter deviseAConvertirParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(deviseAConvertir, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter deviseBaseParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(deviseBase, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter dateReferenceParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateReference, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Each wrapper carries its declared type explicitly, here the enum type
                        // TypeTauxConversion for typeTaux.
                        Lanlavik.ServiceModel.SingleChannelCallParameter typeTauxParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeTaux, typeof(Lanlavik.CFGIP.General.Production.Devises.TypeTauxConversion), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The string literal names the IDeviseService member to run, and the same
                        // name is given to BeforeCall and AfterCall, so renaming the member means
                        // changing all three. The cast assumes CallMethod returns that member's
                        // result type. An InvalidCastException raised here is handled like any
                        // other failure.
                        retour = ((Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.TauxBancaireFiscal>)(this.CallMethod(typeof(IDeviseService), "ChargerTauxChangeParDefaut", deviseAConvertirParam, deviseBaseParam, dateReferenceParam, typeTauxParam)));
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, count)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerTauxChangeParDefaut");
            }
            
            return retour;
        }
        
        /// <summary>
        /// Out flags are sent as wrappers marked Out, and their values are read back from each
        /// wrapper's Value once CallMethod returns.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult VerifierDeviseSupprimable(string idDevise, System.Guid dossierId, out bool estDeviseUtiliseParCpte, out bool estDeviseUtiliseParEcri, out bool estDeviseUtiliseeParMvt) {
            this.BeforeCall("VerifierDeviseSupprimable");
            int count = 0;
            Lanlavik.Data.BusinessResult retour;
            try {
                for (; (true == true); count = (count + 1)) {
                    try {
                        // C# requires an out parameter to be assigned before it is read, and the
                        // wrappers below read these variables, so each is set to false first. This
                        // reset also happens at the start of every retry.
                        estDeviseUtiliseParCpte = false;
                        estDeviseUtiliseParEcri = false;
                        estDeviseUtiliseeParMvt = false;
                        Lanlavik.ServiceModel.SingleChannelCallParameter idDeviseParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(idDevise, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The current false value goes into the wrapper with the Out modifier. The
                        // value the caller finally sees is the one copied back from the wrapper
                        // after the call.
                        Lanlavik.ServiceModel.SingleChannelCallParameter estDeviseUtiliseParCpteParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(estDeviseUtiliseParCpte, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter estDeviseUtiliseParEcriParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(estDeviseUtiliseParEcri, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter estDeviseUtiliseeParMvtParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(estDeviseUtiliseeParMvt, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The result is held as a plain object so the out flags can be copied back
                        // before it is cast to BusinessResult.
                        object result = this.CallMethod(typeof(IDeviseService), "VerifierDeviseSupprimable", idDeviseParam, dossierIdParam, estDeviseUtiliseParCpteParam, estDeviseUtiliseParEcriParam, estDeviseUtiliseeParMvtParam);
                        // Each Value is unboxed to bool. If a Value is not a boxed bool, the cast
                        // throws, and the attempt goes through OnExceptionCall like a failed call.
                        estDeviseUtiliseParCpte = ((bool)(estDeviseUtiliseParCpteParam.Value));
                        estDeviseUtiliseParEcri = ((bool)(estDeviseUtiliseParEcriParam.Value));
                        estDeviseUtiliseeParMvt = ((bool)(estDeviseUtiliseeParMvtParam.Value));
                        // If this cast fails after the flags were copied, the flags keep those
                        // values, but the exception still reaches the retry decision, and a retry
                        // resets them to false.
                        retour = ((Lanlavik.Data.BusinessResult)(result));
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, count)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("VerifierDeviseSupprimable");
            }
            
            return retour;
        }
        
        /// <summary>
        /// With no arguments, CallMethod receives only the interface type and the method name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.Devise> ChargerDeviseParDefaut() {
            this.BeforeCall("ChargerDeviseParDefaut");
            int count = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.Devise> retour;
            try {
                for (; (true == true); count = (count + 1)) {
                    try {
                        retour = ((Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.Devise>)(this.CallMethod(typeof(IDeviseService), "ChargerDeviseParDefaut")));
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, count)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerDeviseParDefaut");
            }
            
            return retour;
        }
        
        /// <summary>
        /// Mirrors ChargerTauxChangeParDefaut on this proxy, with deviseArrivee first and the
        /// result cast to BusinessResult&lt;decimal&gt;. CallMethod receives the four wrappers in
        /// the order written here, which follows the method's parameter order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<decimal> ChargerTauxChangeParDefautValide(string deviseArrivee, string deviseBase, System.DateTime dateReference, Lanlavik.CFGIP.General.Production.Devises.TypeTauxConversion typeTaux) {
            this.BeforeCall("ChargerTauxChangeParDefautValide");
            int count = 0;
            Lanlavik.Data.BusinessResult<decimal> retour;
            try {
                for (; (true == true); count = (count + 1)) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter deviseArriveeParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(deviseArrivee, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter deviseBaseParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(deviseBase, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter dateReferenceParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateReference, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter typeTauxParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeTaux, typeof(Lanlavik.CFGIP.General.Production.Devises.TypeTauxConversion), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        retour = ((Lanlavik.Data.BusinessResult<decimal>)(this.CallMethod(typeof(IDeviseService), "ChargerTauxChangeParDefautValide", deviseArriveeParam, deviseBaseParam, dateReferenceParam, typeTauxParam)));
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, count)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerTauxChangeParDefautValide");
            }
            
            return retour;
        }
    }
}


namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers {
    
    
    /// <summary>
    /// Class SubClass to contain The Adapter Class DossierStreamingServiceDynamic_ForWCF_Adapter.
    /// This class is a class to manage calls to a Specific Service : DossierStreamingService
    /// Inherits of ServiceProxyBase&lt;IDossierStreamingServiceDynamic_ForWCF&gt;
    /// By the way it is implementing the Business Interface for its Service  :  Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierStreamingService
    /// The Role of this class is presenting the Service to the client application
    /// </summary>
    public class DossierStreamingServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IDossierStreamingServiceDynamic_ForWCF> , IDossierStreamingService {
        
#pragma warning disable 1591
        
        /// <summary>
        /// The endpoint configuration name, the WCF configuration file name, the client context and
        /// the service provider all go unchanged to ServiceProxyBase, whose InnerInterface is typed
        /// as IDossierStreamingServiceDynamic_ForWCF.
        /// </summary>
        public DossierStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        /// <summary>
        /// ChargerListeDossier
        /// This method implementes the following parent method:
        /// Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierStreamingService.ChargerListeDossier
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerListeDossier(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierStreamParameter parametre) {
            // Forwards the DossierStreamParameter and returns the StreamResponse without reading
            // it. A retry passes the same parametre reference again.
            this.BeforeCall("ChargerListeDossier");
            int count = 0;
            Lanlavik.ServiceModel.Streaming.StreamResponse retour;
            try {
                for (; (true == true); count = (count + 1)) {
                    try {
                        retour = this.InnerInterface.ChargerListeDossier(parametre);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, count)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeDossier");
            }
            // The response is returned as received. Nothing here reads or closes the stream it
            // carries.
            return retour;
        }
        
#pragma warning restore 1591
    }
}


namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers {
    
    
    /// <summary>
    /// Class SubClass to contain The Adapter Class DossierStreamingService_Adapter.
    /// This class is a class to manage calls to a Specific Service : DossierStreamingService
    /// Inherits of StandardServiceStubBase&lt;IDossierStreamingService&gt;
    /// By the way it is implementing the technical interface ( or Dynamic-Interface ) for WCF Proxy Framework :  Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierStreamingServiceDynamic_ForWCF
    /// The Role of this class is presenting the Service to the client application
    /// </summary>
    public class DossierStreamingService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IDossierStreamingService> , IDossierStreamingServiceDynamic_ForWCF {
        /// <summary>
        /// ChargerListeDossier
        /// This method implementes the following parent method:
        /// Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierStreamingService.ChargerListeDossier
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerListeDossier(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierStreamParameter parametre) {
            // Works in the opposite direction to the adapter above: this class implements
            // IDossierStreamingServiceDynamic_ForWCF and forwards to an InnerInterface of type
            // IDossierStreamingService, with the same hooks and retry loop.
            this.BeforeCall("ChargerListeDossier");
            int count = 0;
            Lanlavik.ServiceModel.Streaming.StreamResponse retour;
            try {
                for (; (true == true); count = (count + 1)) {
                    try {
                        retour = this.InnerInterface.ChargerListeDossier(parametre);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, count)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeDossier");
            }
            
            return retour;
        }
    }
}


namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers {
    /// <summary>
    /// Class SubClass to contain The Proxy Class IDossierStreamingService_Proxy.
    /// This class is a class to manage direct calls on one Specific Service : IDossierStreamingService
    /// Inherits of SingleChannelProxyBase
    /// This is simple class managed by WCF Proxy Framework
    /// It implements Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierStreamingService
    /// </summary>
    public class IDossierStreamingService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase , IDossierStreamingService {
        
        /// <summary>
        /// Built like IDeviseService_Proxy: all three arguments go unchanged to
        /// SingleChannelProxyBase.
        /// </summary>
        public IDossierStreamingService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }

        #pragma warning disable 1591
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerListeDossier(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierStreamParameter parametre) {
            // The single DossierStreamParameter argument is wrapped with its declared type and
            // modifier None, and the object CallMethod returns is cast to StreamResponse.
            this.BeforeCall("ChargerListeDossier");
            int count = 0;
            Lanlavik.ServiceModel.Streaming.StreamResponse retour;
            try {
                for (; (true == true); count = (count + 1)) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametreParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametre, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierStreamParameter), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        retour = ((Lanlavik.ServiceModel.Streaming.StreamResponse)(this.CallMethod(typeof(IDossierStreamingService), "ChargerListeDossier", parametreParam)));
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, count)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // AfterCall runs here even when the cast to StreamResponse fails and
                // OnExceptionCall declines a retry.
                this.AfterCall("ChargerListeDossier");
            }
            
            return retour;
        }
        #pragma warning restore 1591
    }
}


namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes {
    
    
    /// <summary>
    /// Class SubClass to contain The Adapter Class BlocNotesServiceDynamic_ForWCF_Adapter.
    /// This class is a class to manage calls to a Specific Service : BlocNotesService
    /// Inherits of ServiceProxyBase&lt;IBlocNotesServiceDynamic_ForWCF&gt;
    /// By the way it is implementing the Business Interface for its Service  :  Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes.IBlocNotesService
    /// The Role of this class is presenting the Service to the client application
    /// </summary>
    public class BlocNotesServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IBlocNotesServiceDynamic_ForWCF> , IBlocNotesService {
        
#pragma warning disable 1591
        
        /// <summary>
        /// Built like the DossierStreaming adapter, except that InnerInterface is typed as
        /// IBlocNotesServiceDynamic_ForWCF.
        /// </summary>
        public BlocNotesServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Returns the BusinessResult holding the list exactly as the inner call produced it. An
        /// empty list or a null is passed on unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes.NoteDeTravail>> ChargerNotes(System.Guid dossierId) {
            this.BeforeCall("ChargerNotes");
            int count = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes.NoteDeTravail>> retour;
            try {
                for (; (true == true); count = (count + 1)) {
                    try {
                        retour = this.InnerInterface.ChargerNotes(dossierId);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, count)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerNotes");
            }
            
            return retour;
        }
        
        /// <summary>
        /// The count comes wrapped in a BusinessResult&lt;int&gt; from the inner call. Nothing here
        /// filters or recounts notes.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int> NombreNotesActives(System.Guid dossierId) {
            this.BeforeCall("NombreNotesActives");
            int count = 0;
            Lanlavik.Data.BusinessResult<int> retour;
            try {
                for (; (true == true); count = (count + 1)) {
                    try {
                        retour = this.InnerInterface.NombreNotesActives(dossierId);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, count)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("NombreNotesActives");
            }
            
            return retour;
        }
        
        /// <summary>
        /// The retry loop treats this write the same way as the reads: when OnExceptionCall returns
        /// true, the same note object is passed to CreerNote again.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Guid> CreerNote(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes.NoteDeTravail note) {
            this.BeforeCall("CreerNote");
            int count = 0;
            Lanlavik.Data.BusinessResult<System.Guid> retour;
            try {
                for (; (true == true); count = (count + 1)) {
                    try {
                        retour = this.InnerInterface.CreerNote(note);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, count)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("CreerNote");
            }
            
            return retour;
        }
        
        /// <summary>
        /// The note inside the returned BusinessResult comes from the inner call. This method does
        /// not copy it from the note argument.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes.NoteDeTravail> ModifierNote(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes.NoteDeTravail note) {
            this.BeforeCall("ModifierNote");
            int count = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes.NoteDeTravail> retour;
            try {
                for (; (true == true); count = (count + 1)) {
                    try {
                        retour = this.InnerInterface.ModifierNote(note);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, count)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ModifierNote");
            }
            
            return retour;
        }
        
        /// <summary>
        /// Passes the dossier id and then the note id, in that order. Both are Guid, so swapping
        /// them would still compile.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerNote(System.Guid dossierId, System.Guid id) {
            this.BeforeCall("SupprimerNote");
            int count = 0;
            Lanlavik.Data.BusinessResult retour;
            try {
                for (; (true == true); count = (count + 1)) {
                    try {
                        retour = this.InnerInterface.SupprimerNote(dossierId, id);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, count)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // The finally block reports completion under the same name given to BeforeCall.
                this.AfterCall("SupprimerNote");
            }
            
            return retour;
        }
        
#pragma warning restore 1591
    }
}


namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes {
    
    
    /// <summary>
    /// Class SubClass to contain The Adapter Class BlocNotesService_Adapter.
    /// This class is a class to manage calls to a Specific Service : BlocNotesService
    /// Inherits of StandardServiceStubBase&lt;IBlocNotesService&gt;
    /// By the way it is implementing the technical interface ( or Dynamic-Interface ) for WCF Proxy Framework :  Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes.IBlocNotesServiceDynamic_ForWCF
    /// The Role of this class is presenting the Service to the client application
    /// </summary>
    public class BlocNotesService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IBlocNotesService> , IBlocNotesServiceDynamic_ForWCF {
        
        /// <summary>
        /// Counterpart of BlocNotesServiceDynamic_ForWCF_Adapter.ChargerNotes: it implements the
        /// dynamic interface and calls the IBlocNotesService held as InnerInterface.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes.NoteDeTravail>> ChargerNotes(System.Guid dossierId) {
            this.BeforeCall("ChargerNotes");
            int count = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes.NoteDeTravail>> retour;
            try {
                for (; (true == true); count = (count + 1)) {
                    try {
                        retour = this.InnerInterface.ChargerNotes(dossierId);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, count)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerNotes");
            }
            
            return retour;
        }
        
        /// <summary>
        /// Forwards the dossier id and returns the inner count result as received.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int> NombreNotesActives(System.Guid dossierId) {
            this.BeforeCall("NombreNotesActives");
            int count = 0;
            Lanlavik.Data.BusinessResult<int> retour;
            try {
                for (; (true == true); count = (count + 1)) {
                    try {
                        retour = this.InnerInterface.NombreNotesActives(dossierId);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, count)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("NombreNotesActives");
            }
            
            return retour;
        }
        
        /// <summary>
        /// Forwards the note and returns the Guid result from the inner call. No id is generated in
        /// this method.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Guid> CreerNote(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes.NoteDeTravail note) {
            this.BeforeCall("CreerNote");
            int count = 0;
            Lanlavik.Data.BusinessResult<System.Guid> retour;
            try {
                for (; (true == true); count = (count + 1)) {
                    try {
                        retour = this.InnerInterface.CreerNote(note);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, count)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("CreerNote");
            }
            
            return retour;
        }
        
        /// <summary>
        /// The modified note in the result is whatever the inner service returns, and a retry
        /// resends the same note reference.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes.NoteDeTravail> ModifierNote(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes.NoteDeTravail note) {
            this.BeforeCall("ModifierNote");
            int count = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes.NoteDeTravail> retour;
            try {
                for (; (true == true); count = (count + 1)) {
                    try {
                        retour = this.InnerInterface.ModifierNote(note);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, count)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ModifierNote");
            }
            
            return retour;
        }
        
        /// <summary>
        /// dossierId and id are both Guid, so only their position tells them apart when they are
        /// forwarded.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerNote(System.Guid dossierId, System.Guid id) {
            this.BeforeCall("SupprimerNote");
            int count = 0;
            Lanlavik.Data.BusinessResult retour;
            try {
                for (; (true == true); count = (count + 1)) {
                    try {
                        retour = this.InnerInterface.SupprimerNote(dossierId, id);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, count)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // As in every other method, AfterCall runs once in finally, after success or after
                // the final rethrow.
                this.AfterCall("SupprimerNote");
            }
            
            return retour;
        }
    }
}

#pragma warning restore 1591
