/*
 * Exposes three remote service contracts (IGestionBase, IImportDonneesXMLService, ILogoService)
 * through single-channel proxies and a fourth (IMoulinetteService) through a pair of adapters, as
 * the logo and import services also have. Each proxy packs its arguments into
 * SingleChannelCallParameter objects and hands them, with the contract type and the method name as
 * a string, to CallMethod, then casts the untyped result back. Each adapter pair bridges a
 * contract and its Dynamic_ForWCF twin: one side implements the contract over a ServiceProxyBase
 * of the twin, the other implements the twin over a StandardServiceStubBase of the contract. Every
 * method follows the same sequence: BeforeCall, a retry loop whose continuation OnExceptionCall
 * decides, and AfterCall in a finally block.
 */
namespace Lanlavik.CFGIP.Common {
    /// <summary>
    /// Implements IGestionBase by routing each call through the inherited CallMethod instead of a
    /// typed channel, so the interface and the method name travel as data. Calls that succeed
    /// return from inside the loop; calls that fail either retry or rethrow, depending on the base
    /// class.
    /// </summary>
    public class IGestionBase_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.CFGIP.Common.IGestionBase {
        
        /// <summary>
        /// Keeps no state of its own; the caller, service provider and client context go unchanged
        /// to SingleChannelProxyBase, which owns them for the lifetime of the proxy.
        /// </summary>
        public IGestionBase_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Takes no arguments, so an empty parameter array is sent; the reply is cast to string.
        /// </summary>
        public virtual string TestConnection() {
            // BeforeCall sits outside the try, so if it throws, the matching AfterCall in the
            // finally block never runs and no attempt is made.
            this.BeforeCall("TestConnection");
            try {
                // num counts failed attempts: 0 on the first try, then one more after each
                // exception that OnExceptionCall lets through. The loop has no bound of its own;
                // only a successful return or a rethrow ends it.
                int num = 0;
                for (; ; num = (num + 1)) {
                    try {
                        // The contract type, not the proxy's own type, is given as the target, so
                        // CallMethod receives the interface that declares the method whose name
                        // follows.
                        System.Type invokationTargetInstance = typeof(Lanlavik.CFGIP.Common.IGestionBase);
                        // The method name is a plain string the compiler does not check, so
                        // renaming the interface member means updating this literal too. The cast
                        // happens inside the inner try, so an unexpected reply type raises
                        // InvalidCastException there and is handed to OnExceptionCall like any
                        // other failure.
                        return ((string)(this.CallMethod(invokationTargetInstance, "TestConnection", new Lanlavik.ServiceModel.SingleChannelCallParameter[0])));
                    }
                    catch (System.Exception e) {
                        // Example: the first attempt throws, so OnExceptionCall(e, 0) runs; if it
                        // returns true the loop increments num to 1 and tries again. If it returns
                        // false on any attempt, the exception propagates. The attempt index lets
                        // the base class limit how many retries it grants.
                        if (!this.OnExceptionCall(e, num)) {
                            // A bare throw keeps the original stack trace of the failed attempt,
                            // which rethrowing e would reset.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once per public call, however many attempts the loop made, and also when
                // the final exception escapes. BeforeCall and AfterCall therefore always bracket
                // the whole call with the same method name.
                this.AfterCall("TestConnection");
            }
        }
        
        /// <summary>
        /// Sends two string arguments and expects a generic BusinessResult carrying a string back;
        /// like the other proxy methods it adds no validation, so null arguments go to CallMethod
        /// as they are.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> VerifieEtGenereLibelleBase(string libelleBase, string nomLogiqueBaseCourante) {
            this.BeforeCall("VerifieEtGenereLibelleBase");
            try {
                int num = 0;
                for (; ; num = (num + 1)) {
                    try {
                        // Each parameter records its declared type explicitly, so a null
                        // libelleBase still travels as a typed string argument. The wrappers are
                        // rebuilt on every attempt from the original arguments, so a retry never
                        // reuses state from a failed one.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _scc_libelleBase = new Lanlavik.ServiceModel.SingleChannelCallParameter(libelleBase, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _scc_nomLogiqueBaseCourante = new Lanlavik.ServiceModel.SingleChannelCallParameter(nomLogiqueBaseCourante, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Same target type as every IGestionBase method; only the name string
                        // below changes between methods.
                        System.Type invokationTargetInstance = typeof(Lanlavik.CFGIP.Common.IGestionBase);
                        // The array order must match the parameter order of the contract method:
                        // libelleBase first, nomLogiqueBaseCourante second.
                        return ((Lanlavik.Data.BusinessResult<string>)(this.CallMethod(invokationTargetInstance, "VerifieEtGenereLibelleBase", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        _scc_libelleBase,
                                        _scc_nomLogiqueBaseCourante})));
                    }
                    catch (System.Exception e) {
                        if (!this.OnExceptionCall(e, num)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("VerifieEtGenereLibelleBase");
            }
        }
        
        /// <summary>
        /// Like TestConnection it sends no parameters, but its reply is cast to the non-generic
        /// BusinessResult rather than to a string.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ClearAllCacheConnectionStrings() {
            this.BeforeCall("ClearAllCacheConnectionStrings");
            try {
                int num = 0;
                for (; ; num = (num + 1)) {
                    try {
                        System.Type invokationTargetInstance = typeof(Lanlavik.CFGIP.Common.IGestionBase);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(invokationTargetInstance, "ClearAllCacheConnectionStrings", new Lanlavik.ServiceModel.SingleChannelCallParameter[0])));
                    }
                    catch (System.Exception e) {
                        if (!this.OnExceptionCall(e, num)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ClearAllCacheConnectionStrings");
            }
        }
    }
}
namespace Lanlavik.CFGIP.Common {
    /// <summary>
    /// Implements IImportDonneesXMLService for callers by forwarding each call to InnerInterface,
    /// which ServiceProxyBase types as the Dynamic_ForWCF twin. No parameter wrapping happens here;
    /// the arguments pass through directly.
    /// </summary>
    public class ImportDonneesXMLServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.CFGIP.Common.IImportDonneesXMLServiceDynamic_ForWCF>, Lanlavik.CFGIP.Common.IImportDonneesXMLService {
        
        /// <summary>
        /// The endpoint configuration name and the WCF configuration file path are not read here;
        /// they go, with the context and provider, to ServiceProxyBase, which builds InnerInterface
        /// from them.
        /// </summary>
        public ImportDonneesXMLServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// The stream is passed as is; nothing here opens, rewinds or disposes it, so on a retry
        /// the inner call receives the same instance in whatever position the failed attempt left
        /// it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult TraitementFichiers(System.IO.Stream fichierIxmStream) {
            this.BeforeCall("TraitementFichiers");
            try {
                int num = 0;
                for (; ; num = (num + 1)) {
                    try {
                        // Returning from inside the try ends the loop on the first successful
                        // attempt; the finally block still runs AfterCall afterwards.
                        return this.InnerInterface.TraitementFichiers(fichierIxmStream);
                    }
                    catch (System.Exception e) {
                        if (!this.OnExceptionCall(e, num)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("TraitementFichiers");
            }
        }
    }
    /// <summary>
    /// Mirror of the adapter above: it implements the Dynamic_ForWCF twin and forwards to a
    /// StandardServiceStubBase whose InnerInterface is the plain contract. No constructor is
    /// declared, so the class gets the default one and setting InnerInterface is left to the base
    /// class or to whoever creates it.
    /// </summary>
    public class ImportDonneesXMLService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.CFGIP.Common.IImportDonneesXMLService>, Lanlavik.CFGIP.Common.IImportDonneesXMLServiceDynamic_ForWCF {
        
        public virtual Lanlavik.Data.BusinessResult TraitementFichiers(System.IO.Stream fichierIxmStream) {
            // The name given to BeforeCall and AfterCall matches the contract method, so both
            // sides of the bridge report the same name.
            this.BeforeCall("TraitementFichiers");
            try {
                int num = 0;
                for (; ; num = (num + 1)) {
                    try {
                        // Same retry rules as the client-side adapter: OnExceptionCall receives
                        // the attempt index and decides whether to call the inner implementation
                        // again.
                        return this.InnerInterface.TraitementFichiers(fichierIxmStream);
                    }
                    catch (System.Exception e) {
                        if (!this.OnExceptionCall(e, num)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("TraitementFichiers");
            }
        }
    }
}
namespace Lanlavik.CFGIP.Common {
    /// <summary>
    /// Single-channel proxy for the import contract; the only argument, a stream, is wrapped and
    /// sent through CallMethod like any other value.
    /// </summary>
    public class IImportDonneesXMLService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.CFGIP.Common.IImportDonneesXMLService {
        
        public IImportDonneesXMLService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        public virtual Lanlavik.Data.BusinessResult TraitementFichiers(System.IO.Stream fichierIxmStream) {
            this.BeforeCall("TraitementFichiers");
            try {
                int num = 0;
                for (; ; num = (num + 1)) {
                    try {
                        // The declared type is System.IO.Stream even when a derived stream is
                        // passed, so CallMethod sees the contract's parameter type instead of the
                        // runtime type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _scc_fichierIxmStream = new Lanlavik.ServiceModel.SingleChannelCallParameter(fichierIxmStream, typeof(System.IO.Stream), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        System.Type invokationTargetInstance = typeof(Lanlavik.CFGIP.Common.IImportDonneesXMLService);
                        // The reply is cast to BusinessResult inside the inner try, so a wrong
                        // reply type falls under the same retry decision as a transport failure.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(invokationTargetInstance, "TraitementFichiers", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        _scc_fichierIxmStream})));
                    }
                    catch (System.Exception e) {
                        if (!this.OnExceptionCall(e, num)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                // AfterCall reports the same name as BeforeCall, whether the call returned or the
                // last exception escaped.
                this.AfterCall("TraitementFichiers");
            }
        }
    }
}
namespace Lanlavik.CFGIP.Common {
    /// <summary>
    /// Implements ILogoService by forwarding both of its methods to the Dynamic_ForWCF twin held in
    /// InnerInterface; each method keeps its own BeforeCall and AfterCall pair with its own name.
    /// </summary>
    public class LogoServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.CFGIP.Common.ILogoServiceDynamic_ForWCF>, Lanlavik.CFGIP.Common.ILogoService {
        
        /// <summary>
        /// All four arguments go straight to ServiceProxyBase, which is left to turn the endpoint
        /// name and configuration file into InnerInterface.
        /// </summary>
        public LogoServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// The parameter object and the ResponseSendFileStream it returns pass through untouched;
        /// the same parametre instance is reused on every retry.
        /// </summary>
        public virtual Lanlavik.CFGIP.Common.StreamingSQL.ResponseSendFileStream EnregistrerLogo(Lanlavik.CFGIP.Common.ParametreEnregistreLogoStreaming parametre) {
            this.BeforeCall("EnregistrerLogo");
            try {
                int num = 0;
                for (; ; num = (num + 1)) {
                    try {
                        return this.InnerInterface.EnregistrerLogo(parametre);
                    }
                    catch (System.Exception e) {
                        if (!this.OnExceptionCall(e, num)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerLogo");
            }
        }
        
        /// <summary>
        /// Same structure as EnregistrerLogo, but retries and brackets are reported under the name
        /// LireLogo, so the two calls are tracked separately.
        /// </summary>
        public virtual Lanlavik.CFGIP.Common.LogoStreaming LireLogo(Lanlavik.CFGIP.Common.ParametreLireLogoStreaming parametre) {
            this.BeforeCall("LireLogo");
            try {
                int num = 0;
                for (; ; num = (num + 1)) {
                    try {
                        return this.InnerInterface.LireLogo(parametre);
                    }
                    catch (System.Exception e) {
                        if (!this.OnExceptionCall(e, num)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("LireLogo");
            }
        }
    }
    /// <summary>
    /// Server-side half of the logo bridge: it implements the twin contract and delegates to the
    /// plain ILogoService held by StandardServiceStubBase. Its method signatures must stay
    /// identical to those of LogoServiceDynamic_ForWCF_Adapter for both interfaces to line up.
    /// </summary>
    public class LogoService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.CFGIP.Common.ILogoService>, Lanlavik.CFGIP.Common.ILogoServiceDynamic_ForWCF {
        
        public virtual Lanlavik.CFGIP.Common.StreamingSQL.ResponseSendFileStream EnregistrerLogo(Lanlavik.CFGIP.Common.ParametreEnregistreLogoStreaming parametre) {
            this.BeforeCall("EnregistrerLogo");
            try {
                int num = 0;
                for (; ; num = (num + 1)) {
                    try {
                        // Any exception from the inner implementation goes to OnExceptionCall with
                        // the attempt index before it can leave this method.
                        return this.InnerInterface.EnregistrerLogo(parametre);
                    }
                    catch (System.Exception e) {
                        if (!this.OnExceptionCall(e, num)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerLogo");
            }
        }
        
        public virtual Lanlavik.CFGIP.Common.LogoStreaming LireLogo(Lanlavik.CFGIP.Common.ParametreLireLogoStreaming parametre) {
            this.BeforeCall("LireLogo");
            try {
                int num = 0;
                for (; ; num = (num + 1)) {
                    try {
                        // The returned LogoStreaming object is handed back unchanged; no copying
                        // or wrapping happens at this layer.
                        return this.InnerInterface.LireLogo(parametre);
                    }
                    catch (System.Exception e) {
                        if (!this.OnExceptionCall(e, num)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("LireLogo");
            }
        }
    }
}
namespace Lanlavik.CFGIP.Common {
    /// <summary>
    /// Single-channel proxy for ILogoService: both methods wrap their single parameter object and
    /// send it by name through CallMethod.
    /// </summary>
    public class ILogoService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.CFGIP.Common.ILogoService {
        
        public ILogoService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        public virtual Lanlavik.CFGIP.Common.StreamingSQL.ResponseSendFileStream EnregistrerLogo(Lanlavik.CFGIP.Common.ParametreEnregistreLogoStreaming parametre) {
            this.BeforeCall("EnregistrerLogo");
            try {
                int num = 0;
                for (; ; num = (num + 1)) {
                    try {
                        // The declared type is ParametreEnregistreLogoStreaming here but
                        // ParametreLireLogoStreaming in LireLogo; each must follow its own
                        // method's signature, even though both wrappers use the same local name.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _scc_parametre = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametre, typeof(Lanlavik.CFGIP.Common.ParametreEnregistreLogoStreaming), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        System.Type invokationTargetInstance = typeof(Lanlavik.CFGIP.Common.ILogoService);
                        // The untyped reply is cast to ResponseSendFileStream, the return type of
                        // the contract method.
                        return ((Lanlavik.CFGIP.Common.StreamingSQL.ResponseSendFileStream)(this.CallMethod(invokationTargetInstance, "EnregistrerLogo", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        _scc_parametre})));
                    }
                    catch (System.Exception e) {
                        if (!this.OnExceptionCall(e, num)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerLogo");
            }
        }
        
        public virtual Lanlavik.CFGIP.Common.LogoStreaming LireLogo(Lanlavik.CFGIP.Common.ParametreLireLogoStreaming parametre) {
            this.BeforeCall("LireLogo");
            try {
                int num = 0;
                for (; ; num = (num + 1)) {
                    try {
                        // Rebuilt on every attempt, like the other wrappers, so a retry sends a
                        // fresh wrapper around the same parametre instance.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _scc_parametre = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametre, typeof(Lanlavik.CFGIP.Common.ParametreLireLogoStreaming), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        System.Type invokationTargetInstance = typeof(Lanlavik.CFGIP.Common.ILogoService);
                        // The name string and the cast target must both match the LireLogo member
                        // of ILogoService; neither is checked by the compiler against the
                        // interface.
                        return ((Lanlavik.CFGIP.Common.LogoStreaming)(this.CallMethod(invokationTargetInstance, "LireLogo", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        _scc_parametre})));
                    }
                    catch (System.Exception e) {
                        if (!this.OnExceptionCall(e, num)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("LireLogo");
            }
        }
    }
}
namespace Lanlavik.CFGIP.Common {
    /// <summary>
    /// Implements IMoulinetteService over its Dynamic_ForWCF twin. Four of its six methods return
    /// void and deliver their BusinessResult through an out parameter; the other two return it
    /// directly.
    /// </summary>
    public class MoulinetteServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.CFGIP.Common.IMoulinetteServiceDynamic_ForWCF>, Lanlavik.CFGIP.Common.IMoulinetteService {
        
        public MoulinetteServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// The out parameter is never written here; it is filled by the inner call and carried back
        /// to the caller only when that call returns normally.
        /// </summary>
        public virtual void ExecuteMoulinetteSansPostTraitement(string nomBaseLogique, Lanlavik.CFGIP.Common.Application application, System.Version version, bool desactiveContraintes, out Lanlavik.Data.BusinessResult businessResult, bool chaineDeConnexionDejaExistante) {
            this.BeforeCall("ExecuteMoulinetteSansPostTraitement");
            try {
                int num = 0;
                for (; ; num = (num + 1)) {
                    try {
                        // Passing businessResult as out satisfies the definite-assignment rule:
                        // the C# compiler accepts the following return only because the inner call
                        // is required to assign it.
                        this.InnerInterface.ExecuteMoulinetteSansPostTraitement(nomBaseLogique, application, version, desactiveContraintes, out businessResult, chaineDeConnexionDejaExistante);
                        // Without this explicit return the void method would loop forever, because
                        // only an exception leaves the try block otherwise.
                        return;
                    }
                    catch (System.Exception e) {
                        if (!this.OnExceptionCall(e, num)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ExecuteMoulinetteSansPostTraitement");
            }
        }
        
        public virtual void ExecuteMoulinette(string nomBaseLogique, Lanlavik.CFGIP.Common.Application application, System.Version version, bool desactiveContraintes, out Lanlavik.Data.BusinessResult businessResult, bool chaineDeConnexionDejaExistante) {
            this.BeforeCall("ExecuteMoulinette");
            try {
                int num = 0;
                for (; ; num = (num + 1)) {
                    try {
                        // Same six arguments, in the same order, as
                        // ExecuteMoulinetteSansPostTraitement; the two differ only in the inner
                        // method called and in the name reported to BeforeCall and AfterCall.
                        this.InnerInterface.ExecuteMoulinette(nomBaseLogique, application, version, desactiveContraintes, out businessResult, chaineDeConnexionDejaExistante);
                        return;
                    }
                    catch (System.Exception e) {
                        if (!this.OnExceptionCall(e, num)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ExecuteMoulinette");
            }
        }
        
        /// <summary>
        /// Takes a logical database name and returns its result through the out parameter, with the
        /// same retry and bracket rules as the execute methods.
        /// </summary>
        public virtual void UpgradeBaseSQLFixedGrowth(string nomBaseLogique, out Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("UpgradeBaseSQLFixedGrowth");
            try {
                int num = 0;
                for (; ; num = (num + 1)) {
                    try {
                        this.InnerInterface.UpgradeBaseSQLFixedGrowth(nomBaseLogique, out businessResult);
                        return;
                    }
                    catch (System.Exception e) {
                        if (!this.OnExceptionCall(e, num)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("UpgradeBaseSQLFixedGrowth");
            }
        }
        
        /// <summary>
        /// Takes no input at all; the only data exchanged is the out BusinessResult.
        /// </summary>
        public virtual void UpgradeBaseIWMaster(out Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("UpgradeBaseIWMaster");
            try {
                int num = 0;
                for (; ; num = (num + 1)) {
                    try {
                        this.InnerInterface.UpgradeBaseIWMaster(out businessResult);
                        return;
                    }
                    catch (System.Exception e) {
                        if (!this.OnExceptionCall(e, num)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("UpgradeBaseIWMaster");
            }
        }
        
        /// <summary>
        /// Unlike the void methods above, the result comes back as a return value, so the loop
        /// exits through return with that value.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MoulinerVALDICO(string nomRessource) {
            this.BeforeCall("MoulinerVALDICO");
            try {
                int num = 0;
                for (; ; num = (num + 1)) {
                    try {
                        return this.InnerInterface.MoulinerVALDICO(nomRessource);
                    }
                    catch (System.Exception e) {
                        if (!this.OnExceptionCall(e, num)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("MoulinerVALDICO");
            }
        }
        
        /// <summary>
        /// No arguments; forwards once per attempt and returns the inner result unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MettreAJourResx() {
            this.BeforeCall("MettreAJourResx");
            try {
                int num = 0;
                for (; ; num = (num + 1)) {
                    try {
                        return this.InnerInterface.MettreAJourResx();
                    }
                    catch (System.Exception e) {
                        if (!this.OnExceptionCall(e, num)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("MettreAJourResx");
            }
        }
    }
    /// <summary>
    /// Server-side half of the moulinette bridge: it implements the twin contract and forwards each
    /// of the six methods to the plain IMoulinetteService. Its parameter lists, including the
    /// position of the out argument before chaineDeConnexionDejaExistante, must stay identical to
    /// those of MoulinetteServiceDynamic_ForWCF_Adapter.
    /// </summary>
    public class MoulinetteService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.CFGIP.Common.IMoulinetteService>, Lanlavik.CFGIP.Common.IMoulinetteServiceDynamic_ForWCF {
        
        public virtual void ExecuteMoulinetteSansPostTraitement(string nomBaseLogique, Lanlavik.CFGIP.Common.Application application, System.Version version, bool desactiveContraintes, out Lanlavik.Data.BusinessResult businessResult, bool chaineDeConnexionDejaExistante) {
            this.BeforeCall("ExecuteMoulinetteSansPostTraitement");
            try {
                int num = 0;
                for (; ; num = (num + 1)) {
                    try {
                        // businessResult is assigned by the inner implementation; if that call
                        // throws, OnExceptionCall decides between another attempt and propagation.
                        this.InnerInterface.ExecuteMoulinetteSansPostTraitement(nomBaseLogique, application, version, desactiveContraintes, out businessResult, chaineDeConnexionDejaExistante);
                        return;
                    }
                    catch (System.Exception e) {
                        if (!this.OnExceptionCall(e, num)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ExecuteMoulinetteSansPostTraitement");
            }
        }
        
        public virtual void ExecuteMoulinette(string nomBaseLogique, Lanlavik.CFGIP.Common.Application application, System.Version version, bool desactiveContraintes, out Lanlavik.Data.BusinessResult businessResult, bool chaineDeConnexionDejaExistante) {
            this.BeforeCall("ExecuteMoulinette");
            try {
                int num = 0;
                for (; ; num = (num + 1)) {
                    try {
                        this.InnerInterface.ExecuteMoulinette(nomBaseLogique, application, version, desactiveContraintes, out businessResult, chaineDeConnexionDejaExistante);
                        return;
                    }
                    catch (System.Exception e) {
                        if (!this.OnExceptionCall(e, num)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ExecuteMoulinette");
            }
        }
        
        public virtual void UpgradeBaseSQLFixedGrowth(string nomBaseLogique, out Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("UpgradeBaseSQLFixedGrowth");
            try {
                int num = 0;
                for (; ; num = (num + 1)) {
                    try {
                        // The out argument is passed straight through, so the inner
                        // implementation's value reaches the caller without a copy at this layer.
                        this.InnerInterface.UpgradeBaseSQLFixedGrowth(nomBaseLogique, out businessResult);
                        return;
                    }
                    catch (System.Exception e) {
                        if (!this.OnExceptionCall(e, num)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("UpgradeBaseSQLFixedGrowth");
            }
        }
        
        public virtual void UpgradeBaseIWMaster(out Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("UpgradeBaseIWMaster");
            try {
                int num = 0;
                for (; ; num = (num + 1)) {
                    try {
                        // The explicit return after the inner call is what leaves the otherwise
                        // endless loop once an attempt succeeds.
                        this.InnerInterface.UpgradeBaseIWMaster(out businessResult);
                        return;
                    }
                    catch (System.Exception e) {
                        if (!this.OnExceptionCall(e, num)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("UpgradeBaseIWMaster");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult MoulinerVALDICO(string nomRessource) {
            this.BeforeCall("MoulinerVALDICO");
            try {
                int num = 0;
                for (; ; num = (num + 1)) {
                    try {
                        // Returns the inner BusinessResult as it is; retries depend only on
                        // OnExceptionCall, not on the content of the result.
                        return this.InnerInterface.MoulinerVALDICO(nomRessource);
                    }
                    catch (System.Exception e) {
                        if (!this.OnExceptionCall(e, num)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("MoulinerVALDICO");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult MettreAJourResx() {
            this.BeforeCall("MettreAJourResx");
            try {
                int num = 0;
                for (; ; num = (num + 1)) {
                    try {
                        // A result reporting failure is returned as it is; only an exception from
                        // the inner call brings OnExceptionCall into play.
                        return this.InnerInterface.MettreAJourResx();
                    }
                    catch (System.Exception e) {
                        if (!this.OnExceptionCall(e, num)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the bracket opened by BeforeCall with the same name, once per call,
                // whatever number of attempts ran.
                this.AfterCall("MettreAJourResx");
            }
        }
    }
}
