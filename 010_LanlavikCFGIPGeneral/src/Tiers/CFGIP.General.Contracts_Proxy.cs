/*
 * Wraps service calls on the client side in three classes that all follow the same per-call
 * pattern: BeforeCall with the method name, a retry loop governed by OnExceptionCall, and
 * AfterCall in a finally block. IEtablissementService_Proxy has no typed inner channel, so it
 * boxes each argument into a SingleChannelCallParameter carrying its declared type, dispatches
 * through CallMethod by contract type and method name, and casts the untyped result back. The two
 * fournisseur adapters instead forward each call unchanged to InnerInterface:
 * FournisseurServiceDynamic_ForWCF_Adapter presents IFournisseurService over an
 * IFournisseurServiceDynamic_ForWCF, and FournisseurService_Adapter does the reverse.
 */
namespace Lanlavik.CFGIP.General.Tiers {
    
    
    /// <summary>
    /// Implements IEtablissementService by dynamic dispatch. Each method packs its arguments, in
    /// signature order, into SingleChannelCallParameter values and hands them to CallMethod with
    /// typeof(IEtablissementService) and the method name as a string. No delegate is involved, so
    /// renaming an interface member is not caught by the compiler here.
    /// </summary>
    public class IEtablissementService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IEtablissementService {
        
