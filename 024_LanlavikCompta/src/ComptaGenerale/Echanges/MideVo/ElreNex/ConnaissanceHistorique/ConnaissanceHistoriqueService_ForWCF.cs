/*
 * Connects callers of IConnaissanceHistoriqueService to the implementation through three wrappers
 * that all use the same call pattern. ConnaissanceHistoriqueServiceDynamic_ForWCF_Adapter
 * implements IConnaissanceHistoriqueService and forwards each call to an InnerInterface typed by
 * the WCF contract. ConnaissanceHistoriqueService_Adapter goes the other way, from the WCF
 * contract back to IConnaissanceHistoriqueService. IConnaissanceHistoriqueService_Proxy sends each
 * call through CallMethod, passing the method name and wrapped arguments. In every method
 * BeforeCall runs once, the call is attempted until it returns or OnExceptionCall refuses a retry,
 * and AfterCall runs from a finally block.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique {
    using System;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    /// <summary>
    /// Implements IConnaissanceHistoriqueService by delegating to the InnerInterface held by
    /// ServiceProxyBase. It declares no fields, so all its state lives in the base class.
    /// </summary>
    public class ConnaissanceHistoriqueServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IConnaissanceHistoriqueServiceDynamic_ForWCF>, IConnaissanceHistoriqueService {
        
        /// <summary>
        /// All four arguments go unchanged to the ServiceProxyBase constructor; nothing is checked
        /// here.
        /// </summary>
        public ConnaissanceHistoriqueServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Passes parametres through untouched and returns the inner BusinessResult&lt;string&gt;
        /// as it comes back, with no wrapping or inspection.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> CompleterParametrageAvecEtatPublicationEtPreference(ElreNexPublicationParamConnaissanceHistorique parametres) {
            // BeforeCall sits before the try, so it runs once per public call, not once per
            // attempt. If it throws, the finally block is never entered and AfterCall is skipped.
            this.BeforeCall("CompleterParametrageAvecEtatPublicationEtPreference");
            try {
                // num counts the failed attempts so far and is handed to OnExceptionCall. For a
                // call that fails twice and then succeeds, OnExceptionCall sees 0 and then 1, and
                // the third attempt returns.
                System.Int32 num = 0;
                while (true) {
                    try {
                        return  base.InnerInterface.CompleterParametrageAvecEtatPublicationEtPreference(parametres);
                    }
                    catch (System.Exception ex) {
                        // A true result sends control back to the top of the loop for another
                        // attempt with num raised by one; a false result lets the exception
                        // escape.
                        if (this.OnExceptionCall(ex, num)) {
                            num = (num + 1);
                            continue;
                        }
                        else {
                            // The bare throw rethrows the same exception object with its original
                            // stack trace, so the caller sees the inner failure unwrapped.
                            throw;
                        }
                    }
                    break;
                }
            }
            finally {
                // Runs once whether the call returned or the last exception escaped, however many
                // attempts were made.
                this.AfterCall("CompleterParametrageAvecEtatPublicationEtPreference");
            }
        }
        
        /// <summary>
        /// The result wraps a value tuple of an EtatSynchroHistoriqueVersAmi value and a string;
        /// the tuple is passed back exactly as InnerInterface produced it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Enumerations.EtatSynchroHistoriqueVersAmi, string)> TraiterPublicationSelonEtat(ElreNexPublicationParamConnaissanceHistorique parametres) {
            this.BeforeCall("TraiterPublicationSelonEtat");
            try {
                System.Int32 num = 0;
                while (true) {
                    try {
                        return  base.InnerInterface.TraiterPublicationSelonEtat(parametres);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            num = (num + 1);
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                    break;
                }
            }
            finally {
                this.AfterCall("TraiterPublicationSelonEtat");
            }
        }
        
        /// <summary>
        /// Takes the dossier Guid and returns an EnvoyerConnaissanceDto, the same type that Envoyer
        /// accepts, so the result of this call can be fed into Envoyer.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<EnvoyerConnaissanceDto> ExtraireDonnees(System.Guid dossierId) {
            this.BeforeCall("ExtraireDonnees");
            try {
                System.Int32 num = 0;
                while (true) {
                    try {
                        return  base.InnerInterface.ExtraireDonnees(dossierId);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            num = (num + 1);
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                    break;
                }
            }
            finally {
                this.AfterCall("ExtraireDonnees");
            }
        }
        
        /// <summary>
        /// Because of the retry loop, one call here can run the inner Envoyer several times when
        /// OnExceptionCall asks for a retry after a failure.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> Envoyer(EnvoyerConnaissanceDto envoyerConnaissanceDto) {
            this.BeforeCall("Envoyer");
            try {
                System.Int32 num = 0;
                while (true) {
                    try {
                        return  base.InnerInterface.Envoyer(envoyerConnaissanceDto);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            num = (num + 1);
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                    break;
                }
            }
            finally {
                this.AfterCall("Envoyer");
            }
        }
    }
    
    /// <summary>
    /// Implements the WCF contract by forwarding to the IConnaissanceHistoriqueService in
    /// StandardServiceStubBase.InnerInterface. It declares no constructor, so only the implicit
    /// parameterless one exists.
    /// </summary>
    public class ConnaissanceHistoriqueService_Adapter : StandardServiceStubBase<IConnaissanceHistoriqueService>, IConnaissanceHistoriqueServiceDynamic_ForWCF {
        
        /// <summary>
        /// Uses the same BeforeCall, retry and AfterCall wrapper as the client adapter, with the
        /// two interfaces in swapped roles.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> CompleterParametrageAvecEtatPublicationEtPreference(ElreNexPublicationParamConnaissanceHistorique parametres) {
            this.BeforeCall("CompleterParametrageAvecEtatPublicationEtPreference");
            try {
                System.Int32 num = 0;
                while (true) {
                    try {
                        return  base.InnerInterface.CompleterParametrageAvecEtatPublicationEtPreference(parametres);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            num = (num + 1);
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                    break;
                }
            }
            finally {
                this.AfterCall("CompleterParametrageAvecEtatPublicationEtPreference");
            }
        }
        
        /// <summary>
        /// The tuple result goes back unchanged to the WCF side.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Enumerations.EtatSynchroHistoriqueVersAmi, string)> TraiterPublicationSelonEtat(ElreNexPublicationParamConnaissanceHistorique parametres) {
            this.BeforeCall("TraiterPublicationSelonEtat");
            try {
                System.Int32 num = 0;
                while (true) {
                    try {
                        return  base.InnerInterface.TraiterPublicationSelonEtat(parametres);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            num = (num + 1);
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                    break;
                }
            }
            finally {
                this.AfterCall("TraiterPublicationSelonEtat");
            }
        }
        
        /// <summary>
        /// Forwards dossierId and returns the inner result unchanged; a retry calls the inner
        /// method again with the same Guid.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<EnvoyerConnaissanceDto> ExtraireDonnees(System.Guid dossierId) {
            this.BeforeCall("ExtraireDonnees");
            try {
                System.Int32 num = 0;
                while (true) {
                    try {
                        return  base.InnerInterface.ExtraireDonnees(dossierId);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            num = (num + 1);
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                    break;
                }
            }
            finally {
                this.AfterCall("ExtraireDonnees");
            }
        }
        
        /// <summary>
        /// A retried failure re-sends the same envoyerConnaissanceDto instance.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> Envoyer(EnvoyerConnaissanceDto envoyerConnaissanceDto) {
            this.BeforeCall("Envoyer");
            try {
                System.Int32 num = 0;
                while (true) {
                    try {
                        return  base.InnerInterface.Envoyer(envoyerConnaissanceDto);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            num = (num + 1);
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                    break;
                }
            }
            finally {
                this.AfterCall("Envoyer");
            }
        }
    }
    
    /// <summary>
    /// Does not hold a typed inner interface. Each method packs its arguments into
    /// SingleChannelCallParameter objects and hands them, together with the interface type and
    /// method name, to CallMethod on SingleChannelProxyBase.
    /// </summary>
    public class IConnaissanceHistoriqueService_Proxy : SingleChannelProxyBase, IConnaissanceHistoriqueService {
        
        /// <summary>
        /// The caller, service provider and client context are passed straight to
        /// SingleChannelProxyBase; this class adds no fields.
        /// </summary>
        public IConnaissanceHistoriqueService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        public virtual Lanlavik.Data.BusinessResult<string> CompleterParametrageAvecEtatPublicationEtPreference(ElreNexPublicationParamConnaissanceHistorique parametres) {
            this.BeforeCall("CompleterParametrageAvecEtatPublicationEtPreference");
            try {
                System.Int32 num = 0;
                while (true) {
                    try {
                        // The argument is wrapped with its declared parameter type and the None
                        // modifier. Since this sits inside the try, the wrapper is rebuilt on
                        // every attempt.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametres, typeof(ElreNexPublicationParamConnaissanceHistorique), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The method name is a plain string, so the compiler does not check it
                        // against IConnaissanceHistoriqueService; renaming the interface method
                        // needs this literal changed as well. The cast is inside the try, so an
                        // InvalidCastException is also offered to OnExceptionCall.
                        return  ((Lanlavik.Data.BusinessResult<string>)(this.CallMethod(typeof(IConnaissanceHistoriqueService), "CompleterParametrageAvecEtatPublicationEtPreference", p1)));
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            num = (num + 1);
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                    break;
                }
            }
            finally {
                this.AfterCall("CompleterParametrageAvecEtatPublicationEtPreference");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Enumerations.EtatSynchroHistoriqueVersAmi, string)> TraiterPublicationSelonEtat(ElreNexPublicationParamConnaissanceHistorique parametres) {
            this.BeforeCall("TraiterPublicationSelonEtat");
            try {
                System.Int32 num = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametres, typeof(ElreNexPublicationParamConnaissanceHistorique), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast spells out the full tuple type, so its element types and order
                        // must match the result CallMethod hands back; otherwise the cast throws
                        // and goes through the same retry decision as any other failure.
                        return  ((Lanlavik.Data.BusinessResult<(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Enumerations.EtatSynchroHistoriqueVersAmi, string)>)(this.CallMethod(typeof(IConnaissanceHistoriqueService), "TraiterPublicationSelonEtat", p1)));
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            num = (num + 1);
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                    break;
                }
            }
            finally {
                this.AfterCall("TraiterPublicationSelonEtat");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<EnvoyerConnaissanceDto> ExtraireDonnees(System.Guid dossierId) {
            this.BeforeCall("ExtraireDonnees");
            try {
                System.Int32 num = 0;
                while (true) {
                    try {
                        // dossierId is declared to CallMethod as System.Guid, the type in the
                        // interface signature.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The result is cast to BusinessResult<EnvoyerConnaissanceDto>, the same
                        // type ExtraireDonnees returns in both adapters.
                        return  ((Lanlavik.Data.BusinessResult<EnvoyerConnaissanceDto>)(this.CallMethod(typeof(IConnaissanceHistoriqueService), "ExtraireDonnees", p1)));
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            num = (num + 1);
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                    break;
                }
            }
            finally {
                this.AfterCall("ExtraireDonnees");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<string> Envoyer(EnvoyerConnaissanceDto envoyerConnaissanceDto) {
            this.BeforeCall("Envoyer");
            try {
                System.Int32 num = 0;
                while (true) {
                    try {
                        // The DTO is declared with its own type; it is wrapped anew on each
                        // attempt, but the same instance is sent each time.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(envoyerConnaissanceDto, typeof(EnvoyerConnaissanceDto), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The string "Envoyer" must stay equal to the interface method name,
                        // because nothing ties the two together at compile time.
                        return  ((Lanlavik.Data.BusinessResult<string>)(this.CallMethod(typeof(IConnaissanceHistoriqueService), "Envoyer", p1)));
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            num = (num + 1);
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                    break;
                }
            }
            finally {
                this.AfterCall("Envoyer");
            }
        }
    }
}
