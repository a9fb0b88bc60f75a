/*
 * Implements IDossierService by turning each interface call into a call to the inherited
 * CallMethod. CallMethod receives the service interface type, an operation name string, and an
 * array of SingleChannelCallParameter wrappers, each holding one argument with its declared type
 * and a direction modifier. Every method calls BeforeCall first and AfterCall in a finally block,
 * so AfterCall runs whether the call returns or throws. Any exception raised during an attempt
 * goes to OnExceptionCall along with a zero-based attempt counter: true repeats the attempt with
 * fresh wrappers, false rethrows the original exception. The class declares no fields, so any
 * state it relies on sits in the base proxy that the constructor sets up. Overloads reach the
 * service under distinct operation names, while BeforeCall and AfterCall receive the shared method
 * name; warnings 1591 and 0108 are disabled for the file and restored after the namespace.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers {
    
    
    #pragma warning disable 0108
    /// <summary>
    /// Every method below depends on four members inherited from SingleChannelProxyBase:
    /// CallMethod, BeforeCall, AfterCall and OnExceptionCall. Warning 0108 is disabled just above
    /// the class, so a member here may share a name with an inherited one without the new keyword.
    /// Each public method is virtual, so a subclass can replace a whole call. An override that
    /// skips the base method also skips both hooks and the attempt loop.
    /// </summary>
    public class IDossierService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService
    {
        /// <summary>
        /// The constructor stores nothing here; all three arguments go straight to the base
        /// constructor. Whatever CallMethod and the hooks need must therefore be set up by the base
        /// class before any interface method runs, because no method in this class reads a field of
        /// its own.
        /// </summary>
        public IDossierService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// This is the only method that delivers its result through an out parameter instead of a
        /// return value. The reply for businessResult is read back from the Out wrapper after
        /// CallMethod, and CallMethod's own return value is discarded.
        /// </summary>
        public virtual void EnregistrerDossierCompta(Lanlavik.Compta.Common.ParametresSynchroDossier parametresSynchroDossier, out Lanlavik.Data.BusinessResult businessResult)
        {
            // BeforeCall sits before the try, so if it throws, the finally block is never entered
            // and AfterCall does not run for this call. Once execution is inside the try,
            // AfterCall runs on a normal return and on a rethrown exception alike.
            BeforeCall("EnregistrerDossierCompta");
            try
            {
                // i counts failed attempts and starts at 0, so OnExceptionCall sees 0 on the first
                // failure, 1 on the second and 2 on the third. i is declared outside the loop so
                // its value carries from one attempt to the next.
                int i = 0;
                // The loop has no exit condition of its own. It ends only through the return after
                // CallMethod succeeds, or through the rethrow when OnExceptionCall answers false.
                // How many attempts happen is decided entirely by that method.
                while (true)
                {
                    try
                    {
                        // C# forbids reading an out parameter before assigning it, and the next
                        // statement reads businessResult to build its wrapper. Setting it to the
                        // type's default satisfies that rule. Because the assignment is inside the
                        // loop, every attempt starts again from the default value.
                        businessResult = default(Lanlavik.Data.BusinessResult);
                        // The wrappers are created inside the loop, so each attempt gets new
                        // wrapper objects and a fresh array, and nothing a failed attempt left in
                        // a wrapper's Value is reused. The declared type comes from typeof, not
                        // from the value, so a null argument still carries its type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_parametresSynchroDossier = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametresSynchroDossier, typeof(Lanlavik.Compta.Common.ParametresSynchroDossier), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The Out modifier marks this slot as one to be filled by the call. The
                        // value placed in it here is only the default assigned just above, and it
                        // is replaced by whatever Value holds after CallMethod returns.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_businessResult = new Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The string names the operation on IDossierService, and the wrappers
                        // follow the method's parameter order: the input first, then the out slot.
                        // Changing either the string or the order changes what is sent.
                        this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "EnregistrerDossierCompta", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                param_parametresSynchroDossier,
                                param_businessResult});
                        // Reads whatever the call left in the Out wrapper and casts it to
                        // BusinessResult. The cast is inside the try, so an unexpected value type
                        // here also reaches OnExceptionCall and can lead to another attempt with
                        // businessResult reset to default.
                        businessResult = ((Lanlavik.Data.BusinessResult)(param_businessResult.Value));
                        // Returning from inside the try still runs the finally block. AfterCall
                        // therefore fires once per method call, not once per attempt, however many
                        // attempts the loop made.
                        return;
                    }
                    catch (System.Exception caughtException)
                    {
                        // OnExceptionCall receives both the exception and the attempt number. A
                        // true answer sends control back to the top of the loop; any exception
                        // from CallMethod, the casts or the wrapper constructors comes through
                        // here.
                        if (OnExceptionCall(caughtException, i))
                        {
                            // The counter grows only when another attempt is accepted. After two
                            // accepted failures, i is 2 when the third attempt starts.
                            i = (i + 1);
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, which throw caughtException would reset. The finally block
                            // below still runs before the exception leaves the method.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // AfterCall gets the same name string as BeforeCall did, so the two hooks can be
                // paired by name for this call.
                AfterCall("EnregistrerDossierCompta");
            }
        }
        
        /// <summary>
        /// Sends the list as one List&lt;Guid&gt; argument and returns the BusinessResult cast from
        /// CallMethod's return value. Nothing here checks the list for null or emptiness; it is
        /// wrapped and passed along as given.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult NettoyerListeEtablissement(System.Collections.Generic.List<System.Guid> listeEntrepriseId)
        {
            BeforeCall("NettoyerListeEtablissement");
            try
            {
                // Each method keeps its own counter, so attempts made in one call never count
                // against another call on the same proxy.
                int i = 0;
                while (true)
                {
                    try
                    {
                        // The wrapper holds a reference to the caller's list object, not a copy
                        // made here. Every attempt wraps that same list again.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_listeEntrepriseId = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeEntrepriseId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Unlike the out-parameter method above, the result comes from
                        // CallMethod's return value. The cast to BusinessResult is inside the try,
                        // so a reply of another type is handled by OnExceptionCall like any other
                        // failure.
                        Lanlavik.Data.BusinessResult result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "NettoyerListeEtablissement", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_listeEntrepriseId})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
                        }
                        else
                        {
                            // A rethrow here leaves through the finally, so
                            // AfterCall("NettoyerListeEtablissement") still runs before the caller
                            // sees the exception.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("NettoyerListeEtablissement");
            }
        }
        
        /// <summary>
        /// First of three ChargerDossierParId overloads. This one sends only the dossier id and the
        /// content level, and it uses the operation name without a numeric suffix.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> ChargerDossierParId(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu)
        {
            // All three overloads pass the same unsuffixed name to BeforeCall and AfterCall, so
            // the hooks cannot tell which overload ran.
            BeforeCall("ChargerDossierParId");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // A Guid is a value type, so it is boxed into the wrapper. Guid.Empty is
                        // sent like any other value, and nothing here rejects it.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_niveauContenu = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenu, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The operation name is the plain "ChargerDossierParId". The three- and
                        // four-argument overloads send "ChargerDossierParId2" and
                        // "ChargerDossierParId3", so each overload reaches its own operation even
                        // though the C# method name is shared.
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> result = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ChargerDossierParId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_dossierId,
                                    param_niveauContenu})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        // Same rule as every method in this class: true starts a new attempt with
                        // new wrappers and i one higher, false rethrows.
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("ChargerDossierParId");
            }
        }
        
        /// <summary>
        /// Second overload: it adds erreurDossierInexistant after the id and the content level. The
        /// flag is forwarded as a bool wrapper; what it changes is decided by the operation that
        /// receives it, not by any code here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> ChargerDossierParId(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu, bool erreurDossierInexistant)
        {
            // BeforeCall is given "ChargerDossierParId" even though the operation actually sent is
            // "ChargerDossierParId2".
            BeforeCall("ChargerDossierParId");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_niveauContenu = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenu, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The bool is boxed with typeof(bool) as its declared type. Both false and
                        // true are sent; there is no default that is left out.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_erreurDossierInexistant = new Lanlavik.ServiceModel.SingleChannelCallParameter(erreurDossierInexistant, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Sent as "ChargerDossierParId2". Changing this string changes which
                        // operation this overload reaches, without affecting the other two
                        // overloads.
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> result = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ChargerDossierParId2", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_dossierId,
                                    param_niveauContenu,
                                    param_erreurDossierInexistant})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                // Uses the unsuffixed name so that it matches the BeforeCall above, not the
                // operation name sent to CallMethod.
                AfterCall("ChargerDossierParId");
            }
        }
        
        /// <summary>
        /// Third overload: it adds estDateSauvegardeARecuperer as a fourth argument after the three
        /// of the previous overload, in the same order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> ChargerDossierParId(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu, bool erreurDossierInexistant, bool estDateSauvegardeARecuperer)
        {
            BeforeCall("ChargerDossierParId");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_niveauContenu = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenu, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_erreurDossierInexistant = new Lanlavik.ServiceModel.SingleChannelCallParameter(erreurDossierInexistant, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The fourth wrapper comes last in the array, so the position of each
                        // value matches the parameter order of this overload.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_estDateSauvegardeARecuperer = new Lanlavik.ServiceModel.SingleChannelCallParameter(estDateSauvegardeARecuperer, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Sent as "ChargerDossierParId3"; this suffix is the only thing that
                        // distinguishes this call from the other overloads at the CallMethod
                        // level.
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> result = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ChargerDossierParId3", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_dossierId,
                                    param_niveauContenu,
                                    param_erreurDossierInexistant,
                                    param_estDateSauvegardeARecuperer})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                // Same unsuffixed name as the other two overloads, matching its own BeforeCall.
                AfterCall("ChargerDossierParId");
            }
        }
        
        /// <summary>
        /// Looks a dossier up by its string code instead of its Guid. The two-argument form is sent
        /// under the plain name "ChargerDossierParCode".
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> ChargerDossierParCode(string codeDossier, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu)
        {
            BeforeCall("ChargerDossierParCode");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // A null codeDossier is wrapped as a null value with typeof(string) as its
                        // declared type. No trimming, casing or emptiness check is done here.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_codeDossier = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeDossier, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_niveauContenu = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenu, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The operation name matches the method name here, unlike the
                        // three-argument overload below, which sends "ChargerDossierParCode2".
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> result = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ChargerDossierParCode", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_codeDossier,
                                    param_niveauContenu})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("ChargerDossierParCode");
            }
        }
        
        /// <summary>
        /// Overload of ChargerDossierParCode that adds erreurDossierInexistant. The arguments are
        /// forwarded in the order code, content level, flag.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> ChargerDossierParCode(string codeDossier, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu, bool erreurDossierInexistant)
        {
            BeforeCall("ChargerDossierParCode");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_codeDossier = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeDossier, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_niveauContenu = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenu, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_erreurDossierInexistant = new Lanlavik.ServiceModel.SingleChannelCallParameter(erreurDossierInexistant, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Sent as "ChargerDossierParCode2", while BeforeCall and AfterCall both
                        // receive "ChargerDossierParCode".
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> result = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ChargerDossierParCode2", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_codeDossier,
                                    param_niveauContenu,
                                    param_erreurDossierInexistant})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("ChargerDossierParCode");
            }
        }
        
        /// <summary>
        /// Looks a dossier up by an entreprise id. The two-argument form is sent under the plain
        /// operation name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> ChargerDossierParEntrepriseId(System.Guid entrepriseId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu)
        {
            BeforeCall("ChargerDossierParEntrepriseId");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_entrepriseId = new Lanlavik.ServiceModel.SingleChannelCallParameter(entrepriseId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_niveauContenu = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenu, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The id and content level are sent in this order under
                        // "ChargerDossierParEntrepriseId"; the overload below adds a flag and a
                        // suffix.
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> result = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ChargerDossierParEntrepriseId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_entrepriseId,
                                    param_niveauContenu})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("ChargerDossierParEntrepriseId");
            }
        }
        
        /// <summary>
        /// Adds erreurDossierInexistant to the entreprise-id lookup, following the same pattern as
        /// the other two method families with this flag.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> ChargerDossierParEntrepriseId(System.Guid entrepriseId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu, bool erreurDossierInexistant)
        {
            BeforeCall("ChargerDossierParEntrepriseId");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_entrepriseId = new Lanlavik.ServiceModel.SingleChannelCallParameter(entrepriseId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_niveauContenu = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenu, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_erreurDossierInexistant = new Lanlavik.ServiceModel.SingleChannelCallParameter(erreurDossierInexistant, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Sent as "ChargerDossierParEntrepriseId2", while the hooks receive the
                        // unsuffixed name.
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> result = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ChargerDossierParEntrepriseId2", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_entrepriseId,
                                    param_niveauContenu,
                                    param_erreurDossierInexistant})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("ChargerDossierParEntrepriseId");
            }
        }
        
        /// <summary>
        /// Takes any IEnumerable&lt;Guid&gt; and returns a BusinessResult wrapping a Dictionary
        /// from Guid to TypeDossierTransfert.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert>> LireEtatListeDossiers(System.Collections.Generic.IEnumerable<System.Guid> listeEntreprisesId)
        {
            BeforeCall("LireEtatListeDossiers");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // The declared type recorded is IEnumerable<Guid>, not the runtime type of
                        // the argument. Nothing here copies the sequence into a list, so the same
                        // sequence object is wrapped again on every attempt, and a lazy sequence
                        // is handed over unevaluated.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_listeEntreprisesId = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeEntreprisesId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The whole reply is cast in one step to BusinessResult of that dictionary
                        // type. A reply of any other type throws inside the try and reaches
                        // OnExceptionCall.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert>> result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "LireEtatListeDossiers", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_listeEntreprisesId})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("LireEtatListeDossiers");
            }
        }
        
        /// <summary>
        /// Takes the filter as a plain object, so the compiler accepts any argument type, and
        /// returns a list of Dossier objects inside a BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>> ListerDossiers(object filtre, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu)
        {
            BeforeCall("ListerDossiers");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // typeof(object) is recorded whatever the runtime type of filtre is, so
                        // the wrapper states only object as the declared type. A null filter is
                        // sent as null.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_filtre = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtre, typeof(object), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_niveauContenu = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenu, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The filter comes first and the content level second in the array,
                        // matching the parameter order.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>> result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ListerDossiers", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_filtre,
                                    param_niveauContenu})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("ListerDossiers");
            }
        }
        
        /// <summary>
        /// A void method: CallMethod's return value is discarded, and success is signalled only by
        /// returning without an exception.
        /// </summary>
        public virtual void MettreAJourVersionDerniereManipulationDossier(int domaineId, System.Guid dossierId, System.Version versionDernierManipulationDossier)
        {
            BeforeCall("MettreAJourVersionDerniereManipulationDossier");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // domaineId is a plain int here, so a value is always sent. Elsewhere in
                        // this class the same name also appears as Nullable<int>.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // System.Version is a reference type, so a null version is wrapped as null
                        // with its declared type. Nothing here checks it.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_versionDernierManipulationDossier = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionDernierManipulationDossier, typeof(System.Version), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "MettreAJourVersionDerniereManipulationDossier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                param_domaineId,
                                param_dossierId,
                                param_versionDernierManipulationDossier});
                        // This bare return is reached only after CallMethod completes, and it
                        // leaves through the finally that calls AfterCall.
                        return;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("MettreAJourVersionDerniereManipulationDossier");
            }
        }
        
        /// <summary>
        /// Returns a BusinessResult wrapping VersionsDossier. Unlike
        /// MettreAJourVersionDerniereManipulationDossier, the domain id here may be null.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Migrations.VersionsDossier> DonnerVersionsDossier(System.Nullable<int> domaineId, System.Guid dossierId)
        {
            BeforeCall("DonnerVersionsDossier");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // A null Nullable<int> boxes to a null reference, so typeof(Nullable<int>)
                        // is the only place the type survives. A value such as 5 boxes to a plain
                        // boxed int 5.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The domain id goes first and the dossier id second, which is the reverse
                        // of the parameter order in EnregistrerDossierParam below, so each
                        // method's own order matters.
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Migrations.VersionsDossier> result = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Migrations.VersionsDossier>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "DonnerVersionsDossier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_domaineId,
                                    param_dossierId})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("DonnerVersionsDossier");
            }
        }
        
        /// <summary>
        /// Sends a dossier id together with a DossierParam object and returns a plain
        /// BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerDossierParam(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierParam dossierParam)
        {
            BeforeCall("EnregistrerDossierParam");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The DossierParam is wrapped by reference, so the same object is wrapped
                        // again on every attempt. Any change made to it during a failed attempt is
                        // visible to the next one.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierParam, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierParam), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "EnregistrerDossierParam", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_dossierId,
                                    param_dossierParam})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("EnregistrerDossierParam");
            }
        }
        
        /// <summary>
        /// Takes a nullable Guid instead of a Guid, so a caller can pass null. That null is
        /// forwarded as is with typeof(Nullable&lt;Guid&gt;).
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> TrouveDossierEnBaseCompta(System.Nullable<System.Guid> dossierId)
        {
            BeforeCall("TrouveDossierEnBaseCompta");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The reply is cast to BusinessResult<Dossier>, the same result type as
                        // the ChargerDossierPar* methods.
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> result = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "TrouveDossierEnBaseCompta", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_dossierId})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("TrouveDossierEnBaseCompta");
            }
        }
        
        /// <summary>
        /// Returns a BusinessResult wrapping a nullable DateTime, so the result can carry "no date"
        /// as null instead of a sentinel value.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ChargerDtModifDossier(System.Guid dossierId)
        {
            BeforeCall("ChargerDtModifDossier");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast targets BusinessResult<Nullable<DateTime>> exactly; a
                        // BusinessResult over plain DateTime would be a different type and would
                        // fail this cast.
                        Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> result = ((Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ChargerDtModifDossier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_dossierId})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("ChargerDtModifDossier");
            }
        }
        
        /// <summary>
        /// Same shape as ChargerDtModifDossier: one Guid in, a nullable DateTime out, under its own
        /// operation name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ChargerDateDerniereReceptionDepuisCollaboratif(System.Guid dossierId)
        {
            BeforeCall("ChargerDateDerniereReceptionDepuisCollaboratif");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Only the operation string separates this call from the previous one and
                        // the next one, since all three send a single Guid wrapper.
                        Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> result = ((Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ChargerDateDerniereReceptionDepuisCollaboratif", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_dossierId})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("ChargerDateDerniereReceptionDepuisCollaboratif");
            }
        }
        
        /// <summary>
        /// Another single-Guid query returning a nullable DateTime; it differs from the one above
        /// only in the operation name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ChargerDateDernierEnvoiVersCollaboratif(System.Guid dossierId)
        {
            BeforeCall("ChargerDateDernierEnvoiVersCollaboratif");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The string "ChargerDateDernierEnvoiVersCollaboratif" must stay exactly
                        // as written, because the wrapper and result types give no other way to
                        // tell this call apart.
                        Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> result = ((Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ChargerDateDernierEnvoiVersCollaboratif", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_dossierId})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("ChargerDateDernierEnvoiVersCollaboratif");
            }
        }
        
        /// <summary>
        /// Resolves a directory string from a dossier code. The ParId overloads below do the same
        /// from a Guid, optionally with a domain id.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> ObtenirRepertoireDossier(string codeDossier)
        {
            BeforeCall("ObtenirRepertoireDossier");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // A null or empty code is forwarded unchanged; no validation is done here
                        // before the call.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_codeDossier = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeDossier, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult<string> result = ((Lanlavik.Data.BusinessResult<string>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ObtenirRepertoireDossier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_codeDossier})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("ObtenirRepertoireDossier");
            }
        }
        
        /// <summary>
        /// Single-argument overload; both it and the two-argument form below share this C# name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> ObtenirRepertoireDossierParId(System.Guid dossierId)
        {
            BeforeCall("ObtenirRepertoireDossierParId");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Sent under "ObtenirRepertoireDossierParId", the same as the method name,
                        // unlike the two-argument overload.
                        Lanlavik.Data.BusinessResult<string> result = ((Lanlavik.Data.BusinessResult<string>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ObtenirRepertoireDossierParId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_dossierId})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("ObtenirRepertoireDossierParId");
            }
        }
        
        /// <summary>
        /// Adds an int domain id after the dossier id. This is the only overload in the class whose
        /// operation name gains a word rather than a numeric suffix.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> ObtenirRepertoireDossierParId(System.Guid dossierId, int domaineId)
        {
            // The hooks receive "ObtenirRepertoireDossierParId" while CallMethod receives
            // "ObtenirRepertoireDossierParIdEtDomaine".
            BeforeCall("ObtenirRepertoireDossierParId");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The dossier id goes first and the domain id second, matching the
                        // parameter order of this overload.
                        Lanlavik.Data.BusinessResult<string> result = ((Lanlavik.Data.BusinessResult<string>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ObtenirRepertoireDossierParIdEtDomaine", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_dossierId,
                                    param_domaineId})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("ObtenirRepertoireDossierParId");
            }
        }
        
        /// <summary>
        /// Reads one nullable date for a dossier id, following the same pattern as the other date
        /// readers in this class.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ChargerDateDerniereSauvegardeAuto(System.Guid dossierId)
        {
            BeforeCall("ChargerDateDerniereSauvegardeAuto");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // A null date inside the result is a valid reply, not an error; only
                        // exceptions reach OnExceptionCall.
                        Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> result = ((Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ChargerDateDerniereSauvegardeAuto", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_dossierId})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("ChargerDateDerniereSauvegardeAuto");
            }
        }
        
        /// <summary>
        /// Identifies the dossier by code rather than by id, and sends a non-nullable DateTime, so
        /// a value is always present.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierDateDerniereSauvegardeAutomatique(string codeDossier, System.DateTime dateDerniereSauvegardeAutomatique)
        {
            BeforeCall("ModifierDateDerniereSauvegardeAutomatique");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_codeDossier = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeDossier, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // DateTime is boxed as a value; its Kind travels inside the boxed struct,
                        // and nothing here converts time zones.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dateDerniereSauvegardeAutomatique = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDerniereSauvegardeAutomatique, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ModifierDateDerniereSauvegardeAutomatique", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_codeDossier,
                                    param_dateDerniereSauvegardeAutomatique})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("ModifierDateDerniereSauvegardeAutomatique");
            }
        }
        
        /// <summary>
        /// Takes no arguments and returns a BusinessResult wrapping a bool.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExistePlusieursEntreprisesGCFacturantes()
        {
            BeforeCall("ExistePlusieursEntreprisesGCFacturantes");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // A zero-length array is passed instead of null, so CallMethod always
                        // receives an array even when there is nothing to send.
                        Lanlavik.Data.BusinessResult<bool> result = ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ExistePlusieursEntreprisesGCFacturantes", new Lanlavik.ServiceModel.SingleChannelCallParameter[0])));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("ExistePlusieursEntreprisesGCFacturantes");
            }
        }
        
        /// <summary>
        /// Sends a dossier id and a string. The string is forwarded exactly as received; nothing in
        /// this method transforms or checks it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerNouveauMotDePasse(System.Guid dossierId, string nouveauMotDePasseChiffrer)
        {
            BeforeCall("EnregistrerNouveauMotDePasse");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The string is wrapped with typeof(string), so a null value is still sent
                        // with that declared type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_nouveauMotDePasseChiffrer = new Lanlavik.ServiceModel.SingleChannelCallParameter(nouveauMotDePasseChiffrer, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "EnregistrerNouveauMotDePasse", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_dossierId,
                                    param_nouveauMotDePasseChiffrer})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("EnregistrerNouveauMotDePasse");
            }
        }
        
        /// <summary>
        /// Returns a single Guid inside a BusinessResult for the given dossier id.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Guid> DonnerIdParametreMailDossier(System.Guid dossierId)
        {
            BeforeCall("DonnerIdParametreMailDossier");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The reply must be a BusinessResult<Guid>; a reply of any other type
                        // fails the cast inside the try.
                        Lanlavik.Data.BusinessResult<System.Guid> result = ((Lanlavik.Data.BusinessResult<System.Guid>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "DonnerIdParametreMailDossier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_dossierId})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("DonnerIdParametreMailDossier");
            }
        }
        
        /// <summary>
        /// Takes no arguments, so an empty parameter array is sent. The result wraps a
        /// List&lt;Guid&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> DonnerListeIdParametreMailDossier()
        {
            BeforeCall("DonnerListeIdParametreMailDossier");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // Apart from the result cast, the only thing that distinguishes this call
                        // from ExistePlusieursEntreprisesGCFacturantes and
                        // LireNombreDossierPourVolumetrie is the operation string.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "DonnerListeIdParametreMailDossier", new Lanlavik.ServiceModel.SingleChannelCallParameter[0])));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("DonnerListeIdParametreMailDossier");
            }
        }
        
        /// <summary>
        /// Both arguments are Guids, so the compiler cannot catch swapped values. The dossier id
        /// must come first and the parametre id second.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerParamMailDossier(System.Guid dossierId, System.Guid parametreId)
        {
            BeforeCall("EnregistrerParamMailDossier");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_parametreId = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The array keeps that order: dossierId, then parametreId.
                        Lanlavik.Data.BusinessResult result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "EnregistrerParamMailDossier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_dossierId,
                                    param_parametreId})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("EnregistrerParamMailDossier");
            }
        }
        
        /// <summary>
        /// Takes an entreprise tiers id and an optional user id, and returns a
        /// DossierClientCollaboratif inside a BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierClientCollaboratif> ChargerDossierClientCollaboratif(System.Guid entrepriseTiersId, System.Nullable<System.Guid> utilisateurId)
        {
            BeforeCall("ChargerDossierClientCollaboratif");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_entrepriseTiersId = new Lanlavik.ServiceModel.SingleChannelCallParameter(entrepriseTiersId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // utilisateurId may be null; it is wrapped with typeof(Nullable<Guid>), so
                        // its type survives even though the boxed value is a null reference.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_utilisateurId = new Lanlavik.ServiceModel.SingleChannelCallParameter(utilisateurId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierClientCollaboratif> result = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierClientCollaboratif>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ChargerDossierClientCollaboratif", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_entrepriseTiersId,
                                    param_utilisateurId})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("ChargerDossierClientCollaboratif");
            }
        }
        
        /// <summary>
        /// Loads several dossiers from a list of ids in one call. It sends no content level, unlike
        /// ChargerListeDossierParIdAvecNiveauContenu below.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>> ChargerListeDossierParId(System.Collections.Generic.List<System.Guid> listeId)
        {
            BeforeCall("ChargerListeDossierParId");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // The list is wrapped by reference, and the same list is wrapped again on
                        // each attempt.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_listeId = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>> result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ChargerListeDossierParId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_listeId})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("ChargerListeDossierParId");
            }
        }
        
        /// <summary>
        /// Sends a domain id, a dossier id and an optional exercise id, in that order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerExerciceTravail(int domaineId, System.Guid dossierId, System.Nullable<System.Guid> exerciceTravailId)
        {
            BeforeCall("EnregistrerExerciceTravail");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // A null exerciceTravailId is forwarded as null. This method neither
                        // treats null as an error nor replaces it with a value.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_exerciceTravailId = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceTravailId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "EnregistrerExerciceTravail", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_domaineId,
                                    param_dossierId,
                                    param_exerciceTravailId})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("EnregistrerExerciceTravail");
            }
        }
        
        /// <summary>
        /// Sends a dossier id and a nullable DateTime, so a caller can pass null for the date.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierDateModifDossier(System.Guid dossierId, System.Nullable<System.DateTime> dtModif)
        {
            BeforeCall("ModifierDateModifDossier");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The nullable date is wrapped with typeof(Nullable<DateTime>); a null
                        // date boxes to a null reference.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dtModif = new Lanlavik.ServiceModel.SingleChannelCallParameter(dtModif, typeof(System.Nullable<System.DateTime>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ModifierDateModifDossier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_dossierId,
                                    param_dtModif})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("ModifierDateModifDossier");
            }
        }
        
        /// <summary>
        /// Reads a DossierParamPlateformeIntermediation for a domain id and dossier id, with the
        /// int first.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierParamPlateformeIntermediation> ChargerParamDossierPlateforme(int domaineId, System.Guid dossierId)
        {
            BeforeCall("ChargerParamDossierPlateforme");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The result cast targets
                        // BusinessResult<DossierParamPlateformeIntermediation>; any other reply
                        // type fails inside the try.
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierParamPlateformeIntermediation> result = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierParamPlateformeIntermediation>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ChargerParamDossierPlateforme", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_domaineId,
                                    param_dossierId})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("ChargerParamDossierPlateforme");
            }
        }
        
        /// <summary>
        /// Sends four arguments in this order: domain id, dossier id, a string, then a bool.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MettreAJourCleConfiance(int domaineId, System.Guid dossierId, string cleConfiance, bool estPrestataire)
        {
            BeforeCall("MettreAJourCleConfiance");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The string is forwarded exactly as received, with typeof(string);
                        // nothing here changes or checks its content.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_cleConfiance = new Lanlavik.ServiceModel.SingleChannelCallParameter(cleConfiance, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_estPrestataire = new Lanlavik.ServiceModel.SingleChannelCallParameter(estPrestataire, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The array order follows the parameters; the bool estPrestataire comes
                        // last.
                        Lanlavik.Data.BusinessResult result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "MettreAJourCleConfiance", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_domaineId,
                                    param_dossierId,
                                    param_cleConfiance,
                                    param_estPrestataire})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("MettreAJourCleConfiance");
            }
        }
        
        /// <summary>
        /// Reads a string for a domain id and dossier id. The bool argument is sent as the third
        /// parameter.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> ObtenirCleConfiance(int domaineId, System.Guid dossierId, bool cleEchangePrest)
        {
            BeforeCall("ObtenirCleConfiance");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Its parameter name differs from estPrestataire in
                        // MettreAJourCleConfiance; each method forwards its own bool, and nothing
                        // here links the two.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_cleEchangePrest = new Lanlavik.ServiceModel.SingleChannelCallParameter(cleEchangePrest, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult<string> result = ((Lanlavik.Data.BusinessResult<string>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ObtenirCleConfiance", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_domaineId,
                                    param_dossierId,
                                    param_cleEchangePrest})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("ObtenirCleConfiance");
            }
        }
        
        /// <summary>
        /// Loads dossiers from a list of string codes at a given content level.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>> ChargerListeDossierParCode(System.Collections.Generic.List<string> listeCodeDossier, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu)
        {
            BeforeCall("ChargerListeDossierParCode");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // The list of codes is wrapped by reference with typeof(List<string>);
                        // duplicates or nulls in it are not filtered here.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_listeCodeDossier = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCodeDossier, typeof(System.Collections.Generic.List<string>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_niveauContenu = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenu, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>> result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ChargerListeDossierParCode", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_listeCodeDossier,
                                    param_niveauContenu})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("ChargerListeDossierParCode");
            }
        }
        
        /// <summary>
        /// Same as ChargerListeDossierParId, with the content level added as a second argument
        /// under its own operation name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>> ChargerListeDossierParIdAvecNiveauContenu(System.Collections.Generic.List<System.Guid> listeId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu)
        {
            BeforeCall("ChargerListeDossierParIdAvecNiveauContenu");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_listeId = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_niveauContenu = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenu, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // It has its own operation string rather than a numeric suffix, so it is a
                        // separate C# method, not an overload.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>> result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ChargerListeDossierParIdAvecNiveauContenu", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_listeId,
                                    param_niveauContenu})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("ChargerListeDossierParIdAvecNiveauContenu");
            }
        }
        
        /// <summary>
        /// Takes a list of dossier ids and returns a BusinessResult wrapping a Dictionary from Guid
        /// to DossierCodeLibelle.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierCodeLibelle>> ChargerDicoDossierCodeLibelle(System.Collections.Generic.List<System.Guid> listeDossierId)
        {
            BeforeCall("ChargerDicoDossierCodeLibelle");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_listeDossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDossierId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The dictionary type in the cast must match exactly, including its key
                        // and value types, or the cast throws inside the try.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierCodeLibelle>> result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierCodeLibelle>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ChargerDicoDossierCodeLibelle", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_listeDossierId})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("ChargerDicoDossierCodeLibelle");
            }
        }
        
        /// <summary>
        /// Takes two strings in the order old code, then new code. Since both are strings, swapping
        /// the arguments at a call site would compile.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult RecodifierDossier(string ancienCodeDossier, string nouveauCodeDossier)
        {
            BeforeCall("RecodifierDossier");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_ancienCodeDossier = new Lanlavik.ServiceModel.SingleChannelCallParameter(ancienCodeDossier, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_nouveauCodeDossier = new Lanlavik.ServiceModel.SingleChannelCallParameter(nouveauCodeDossier, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The array keeps ancienCodeDossier before nouveauCodeDossier. A rejected
                        // change comes back in the BusinessResult or as an exception, not through
                        // any check here.
                        Lanlavik.Data.BusinessResult result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "RecodifierDossier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_ancienCodeDossier,
                                    param_nouveauCodeDossier})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("RecodifierDossier");
            }
        }
        
        /// <summary>
        /// Takes no arguments and returns an int inside a BusinessResult; an empty parameter array
        /// is sent.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int> LireNombreDossierPourVolumetrie()
        {
            BeforeCall("LireNombreDossierPourVolumetrie");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // The cast to BusinessResult<int> is inside the try, so a mismatched reply
                        // reaches OnExceptionCall.
                        Lanlavik.Data.BusinessResult<int> result = ((Lanlavik.Data.BusinessResult<int>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "LireNombreDossierPourVolumetrie", new Lanlavik.ServiceModel.SingleChannelCallParameter[0])));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("LireNombreDossierPourVolumetrie");
            }
        }
        
        /// <summary>
        /// Reads a single string for a dossier id.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> ChargerLibelleDossier(System.Guid dossierId)
        {
            BeforeCall("ChargerLibelleDossier");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The result may be a BusinessResult whose string is null; this method
                        // returns it as it is.
                        Lanlavik.Data.BusinessResult<string> result = ((Lanlavik.Data.BusinessResult<string>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ChargerLibelleDossier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_dossierId})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("ChargerLibelleDossier");
            }
        }
        
        /// <summary>
        /// The reverse of a code-based load: it sends a dossier code and gets back a Guid inside a
        /// BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Guid> ObtenirIdDossierParCode(string codeDossier)
        {
            BeforeCall("ObtenirIdDossierParCode");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_codeDossier = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeDossier, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // A null code is sent as null with typeof(string); this method does not
                        // handle unknown codes.
                        Lanlavik.Data.BusinessResult<System.Guid> result = ((Lanlavik.Data.BusinessResult<System.Guid>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "ObtenirIdDossierParCode", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_codeDossier})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                AfterCall("ObtenirIdDossierParCode");
            }
        }
        
        /// <summary>
        /// Asks whether a dossier exists by id and returns a bool inside a BusinessResult. It
        /// follows the same BeforeCall, attempt loop and AfterCall pattern as every method above.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> DossierExiste(System.Guid dossierId)
        {
            BeforeCall("DossierExiste");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // A missing dossier would be reported through the bool in the result,
                        // while failures of the call itself go to OnExceptionCall.
                        Lanlavik.Data.BusinessResult<bool> result = ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService), "DossierExiste", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_dossierId})));
                        return result;
                    }
                    catch (System.Exception caughtException)
                    {
                        if (OnExceptionCall(caughtException, i))
                        {
                            i = (i + 1);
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
                // Last AfterCall in the class. As in every method, it runs once per call, after
                // the final attempt has either returned or rethrown.
                AfterCall("DossierExiste");
            }
        }
    }
}

#pragma warning restore 0108
#pragma warning restore 1591