        /// <summary>
        /// Passes the caller, service provider and client context straight to
        /// SingleChannelProxyBase; the proxy keeps no fields of its own.
        /// </summary>
        public IEtablissementService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Sends one Guid and casts the returned object to BusinessResult&lt;Etablissement&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Etablissement> LireEtablissement(System.Guid id) {
            // Runs once per public call, before the first attempt, and is not repeated on retries.
            this.BeforeCall("LireEtablissement");
            // Counts failed attempts so far. OnExceptionCall sees 0 for the first failure, 1 for
            // the second, and so on.
            int retryCount = 0;
            try {
                // The loop leaves only by returning a result or rethrowing, so OnExceptionCall
                // alone decides how many attempts are made. If it returns true twice and then
                // false, the call is tried three times, with counts 0, 1 and 2, and the third
                // exception propagates.
                while (true) {
                    try {
                        // Built inside the inner try, so the parameter is recreated on every
                        // attempt. The Guid is boxed to object, and its type is passed separately
                        // as typeof(System.Guid).
                        Lanlavik.ServiceModel.SingleChannelCallParameter _iswcf_id = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(id)), typeof(System.Guid), default(Lanlavik.ServiceModel.SingleChannelCallParameterModifier));
                        // The cast sits inside the inner try. If CallMethod returns an object of
                        // another type, the InvalidCastException goes through OnExceptionCall like
                        // any other failure and may trigger a retry.
                        return ((Lanlavik.Data.BusinessResult<Etablissement>)(this.CallMethod(typeof(IEtablissementService), "LireEtablissement", _iswcf_id)));
                    } catch (System.Exception exception) {
                        // A true result means try again with the count incremented; false means
                        // give up and rethrow.
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            // A bare throw rethrows the same exception object with its original
                            // stack trace, so the caller sees the failure of the last attempt.
                            throw;
                        }
                    }
                }
            }
            finally {
                // The finally block runs exactly once, whether the call returned or its last
                // exception escaped, so every BeforeCall is paired with one AfterCall for the same
                // name.
                this.AfterCall("LireEtablissement");
            }
        }
        
        /// <summary>
        /// Same pattern with a single Guid argument; the result is cast to a BusinessResult
        /// wrapping a List of Etablissement.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Etablissement>> LireListeEtablissements(System.Guid idEntreprise) {
            this.BeforeCall("LireListeEtablissements");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _iswcf_idEntreprise = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(idEntreprise)), typeof(System.Guid), default(Lanlavik.ServiceModel.SingleChannelCallParameterModifier));
                        // The cast target must match the generic type of the result object that
                        // CallMethod produces, or the attempt fails inside the retry loop.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Etablissement>>)(this.CallMethod(typeof(IEtablissementService), "LireListeEtablissements", _iswcf_idEntreprise)));
                    } catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("LireListeEtablissements");
            }
        }
        
        /// <summary>
        /// Takes an entity and a flag. The result is the non-generic BusinessResult, so callers get
        /// a status but no payload.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistreEtablissement(Etablissement etablissement, bool estDate) {
            this.BeforeCall("EnregistreEtablissement");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        // Passing typeof(Etablissement) explicitly means the declared type is
                        // still available when etablissement is null, which a GetType call could
                        // not provide.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _iswcf_etablissement = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(etablissement)), typeof(Etablissement), default(Lanlavik.ServiceModel.SingleChannelCallParameterModifier));
                        // The bool is boxed to object like the Guids; each attempt boxes it again.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _iswcf_estDate = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(estDate)), typeof(bool), default(Lanlavik.ServiceModel.SingleChannelCallParameterModifier));
                        // The parameters go to CallMethod in the same order as in the method
                        // signature; reordering these arguments changes which value lands in which
                        // parameter.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IEtablissementService), "EnregistreEtablissement", _iswcf_etablissement, _iswcf_estDate)));
                    } catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistreEtablissement");
            }
        }
        
        /// <summary>
        /// A write call goes through the same retry loop as the reads. Whether a failed attempt is
        /// repeated depends only on OnExceptionCall, not on what the method does.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimeEtablissement(System.Guid idEtablissement) {
            this.BeforeCall("SupprimeEtablissement");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _iswcf_idEtablissement = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(idEtablissement)), typeof(System.Guid), default(Lanlavik.ServiceModel.SingleChannelCallParameterModifier));
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IEtablissementService), "SupprimeEtablissement", _iswcf_idEtablissement)));
                    } catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SupprimeEtablissement");
            }
        }
        
        /// <summary>
        /// The only method here with three parameters: two lists and the flag, packed in signature
        /// order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistreListeEtablissement(System.Collections.Generic.List<Etablissement> etablissementsEnregistres, System.Collections.Generic.List<System.Guid> idEtablissementsSupprimes, bool estDate) {
            this.BeforeCall("EnregistreListeEtablissement");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        // The declared type is the List type from the signature, not the runtime
                        // type of the argument.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _iswcf_etablissementsEnregistres = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(etablissementsEnregistres)), typeof(System.Collections.Generic.List<Etablissement>), default(Lanlavik.ServiceModel.SingleChannelCallParameterModifier));
                        // Same as above for the list of Guids; a null list is wrapped as a null
                        // object along with its declared type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _iswcf_idEtablissementsSupprimes = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(idEtablissementsSupprimes)), typeof(System.Collections.Generic.List<System.Guid>), default(Lanlavik.ServiceModel.SingleChannelCallParameterModifier));
                        Lanlavik.ServiceModel.SingleChannelCallParameter _iswcf_estDate = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(estDate)), typeof(bool), default(Lanlavik.ServiceModel.SingleChannelCallParameterModifier));
                        // Three wrapped parameters are passed, so the target signature must take
                        // exactly these three in this order.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IEtablissementService), "EnregistreListeEtablissement", _iswcf_etablissementsEnregistres, _iswcf_idEtablissementsSupprimes, _iswcf_estDate)));
                    } catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistreListeEtablissement");
            }
        }
        
        /// <summary>
        /// Takes an IEnumerable&lt;Guid&gt; rather than a list, and returns a Dictionary keyed by
        /// Guid whose values are lists of Etablissement.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<Etablissement>>> LireListeEtablissementsPourListeEntreprises(System.Collections.Generic.IEnumerable<System.Guid> listeEntrepriseId) {
            this.BeforeCall("LireListeEtablissementsPourListeEntreprises");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        // The sequence reference is wrapped as is, without being copied into a
                        // list here. The same reference is wrapped again on every retry.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _iswcf_listeEntrepriseId = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(listeEntrepriseId)), typeof(System.Collections.Generic.IEnumerable<System.Guid>), default(Lanlavik.ServiceModel.SingleChannelCallParameterModifier));
                        // The longest cast in the class; its generic arguments must match the
                        // dictionary type produced by the call exactly.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<Etablissement>>>)(this.CallMethod(typeof(IEtablissementService), "LireListeEtablissementsPourListeEntreprises", _iswcf_listeEntrepriseId)));
                    } catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // The string passed to AfterCall must stay the same as the one passed to
                // BeforeCall so the base class sees a matching pair.
                this.AfterCall("LireListeEtablissementsPourListeEntreprises");
            }
        }
    }
    
    /// <summary>
    /// Presents IFournisseurService on top of
    /// ServiceProxyBase&lt;IFournisseurServiceDynamic_ForWCF&gt;. Each method calls the same-named
    /// method on InnerInterface with its arguments unchanged, with no parameter wrapping or cast,
    /// and wraps that call in the shared retry pattern.
    /// </summary>
    public class FournisseurServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IFournisseurServiceDynamic_ForWCF>, IFournisseurService {
        
        /// <summary>
        /// Forwards the endpoint configuration name, the configuration file, the client context and
        /// the service provider to ServiceProxyBase, which builds the InnerInterface used below.
        /// </summary>
        public FournisseurServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Passes the dictionary and account string through untouched; the adapter does no checks
        /// on null or empty input.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MettreAJourFournisseurCompte(System.Collections.Generic.Dictionary<System.Guid, System.Guid> listeFournisseurIdEtPerimetreId, string noCpte) {
            this.BeforeCall("MettreAJourFournisseurCompte");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        // InnerInterface is read again on every attempt rather than captured once
                        // before the loop.
                        return this.InnerInterface.MettreAJourFournisseurCompte(listeFournisseurIdEtPerimetreId, noCpte);
                    } catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("MettreAJourFournisseurCompte");
            }
        }
        
        /// <summary>
        /// Argument order here is noCpte first, then the list, and it is forwarded in that same
        /// order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterListeFournisseurCompte(string noCpte, System.Collections.Generic.List<System.Guid> listeFournisseurId) {
            this.BeforeCall("AjouterListeFournisseurCompte");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        return this.InnerInterface.AjouterListeFournisseurCompte(noCpte, listeFournisseurId);
                    } catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("AjouterListeFournisseurCompte");
            }
        }
        
        /// <summary>
        /// Takes no arguments, so a retry repeats exactly the same call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<FournisseurCFGIP>> LireListeFournisseurs() {
            this.BeforeCall("LireListeFournisseurs");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        // The typed inner call needs no cast: the return type of InnerInterface's
                        // method must already be this BusinessResult type for this line to
                        // compile.
                        return this.InnerInterface.LireListeFournisseurs();
                    } catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("LireListeFournisseurs");
            }
        }
        
        /// <summary>
        /// Forwards a single Guid and returns the typed result from the inner call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<FournisseurCFGIP> LireFournisseur(System.Guid idFournisseur) {
            this.BeforeCall("LireFournisseur");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        return this.InnerInterface.LireFournisseur(idFournisseur);
                    } catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("LireFournisseur");
            }
        }
        
        /// <summary>
        /// Parameter order is code string, then perimeter Guid; VerifierUniciteCode further down
        /// takes them in the opposite order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<FournisseurCFGIP> LireFournisseurSurPerimetre(string codeFournisseur, System.Guid perimetreId) {
            this.BeforeCall("LireFournisseurSurPerimetre");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        return this.InnerInterface.LireFournisseurSurPerimetre(codeFournisseur, perimetreId);
                    } catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("LireFournisseurSurPerimetre");
            }
        }
        
        /// <summary>
        /// The single-supplier counterpart of AjouterListeFournisseurCompte, but with the Guid
        /// first and the account string second.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterFournisseurCompte(System.Guid fournisseurId, string noCpte) {
            this.BeforeCall("AjouterFournisseurCompte");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        return this.InnerInterface.AjouterFournisseurCompte(fournisseurId, noCpte);
                    } catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("AjouterFournisseurCompte");
            }
        }
        
        /// <summary>
        /// Returns BusinessResult&lt;bool&gt;; the adapter passes the inner result through without
        /// reading the bool.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> VerifierUniciteCode(System.Guid perimetreId, string code) {
            this.BeforeCall("VerifierUniciteCode");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        // Arguments are forwarded as perimetreId, code, matching this method's own
                        // order.
                        return this.InnerInterface.VerifierUniciteCode(perimetreId, code);
                    } catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("VerifierUniciteCode");
            }
        }
        
        /// <summary>
        /// Takes three arguments; the two account strings are forwarded in the same positions, so
        /// swapping them at a call site is not detected here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult RecodifierNumeroCompteListeFournisseur(System.Guid dossierId, string ancienCompte, string nouveauCompte) {
            this.BeforeCall("RecodifierNumeroCompteListeFournisseur");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        return this.InnerInterface.RecodifierNumeroCompteListeFournisseur(dossierId, ancienCompte, nouveauCompte);
                    } catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // AfterCall closes the last method of this adapter in the same way as all the
                // others.
                this.AfterCall("RecodifierNumeroCompteListeFournisseur");
            }
        }
    }
    
    /// <summary>
    /// Wraps an IFournisseurService and presents it as IFournisseurServiceDynamic_ForWCF on top of
    /// StandardServiceStubBase, the reverse of the adapter above. Its member list and bodies match
    /// that adapter's one for one, so changing a contract member means editing both classes and
    /// both interfaces.
    /// </summary>
    public class FournisseurService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IFournisseurService>, IFournisseurServiceDynamic_ForWCF {
        
        /// <summary>
        /// Same pass-through as in the client adapter, but InnerInterface here is the
        /// IFournisseurService implementation.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MettreAJourFournisseurCompte(System.Collections.Generic.Dictionary<System.Guid, System.Guid> listeFournisseurIdEtPerimetreId, string noCpte) {
            this.BeforeCall("MettreAJourFournisseurCompte");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        // Forwarded unchanged; any exception from the inner service goes to
                        // OnExceptionCall before it can reach the caller.
                        return this.InnerInterface.MettreAJourFournisseurCompte(listeFournisseurIdEtPerimetreId, noCpte);
                    } catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("MettreAJourFournisseurCompte");
            }
        }
        
        /// <summary>
        /// Keeps the noCpte-then-list argument order of the interface it implements.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterListeFournisseurCompte(string noCpte, System.Collections.Generic.List<System.Guid> listeFournisseurId) {
            this.BeforeCall("AjouterListeFournisseurCompte");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        return this.InnerInterface.AjouterListeFournisseurCompte(noCpte, listeFournisseurId);
                    } catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("AjouterListeFournisseurCompte");
            }
        }
        
        /// <summary>
        /// A call with no arguments, wrapped in the same retry and Before/After pattern.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<FournisseurCFGIP>> LireListeFournisseurs() {
            this.BeforeCall("LireListeFournisseurs");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        return this.InnerInterface.LireListeFournisseurs();
                    } catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("LireListeFournisseurs");
            }
        }
        
        /// <summary>
        /// Forwards a single Guid to the inner service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<FournisseurCFGIP> LireFournisseur(System.Guid idFournisseur) {
            this.BeforeCall("LireFournisseur");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        return this.InnerInterface.LireFournisseur(idFournisseur);
                    } catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("LireFournisseur");
            }
        }
        
        /// <summary>
        /// Code string first, then the perimeter Guid, as in the client-side adapter.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<FournisseurCFGIP> LireFournisseurSurPerimetre(string codeFournisseur, System.Guid perimetreId) {
            this.BeforeCall("LireFournisseurSurPerimetre");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        return this.InnerInterface.LireFournisseurSurPerimetre(codeFournisseur, perimetreId);
                    } catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("LireFournisseurSurPerimetre");
            }
        }
        
        /// <summary>
        /// Guid first, then the account string, forwarded positionally.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterFournisseurCompte(System.Guid fournisseurId, string noCpte) {
            this.BeforeCall("AjouterFournisseurCompte");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        return this.InnerInterface.AjouterFournisseurCompte(fournisseurId, noCpte);
                    } catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("AjouterFournisseurCompte");
            }
        }
        
        /// <summary>
        /// Returns the inner BusinessResult&lt;bool&gt; as is.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> VerifierUniciteCode(System.Guid perimetreId, string code) {
            this.BeforeCall("VerifierUniciteCode");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        // If the inner call throws and OnExceptionCall returns false, the original
                        // exception leaves this stub through the bare throw below.
                        return this.InnerInterface.VerifierUniciteCode(perimetreId, code);
                    } catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("VerifierUniciteCode");
            }
        }
        
        /// <summary>
        /// The last forwarded member, with old and new account strings passed in the same
        /// positions.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult RecodifierNumeroCompteListeFournisseur(System.Guid dossierId, string ancienCompte, string nouveauCompte) {
            this.BeforeCall("RecodifierNumeroCompteListeFournisseur");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        // Each attempt makes a fresh call to the inner service with the same three
                        // arguments.
                        return this.InnerInterface.RecodifierNumeroCompteListeFournisseur(dossierId, ancienCompte, nouveauCompte);
                    } catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once after the final return or rethrow and closes this stub's call sequence
                // for the method.
                this.AfterCall("RecodifierNumeroCompteListeFournisseur");
            }
        }
    }
}
