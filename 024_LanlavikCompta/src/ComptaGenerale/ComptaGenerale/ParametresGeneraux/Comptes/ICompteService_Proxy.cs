/*
 * Exposes each ICompteService operation as a public virtual method that wraps every argument in a
 * SingleChannelCallParameter, passes the wrappers and an operation name to the inherited
 * CallMethod, and casts the returned object to the declared result type. Each method calls
 * BeforeCall at the start and AfterCall in a finally, both with the C# method name, and AfterCall
 * runs once per public call however many attempts are made. When an attempt throws,
 * OnExceptionCall receives the exception and the number of retries made so far. If it returns
 * true, the counter goes up and the attempt starts again from the Begin label; if it returns
 * false, the exception is rethrown. The class declares no fields, so nothing is shared between
 * calls except what the base class holds: the retry counter and the parameter wrappers are locals
 * rebuilt for each call or each attempt.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    
    
    /// <summary>
    /// Declares no fields and adds no logic of its own beyond forwarding. Every operation method is
    /// virtual, so a subclass can override one operation, for example to intercept its arguments,
    /// and still inherit the forwarding of all the others.
    /// </summary>
    public class ICompteService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, ICompteService, global::Lanlavik.ServiceModel.IServiceBase
    {
        
        /// <summary>
        /// Passes caller, service provider and client context straight to SingleChannelProxyBase
        /// without checking or storing them, so a null argument here has whatever effect the base
        /// constructor gives it.
        /// </summary>
        public ICompteService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Pattern that every operation below follows: BeforeCall, a retry loop built from the
        /// Begin label and goto, and AfterCall in the outer finally. For tiersId and roleTiers it
        /// returns the BusinessResult&lt;SaisieCompteInfosTiers&gt; that CallMethod produces,
        /// without inspecting or changing it.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<SaisieCompteInfosTiers> ChargerCompteInfosTiers(global::System.Guid tiersId, global::Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers roleTiers)
        {
            // Runs before the outer try, so if BeforeCall throws, the finally is never entered and
            // AfterCall is not called for this invocation.
            this.BeforeCall("ChargerCompteInfosTiers");
            // Counts retries, not attempts. It is 0 when the first failure reaches
            // OnExceptionCall, 1 when the second failure does, and so on.
            System.Int32 count = 0;
            try
            {
            // The label is inside the outer try, so jumping back to it for a retry never leaves
            // that try. The finally therefore does not run between attempts, only once at the end.
            Begin:
                try
                {
                    // Each argument is wrapped with its declared parameter type and the In
                    // modifier. Because these wrappers are created after the label, each retry
                    // builds new wrappers around the same argument values.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter tiersIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(tiersId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter roleTiersSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(roleTiers, typeof(global::Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // CallMethod returns object, and the cast to the declared result type happens
                    // inside the inner try. A failed cast is therefore caught by the same catch
                    // and can be retried like any other failure.
                    global::Lanlavik.Data.BusinessResult<SaisieCompteInfosTiers> returnValue = ((global::Lanlavik.Data.BusinessResult<SaisieCompteInfosTiers>)(this.CallMethod(typeof(ICompteService), "ChargerCompteInfosTiers", tiersIdSingleChannelCallParameter, roleTiersSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    // OnExceptionCall alone decides whether to retry. Worked case: if it returns
                    // true for count 0 and count 1 and false for count 2, the call is attempted
                    // three times and the third exception is rethrown.
                    if (this.OnExceptionCall(ex, count))
                    {
                        // No upper bound is checked here. The loop ends only when an attempt
                        // succeeds, when OnExceptionCall returns false, or when OnExceptionCall
                        // itself throws.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        // A bare throw rethrows the original exception with its stack trace, so
                        // the caller sees the failure of the last attempt, not a wrapped one.
                        throw;
                    }
                }
            }
            finally
            {
                // Once the outer try has been entered, this runs exactly once per public call:
                // after a successful return, after a rethrow, or after an exception thrown by
                // OnExceptionCall. It receives the same name string as BeforeCall.
                this.AfterCall("ChargerCompteInfosTiers");
            }
        }
        
        /// <summary>
        /// Takes four arguments in signature order: dossierId, exerciceId, compteId, then
        /// niveauContenuCompte. The result is a BusinessResult&lt;Compte&gt; cast from CallMethod's
        /// return value.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<Compte> ChargerCompteParId(global::System.Guid dossierId, global::System.Guid exerciceId, global::System.Guid compteId, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte)
        {
            // The name literal appears in three places in each method: here, in CallMethod and in
            // AfterCall. Renaming the C# method updates none of them.
            this.BeforeCall("ChargerCompteParId");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    // The wrappers go to CallMethod by position in the order they are listed.
                    // Swapping two of the three Guid wrappers would still compile but would send
                    // each id in the other's slot.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter compteIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The enum value is boxed as its enum type and described with
                    // typeof(NiveauContenuCompte), not with its underlying integer type.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter niveauContenuCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuCompte, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The operation name passed here is the same as the C# method name. That holds
                    // for most methods in this class, but not for the overloads that add a suffix.
                    global::Lanlavik.Data.BusinessResult<Compte> returnValue = ((global::Lanlavik.Data.BusinessResult<Compte>)(this.CallMethod(typeof(ICompteService), "ChargerCompteParId", dossierIdSingleChannelCallParameter, exerciceIdSingleChannelCallParameter, compteIdSingleChannelCallParameter, niveauContenuCompteSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    // Whether a failed load is attempted again depends only on OnExceptionCall's
                    // answer for the current count. This method adds no condition of its own.
                    if (this.OnExceptionCall(ex, count))
                    {
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerCompteParId");
            }
        }
        
        /// <summary>
        /// Same shape as ChargerCompteParId, but the third argument is a string numeroCompte
        /// instead of a Guid compteId.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<Compte> ChargerCompteParNumero(global::System.Guid dossierId, global::System.Guid exerciceId, string numeroCompte, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte)
        {
            this.BeforeCall("ChargerCompteParNumero");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // numeroCompte is wrapped as given. This proxy checks neither null nor empty
                    // strings nor their format, so any such rule is applied outside this class.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter numeroCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(numeroCompte, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter niveauContenuCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuCompte, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Arguments are listed in signature order, so the string goes third, between
                    // exerciceId and niveauContenuCompte.
                    global::Lanlavik.Data.BusinessResult<Compte> returnValue = ((global::Lanlavik.Data.BusinessResult<Compte>)(this.CallMethod(typeof(ICompteService), "ChargerCompteParNumero", dossierIdSingleChannelCallParameter, exerciceIdSingleChannelCallParameter, numeroCompteSingleChannelCallParameter, niveauContenuCompteSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        // A rethrown exception leaves this method only after the finally has
                        // called AfterCall with ChargerCompteParNumero.
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerCompteParNumero");
            }
        }
        
        /// <summary>
        /// Like ChargerCompteParNumero, but the string argument is codeAlpha and it is sent under
        /// its own operation name.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<Compte> ChargerCompteParCodeAlpha(global::System.Guid dossierId, global::System.Guid exerciceId, string codeAlpha, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte)
        {
            this.BeforeCall("ChargerCompteParCodeAlpha");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // codeAlpha is described as System.String and passed unchanged, including its
                    // case and any surrounding spaces.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter codeAlphaSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(codeAlpha, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter niveauContenuCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuCompte, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The cast targets BusinessResult<Compte>, the same result type as the other
                    // single-account loads above.
                    global::Lanlavik.Data.BusinessResult<Compte> returnValue = ((global::Lanlavik.Data.BusinessResult<Compte>)(this.CallMethod(typeof(ICompteService), "ChargerCompteParCodeAlpha", dossierIdSingleChannelCallParameter, exerciceIdSingleChannelCallParameter, codeAlphaSingleChannelCallParameter, niveauContenuCompteSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    // On a true answer the same four argument values are wrapped again and the
                    // call is repeated.
                    if (this.OnExceptionCall(ex, count))
                    {
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerCompteParCodeAlpha");
            }
        }
        
        /// <summary>
        /// First of two overloads with the same C# name. Its payload type is Nullable&lt;Guid&gt;,
        /// so the result can carry a null Guid as its value.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Nullable<global::System.Guid>> ChargerCompteIdParNumero(global::System.Guid dossierId, string numeroCompte)
        {
            // Both overloads pass the same name, ChargerCompteIdParNumero, to BeforeCall and
            // AfterCall, so code that reacts to these names cannot tell the two apart.
            this.BeforeCall("ChargerCompteIdParNumero");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // numeroCompte is the second and last argument here; the other overload puts
                    // domaineId before it.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter numeroCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(numeroCompte, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The operation name here is ChargerCompteIdParNumero1, unlike the name given
                    // to BeforeCall. The suffix separates this two-argument form from the
                    // three-argument form, which uses ChargerCompteIdParNumero2.
                    global::Lanlavik.Data.BusinessResult<global::System.Nullable<global::System.Guid>> returnValue = ((global::Lanlavik.Data.BusinessResult<global::System.Nullable<global::System.Guid>>)(this.CallMethod(typeof(ICompteService), "ChargerCompteIdParNumero1", dossierIdSingleChannelCallParameter, numeroCompteSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                // AfterCall receives the unsuffixed name, matching BeforeCall rather than the name
                // passed to CallMethod.
                this.AfterCall("ChargerCompteIdParNumero");
            }
        }
        
        /// <summary>
        /// Second overload: an int domaineId is inserted between dossierId and numeroCompte. C#
        /// overload resolution on the argument count chooses between the two.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Nullable<global::System.Guid>> ChargerCompteIdParNumero(global::System.Guid dossierId, int domaineId, string numeroCompte)
        {
            this.BeforeCall("ChargerCompteIdParNumero");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // domaineId is a plain int described as System.Int32. Zero or negative values
                    // are passed as they are.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter domaineIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(System.Int32), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter numeroCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(numeroCompte, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Sent as ChargerCompteIdParNumero2. The overload chosen at the call site
                    // therefore decides which operation name CallMethod receives.
                    global::Lanlavik.Data.BusinessResult<global::System.Nullable<global::System.Guid>> returnValue = ((global::Lanlavik.Data.BusinessResult<global::System.Nullable<global::System.Guid>>)(this.CallMethod(typeof(ICompteService), "ChargerCompteIdParNumero2", dossierIdSingleChannelCallParameter, domaineIdSingleChannelCallParameter, numeroCompteSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                // The unsuffixed name is used here too, so the before and after hooks of both
                // overloads are paired under one name.
                this.AfterCall("ChargerCompteIdParNumero");
            }
        }
        
        /// <summary>
        /// Takes only dossierId and numeroCompte, with no exerciceId or niveauContenuCompte
        /// argument, unlike ChargerCompteParNumero. It returns the BusinessResult&lt;Compte&gt;
        /// from CallMethod.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<Compte> ChargerCompteSansExoParNumero(global::System.Guid dossierId, string numeroCompte)
        {
            this.BeforeCall("ChargerCompteSansExoParNumero");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The number is the only string argument here and goes second, after the
                    // dossier id.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter numeroCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(numeroCompte, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The operation name matches the method name, with no suffix, because this
                    // method has no overload.
                    global::Lanlavik.Data.BusinessResult<Compte> returnValue = ((global::Lanlavik.Data.BusinessResult<Compte>)(this.CallMethod(typeof(ICompteService), "ChargerCompteSansExoParNumero", dossierIdSingleChannelCallParameter, numeroCompteSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // Increments the counter after OnExceptionCall returns true. On the next
                        // failure OnExceptionCall therefore sees a value one higher than before.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerCompteSansExoParNumero");
            }
        }
        
        /// <summary>
        /// Takes two Guids and returns BusinessResult&lt;string&gt;. The result is cast, not
        /// converted, so a return value of any other type would raise InvalidCastException inside
        /// the retry loop.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<string> ChargerNumeroCompteSansExoParId(global::System.Guid dossierId, global::System.Guid compteId)
        {
            this.BeforeCall("ChargerNumeroCompteSansExoParId");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // compteId is a non-nullable Guid. Guid.Empty can still be passed, and it is
                    // wrapped without any check.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter compteIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The dossier wrapper comes first and the account wrapper second, following
                    // the signature.
                    global::Lanlavik.Data.BusinessResult<string> returnValue = ((global::Lanlavik.Data.BusinessResult<string>)(this.CallMethod(typeof(ICompteService), "ChargerNumeroCompteSansExoParId", dossierIdSingleChannelCallParameter, compteIdSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        // When OnExceptionCall returns false, the original exception leaves the
                        // method and the finally still runs.
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerNumeroCompteSansExoParId");
            }
        }
        
        /// <summary>
        /// Batch form that takes a List&lt;Guid&gt; and an optional domaineId. The payload is a
        /// Dictionary&lt;Guid, string&gt;, which holds at most one string per Guid key, while
        /// comptesId, being a List, may contain the same Guid more than once.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.Dictionary<global::System.Guid, string>> ChargerNumerosCompteSansExoParListeId(global::System.Guid dossierId, global::System.Collections.Generic.List<global::System.Guid> comptesId, global::System.Nullable<int> domaineId)
        {
            this.BeforeCall("ChargerNumerosCompteSansExoParListeId");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The proxy neither checks comptesId for null nor removes duplicates before
                    // wrapping it.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter comptesIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(comptesId, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // A null domaineId boxes to a null reference that carries no type, so
                    // typeof(Nullable<int>) is the only type information this wrapper holds for
                    // it.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter domaineIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(System.Nullable<int>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The result type nests a dictionary inside BusinessResult, so the cast must
                    // name the full generic type exactly as the interface declares it.
                    global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.Dictionary<global::System.Guid, string>> returnValue = ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.Dictionary<global::System.Guid, string>>)(this.CallMethod(typeof(ICompteService), "ChargerNumerosCompteSansExoParListeId", dossierIdSingleChannelCallParameter, comptesIdSingleChannelCallParameter, domaineIdSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerNumerosCompteSansExoParListeId");
            }
        }
        
        /// <summary>
        /// Same shape as ChargerCompteParCodeAlpha, but the string argument is codeTva.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<Compte> ChargerCompteParCodeTva(global::System.Guid dossierId, global::System.Guid exerciceId, string codeTva, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte)
        {
            this.BeforeCall("ChargerCompteParCodeTva");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // codeTva is wrapped like any other string. A null value is passed without a
                    // check.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter codeTvaSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(codeTva, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter niveauContenuCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuCompte, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The result is cast to BusinessResult<Compte>, as in the other four-argument
                    // single-account loads.
                    global::Lanlavik.Data.BusinessResult<Compte> returnValue = ((global::Lanlavik.Data.BusinessResult<Compte>)(this.CallMethod(typeof(ICompteService), "ChargerCompteParCodeTva", dossierIdSingleChannelCallParameter, exerciceIdSingleChannelCallParameter, codeTvaSingleChannelCallParameter, niveauContenuCompteSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        // Rethrowing here ends the loop. No further attempt is made once
                        // OnExceptionCall returns false.
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerCompteParCodeTva");
            }
        }
        
        /// <summary>
        /// The single FiltreCompte argument is the only input. No dossier or exercice id is passed
        /// separately, so whatever the operation needs must come from the filter object.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Compte>> ChargerListeCompte(FiltreCompte filtreCompte)
        {
            this.BeforeCall("ChargerListeCompte");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    // The descriptor uses typeof(FiltreCompte), which is fixed at compile time. If
                    // a derived instance is passed, the descriptor still names FiltreCompte.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter filtreCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(filtreCompte, typeof(FiltreCompte), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The result is a BusinessResult wrapping a List<Compte>. The proxy does not
                    // look inside the list.
                    global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Compte>> returnValue = ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Compte>>)(this.CallMethod(typeof(ICompteService), "ChargerListeCompte", filtreCompteSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // Only the count changes between attempts; filtreCompte is wrapped again
                        // unchanged.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCompte");
            }
        }
        
        /// <summary>
        /// Takes just dossierId and returns a BusinessResult wrapping a List&lt;Guid&gt;.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::System.Guid>> ChargerListeIdCptCentralisateurDeCompteAuxiliaire(global::System.Guid dossierId)
        {
            this.BeforeCall("ChargerListeIdCptCentralisateurDeCompteAuxiliaire");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    // The dossier id is the only argument. An empty Guid is wrapped like any other
                    // value.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The cast names List<Guid> inside BusinessResult; a list of another element
                    // type would fail here and go through the catch below.
                    global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::System.Guid>> returnValue = ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::System.Guid>>)(this.CallMethod(typeof(ICompteService), "ChargerListeIdCptCentralisateurDeCompteAuxiliaire", dossierIdSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    // A failed attempt is reported with the current count before anything is
                    // rebuilt.
                    if (this.OnExceptionCall(ex, count))
                    {
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeIdCptCentralisateurDeCompteAuxiliaire");
            }
        }
        
        /// <summary>
        /// Loads several accounts at once from a sequence of ids. Apart from that sequence, the
        /// arguments are the same as ChargerCompteParId.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Compte>> ChargerListeCompteParId(global::System.Guid dossierId, global::System.Guid exerciceId, global::System.Collections.Generic.IEnumerable<global::System.Guid> listeCompteId, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte)
        {
            this.BeforeCall("ChargerListeCompteParId");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // listeCompteId is typed IEnumerable<Guid>, so a deferred LINQ query can be
                    // passed. This proxy does not enumerate it; it only wraps the same reference
                    // again on each retry.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter listeCompteIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeCompteId, typeof(global::System.Collections.Generic.IEnumerable<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter niveauContenuCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuCompte, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The four wrappers follow the signature order: two Guids, the sequence, then
                    // the content level.
                    global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Compte>> returnValue = ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Compte>>)(this.CallMethod(typeof(ICompteService), "ChargerListeCompteParId", dossierIdSingleChannelCallParameter, exerciceIdSingleChannelCallParameter, listeCompteIdSingleChannelCallParameter, niveauContenuCompteSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // The count goes up by one for each retry, so the same sequence reference
                        // is wrapped once per attempt.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCompteParId");
            }
        }
        
        /// <summary>
        /// Takes a List&lt;Guid&gt; and returns a List&lt;string&gt;. Unlike
        /// ChargerNumerosCompteSansExoParListeId, the result type has no key linking each string
        /// back to an id.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<string>> ChargerListeNumeroCompteParListeId(global::System.Guid dossierId, global::System.Collections.Generic.List<global::System.Guid> listeCompteId)
        {
            this.BeforeCall("ChargerListeNumeroCompteParListeId");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Described as List<Guid>, unlike ChargerListeCompteParId, which declares its
                    // id sequence as IEnumerable<Guid>.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter listeCompteIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeCompteId, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The operation name matches the method name. There is no overload for this
                    // operation.
                    global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<string>> returnValue = ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<string>>)(this.CallMethod(typeof(ICompteService), "ChargerListeNumeroCompteParListeId", dossierIdSingleChannelCallParameter, listeCompteIdSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        // A non-retried failure is rethrown after AfterCall runs in the finally
                        // below.
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeNumeroCompteParListeId");
            }
        }
        
        /// <summary>
        /// Paginated load. The result type PaginatedBusinessResult&lt;Guid?, List&lt;Compte&gt;&gt;
        /// has a nullable Guid as its key type, the same type as the firstKey argument.
        /// </summary>
        public virtual global::Lanlavik.Data.PaginatedBusinessResult<global::System.Nullable<global::System.Guid>, global::System.Collections.Generic.List<Compte>> ChargerListeCompteParPage(global::System.Nullable<global::System.Guid> firstKey, FiltreCompte filtreCompte, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte)
        {
            this.BeforeCall("ChargerListeCompteParPage");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    // A null firstKey boxes to a null reference, so the Nullable<Guid> descriptor
                    // is the only type information the wrapper holds for it.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter firstKeySingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(firstKey, typeof(global::System.Nullable<System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter filtreCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(filtreCompte, typeof(FiltreCompte), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter niveauContenuCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuCompte, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Sent under the plain name ChargerListeCompteParPage. The overload with
                    // limitePagination sends a different name.
                    global::Lanlavik.Data.PaginatedBusinessResult<global::System.Nullable<global::System.Guid>, global::System.Collections.Generic.List<Compte>> returnValue = ((global::Lanlavik.Data.PaginatedBusinessResult<global::System.Nullable<global::System.Guid>, global::System.Collections.Generic.List<Compte>>)(this.CallMethod(typeof(ICompteService), "ChargerListeCompteParPage", firstKeySingleChannelCallParameter, filtreCompteSingleChannelCallParameter, niveauContenuCompteSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // Each retry sends the same firstKey again; the count does not change
                        // which page is asked for.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCompteParPage");
            }
        }
        
        /// <summary>
        /// Adds an int limitePagination after the three arguments of the other overload. The extra
        /// argument is what makes C# resolve to this method.
        /// </summary>
        public virtual global::Lanlavik.Data.PaginatedBusinessResult<global::System.Nullable<global::System.Guid>, global::System.Collections.Generic.List<Compte>> ChargerListeCompteParPage(global::System.Nullable<global::System.Guid> firstKey, FiltreCompte filtreCompte, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte, int limitePagination)
        {
            // BeforeCall receives the same name as the overload without the limit, so both are
            // reported under one name.
            this.BeforeCall("ChargerListeCompteParPage");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter firstKeySingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(firstKey, typeof(global::System.Nullable<System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter filtreCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(filtreCompte, typeof(FiltreCompte), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter niveauContenuCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuCompte, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // limitePagination is described as System.Int32 and is not range-checked here,
                    // so zero or negative values reach CallMethod unchanged.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter limitePaginationSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(limitePagination, typeof(System.Int32), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Sent as ChargerListeCompteParPageAvecLimite, while BeforeCall and AfterCall
                    // still receive ChargerListeCompteParPage.
                    global::Lanlavik.Data.PaginatedBusinessResult<global::System.Nullable<global::System.Guid>, global::System.Collections.Generic.List<Compte>> returnValue = ((global::Lanlavik.Data.PaginatedBusinessResult<global::System.Nullable<global::System.Guid>, global::System.Collections.Generic.List<Compte>>)(this.CallMethod(typeof(ICompteService), "ChargerListeCompteParPageAvecLimite", firstKeySingleChannelCallParameter, filtreCompteSingleChannelCallParameter, niveauContenuCompteSingleChannelCallParameter, limitePaginationSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                // Pairs with the BeforeCall above under the shared unsuffixed name.
                this.AfterCall("ChargerListeCompteParPage");
            }
        }
        
        /// <summary>
        /// Takes dossierId and an IntervalleCompte from the Intervalles namespace, with no
        /// exerciceId argument, and returns a BusinessResult wrapping a List&lt;Compte&gt;.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Compte>> ChargerListeCompteSansExoDossierParIntervalle(global::System.Guid dossierId, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompte intervalleCompte)
        {
            this.BeforeCall("ChargerListeCompteSansExoDossierParIntervalle");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The interval object is described by its fully qualified declared type and
                    // wrapped without a null check.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter intervalleCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(intervalleCompte, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompte), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The operation name matches the method name exactly.
                    global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Compte>> returnValue = ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Compte>>)(this.CallMethod(typeof(ICompteService), "ChargerListeCompteSansExoDossierParIntervalle", dossierIdSingleChannelCallParameter, intervalleCompteSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // The interval object is passed again unchanged on each retry.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCompteSansExoDossierParIntervalle");
            }
        }
        
        /// <summary>
        /// Paginated like ChargerListeCompteParPage, but the list holds CompteEtalon items and
        /// firstKey comes before dossierId.
        /// </summary>
        public virtual global::Lanlavik.Data.PaginatedBusinessResult<global::System.Nullable<global::System.Guid>, global::System.Collections.Generic.List<CompteEtalon>> ChargerListeCompteEtalonParPage(global::System.Nullable<global::System.Guid> firstKey, global::System.Guid dossierId)
        {
            this.BeforeCall("ChargerListeCompteEtalonParPage");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    // The argument order is firstKey then dossierId. Swapping them at a call site
                    // fails to compile only because a Guid? cannot be passed implicitly where a
                    // Guid is expected.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter firstKeySingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(firstKey, typeof(global::System.Nullable<System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The cast target shares its Guid? key type with the other paginated methods
                    // but uses a list of CompteEtalon.
                    global::Lanlavik.Data.PaginatedBusinessResult<global::System.Nullable<global::System.Guid>, global::System.Collections.Generic.List<CompteEtalon>> returnValue = ((global::Lanlavik.Data.PaginatedBusinessResult<global::System.Nullable<global::System.Guid>, global::System.Collections.Generic.List<CompteEtalon>>)(this.CallMethod(typeof(ICompteService), "ChargerListeCompteEtalonParPage", firstKeySingleChannelCallParameter, dossierIdSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A retry asks again with the same firstKey; this proxy does not move the
                        // key between attempts.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCompteEtalonParPage");
            }
        }
        
        /// <summary>
        /// Six arguments, with a bool and a short after the three ids and the content level. It
        /// returns a BusinessResult&lt;SaisieCompte&gt;.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<SaisieCompte> ChargerSaisieCompte(global::System.Guid dossierId, global::System.Guid exerciceId, global::System.Guid compteId, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauComptenuCompte, bool chargerInfosEtalonEtTiers, short tailleNumeroCompte)
        {
            this.BeforeCall("ChargerSaisieCompte");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter compteIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The wrapper's variable follows the parameter name niveauComptenuCompte as
                    // spelled in the signature. Its descriptor is still
                    // typeof(NiveauContenuCompte).
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter niveauComptenuCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(niveauComptenuCompte, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The bool is described as System.Boolean and boxed as it is.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter chargerInfosEtalonEtTiersSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(chargerInfosEtalonEtTiers, typeof(System.Boolean), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // tailleNumeroCompte is a short described as System.Int16.
                    // CreerCompteDepuisEtalon takes a similarly named size as an int, so the two
                    // descriptors differ in type.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter tailleNumeroCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(tailleNumeroCompte, typeof(System.Int16), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // All six wrappers are passed in signature order.
                    global::Lanlavik.Data.BusinessResult<SaisieCompte> returnValue = ((global::Lanlavik.Data.BusinessResult<SaisieCompte>)(this.CallMethod(typeof(ICompteService), "ChargerSaisieCompte", dossierIdSingleChannelCallParameter, exerciceIdSingleChannelCallParameter, compteIdSingleChannelCallParameter, niveauComptenuCompteSingleChannelCallParameter, chargerInfosEtalonEtTiersSingleChannelCallParameter, tailleNumeroCompteSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        // When no retry is granted, the exception leaves this method unchanged.
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSaisieCompte");
            }
        }
        
        /// <summary>
        /// Returns a non-generic BusinessResult, so callers receive an outcome object with no typed
        /// payload.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult ReinitialiserCyclePC(global::System.Guid dossierId, global::System.Guid exerciceId)
        {
            this.BeforeCall("ReinitialiserCyclePC");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Two Guid arguments of the same type: swapping them at a call site compiles
                    // and sends each id in the other's slot.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The cast targets the non-generic BusinessResult type.
                    global::Lanlavik.Data.BusinessResult returnValue = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICompteService), "ReinitialiserCyclePC", dossierIdSingleChannelCallParameter, exerciceIdSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A true answer from OnExceptionCall repeats the whole call with the same
                        // two ids.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ReinitialiserCyclePC");
            }
        }
        
        /// <summary>
        /// Unlike the load operations, the content level comes first here, followed by compte,
        /// infosEtalon and exercicesId. It returns a non-generic BusinessResult.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult EnregistrerCompte(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveau, Compte compte, CompteInfosEtalon infosEtalon, global::System.Collections.Generic.IEnumerable<global::System.Guid> exercicesId)
        {
            this.BeforeCall("EnregistrerCompte");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    // niveau is the first wrapper created and the first one passed to CallMethod.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter niveauSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(niveau, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Neither compte nor infosEtalon is checked for null before wrapping.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter compteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(compte, typeof(Compte), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter infosEtalonSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(infosEtalon, typeof(CompteInfosEtalon), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // exercicesId is declared IEnumerable<Guid> and wrapped without being
                    // enumerated. The same reference is wrapped again on each retry.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter exercicesIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exercicesId, typeof(global::System.Collections.Generic.IEnumerable<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.Data.BusinessResult returnValue = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICompteService), "EnregistrerCompte", niveauSingleChannelCallParameter, compteSingleChannelCallParameter, infosEtalonSingleChannelCallParameter, exercicesIdSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A retry sends the same compte, infosEtalon and exercicesId again.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerCompte");
            }
        }
        
        /// <summary>
        /// Has the longest argument list in this class: eleven values. Several share a type: three
        /// strings, two bools and two non-nullable Guids. The result is a
        /// BusinessResult&lt;Compte&gt;.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<Compte> CreerCompteSelonNumero(global::System.Guid dossierId, global::System.Guid exerciceId, string numeroCompte, bool estDossierCibleEtalon, short tailleNumeroCompte, int nbCaractRadical, string libelleCompte, string codeAlpha, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeCompte typeCompte, global::System.Nullable<global::System.Guid> idCompteCentralisateur, bool estCreationDepuisNouveauTiers)
        {
            this.BeforeCall("CreerCompteSelonNumero");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // numeroCompte is the first of three strings; libelleCompte and codeAlpha come
                    // later, next to each other.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter numeroCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(numeroCompte, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter estDossierCibleEtalonSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(estDossierCibleEtalon, typeof(System.Boolean), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter tailleNumeroCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(tailleNumeroCompte, typeof(System.Int16), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // nbCaractRadical is an int described as System.Int32, while the
                    // tailleNumeroCompte before it is a short described as System.Int16.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter nbCaractRadicalSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(nbCaractRadical, typeof(System.Int32), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter libelleCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(libelleCompte, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // libelleCompte and codeAlpha are both strings, so swapping them at a call
                    // site compiles and sends each in the other's slot.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter codeAlphaSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(codeAlpha, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter typeCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(typeCompte, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeCompte), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // idCompteCentralisateur is nullable. A null boxes to a null reference, and
                    // the Nullable<Guid> descriptor is the only type information the wrapper holds
                    // for it.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter idCompteCentralisateurSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idCompteCentralisateur, typeof(global::System.Nullable<System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The second bool comes last. Like estDossierCibleEtalon, it is wrapped as
                    // System.Boolean.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter estCreationDepuisNouveauTiersSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(estCreationDepuisNouveauTiers, typeof(System.Boolean), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // All eleven wrappers go to CallMethod in signature order.
                    global::Lanlavik.Data.BusinessResult<Compte> returnValue = ((global::Lanlavik.Data.BusinessResult<Compte>)(this.CallMethod(typeof(ICompteService), "CreerCompteSelonNumero", dossierIdSingleChannelCallParameter, exerciceIdSingleChannelCallParameter, numeroCompteSingleChannelCallParameter, estDossierCibleEtalonSingleChannelCallParameter, tailleNumeroCompteSingleChannelCallParameter, nbCaractRadicalSingleChannelCallParameter, libelleCompteSingleChannelCallParameter, codeAlphaSingleChannelCallParameter, typeCompteSingleChannelCallParameter, idCompteCentralisateurSingleChannelCallParameter, estCreationDepuisNouveauTiersSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // The count only goes up when OnExceptionCall has just returned true.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CreerCompteSelonNumero");
            }
        }
        
        /// <summary>
        /// Six-argument overload that returns a non-generic BusinessResult. It is sent under the
        /// plain name CreerNouveauCompte.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult CreerNouveauCompte(global::System.Guid dossierId, global::System.Guid exerciceId, string numeroCompte, bool dossierCibleEstEtalon, short tailleNumeroCompte, int nbCaractRadical)
        {
            this.BeforeCall("CreerNouveauCompte");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter numeroCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(numeroCompte, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The bool follows numeroCompte here. In CreerCompteSelonNumero the equivalent
                    // flag is named estDossierCibleEtalon and sits in the same position.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierCibleEstEtalonSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierCibleEstEtalon, typeof(System.Boolean), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter tailleNumeroCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(tailleNumeroCompte, typeof(System.Int16), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter nbCaractRadicalSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(nbCaractRadical, typeof(System.Int32), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The operation name is unsuffixed here; the eight-argument overload uses
                    // CreerNouveauCompteAvecLibelle.
                    global::Lanlavik.Data.BusinessResult returnValue = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICompteService), "CreerNouveauCompte", dossierIdSingleChannelCallParameter, exerciceIdSingleChannelCallParameter, numeroCompteSingleChannelCallParameter, dossierCibleEstEtalonSingleChannelCallParameter, tailleNumeroCompteSingleChannelCallParameter, nbCaractRadicalSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        // Rethrows after the last permitted attempt; the finally then reports
                        // CreerNouveauCompte.
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CreerNouveauCompte");
            }
        }
        
        /// <summary>
        /// Eight-argument overload: it adds libelleCompte and exerciceEstClos after the six
        /// arguments of the other overload.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult CreerNouveauCompte(global::System.Guid dossierId, global::System.Guid exerciceId, string numeroCompte, bool dossierCibleEstEtalon, short tailleNumeroCompte, int nbCaractRadical, string libelleCompte, bool exerciceEstClos)
        {
            // Both overloads pass CreerNouveauCompte to BeforeCall and AfterCall, so their hooks
            // cannot tell them apart by name.
            this.BeforeCall("CreerNouveauCompte");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter numeroCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(numeroCompte, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierCibleEstEtalonSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierCibleEstEtalon, typeof(System.Boolean), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter tailleNumeroCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(tailleNumeroCompte, typeof(System.Int16), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter nbCaractRadicalSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(nbCaractRadical, typeof(System.Int32), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The label string is wrapped without a null or length check.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter libelleCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(libelleCompte, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // exerciceEstClos is the last argument and is wrapped as System.Boolean.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter exerciceEstClosSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceEstClos, typeof(System.Boolean), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Sent as CreerNouveauCompteAvecLibelle, so the number of arguments at the
                    // call site decides which operation name CallMethod receives.
                    global::Lanlavik.Data.BusinessResult returnValue = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICompteService), "CreerNouveauCompteAvecLibelle", dossierIdSingleChannelCallParameter, exerciceIdSingleChannelCallParameter, numeroCompteSingleChannelCallParameter, dossierCibleEstEtalonSingleChannelCallParameter, tailleNumeroCompteSingleChannelCallParameter, nbCaractRadicalSingleChannelCallParameter, libelleCompteSingleChannelCallParameter, exerciceEstClosSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CreerNouveauCompte");
            }
        }
        
        /// <summary>
        /// Creates from a dictionary instead of a single number, keeping the dossier, size and
        /// closed-exercice arguments of the eight-argument CreerNouveauCompte. It returns a
        /// non-generic BusinessResult.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult CreerListeNouveauCompte(global::System.Guid dossierId, global::System.Guid exerciceId, bool dossierCibleEstEtalon, short tailleNumeroCompte, int nbCaractRadical, global::System.Collections.Generic.Dictionary<string, string> dicoNumeroEtLibelleCompte, bool exerciceEstClos)
        {
            this.BeforeCall("CreerListeNouveauCompte");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierCibleEstEtalonSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierCibleEstEtalon, typeof(System.Boolean), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter tailleNumeroCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(tailleNumeroCompte, typeof(System.Int16), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter nbCaractRadicalSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(nbCaractRadical, typeof(System.Int32), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // A Dictionary<string, string> holds one value per key under the default
                    // ordinal string comparison. For example, "401" and "401 " are two different
                    // keys; adding an existing key with Add throws while the caller builds the
                    // dictionary, and assigning through the indexer replaces the earlier value.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dicoNumeroEtLibelleCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dicoNumeroEtLibelleCompte, typeof(global::System.Collections.Generic.Dictionary<string, string>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // exerciceEstClos follows the dictionary and is the last argument, as in the
                    // eight-argument CreerNouveauCompte.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter exerciceEstClosSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceEstClos, typeof(System.Boolean), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Seven wrappers are passed in signature order.
                    global::Lanlavik.Data.BusinessResult returnValue = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICompteService), "CreerListeNouveauCompte", dossierIdSingleChannelCallParameter, exerciceIdSingleChannelCallParameter, dossierCibleEstEtalonSingleChannelCallParameter, tailleNumeroCompteSingleChannelCallParameter, nbCaractRadicalSingleChannelCallParameter, dicoNumeroEtLibelleCompteSingleChannelCallParameter, exerciceEstClosSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A retry sends the same dictionary reference again.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CreerListeNouveauCompte");
            }
        }
        
        /// <summary>
        /// Saves one SaisieCompte. The two bools, estComptePresentSurExo and exerciceEstClos, sit
        /// next to each other, so swapping them at a call site compiles.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult EnregistrerSaisieCompte(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte, SaisieCompte donneesSaisieCompte, bool estComptePresentSurExo, bool exerciceEstClos, global::System.Guid exerciceId)
        {
            this.BeforeCall("EnregistrerSaisieCompte");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    // The content level comes first, as in EnregistrerCompte.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter niveauContenuCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuCompte, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // donneesSaisieCompte is wrapped as SaisieCompte without a null check.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter donneesSaisieCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(donneesSaisieCompte, typeof(SaisieCompte), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter estComptePresentSurExoSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(estComptePresentSurExo, typeof(System.Boolean), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter exerciceEstClosSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceEstClos, typeof(System.Boolean), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // exerciceId is the last argument here, after the two bools.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The result is the non-generic BusinessResult.
                    global::Lanlavik.Data.BusinessResult returnValue = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICompteService), "EnregistrerSaisieCompte", niveauContenuCompteSingleChannelCallParameter, donneesSaisieCompteSingleChannelCallParameter, estComptePresentSurExoSingleChannelCallParameter, exerciceEstClosSingleChannelCallParameter, exerciceIdSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // The count only goes up when OnExceptionCall has returned true for this
                        // save.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerSaisieCompte");
            }
        }
        
        /// <summary>
        /// Takes four Guids in a row and then two ints, and returns a
        /// BusinessResult&lt;ResultatCreation&gt; from the LibrairiesTechniques.Creations
        /// namespace.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerCompteDepuisEtalon(global::System.Guid dossierCibleId, global::System.Guid exerciceCreationCibleId, global::System.Guid compteEtalonId, global::System.Guid dossierEtalonId, int domaineEtalonId, int tailleNumeroCompteDossier)
        {
            this.BeforeCall("CreerCompteDepuisEtalon");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    // dossierCibleId, exerciceCreationCibleId, compteEtalonId and dossierEtalonId
                    // are all Guids, so any reordering of them at a call site compiles.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierCibleIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierCibleId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter exerciceCreationCibleIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceCreationCibleId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter compteEtalonIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(compteEtalonId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierEtalonIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierEtalonId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // domaineEtalonId is described as System.Int32.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter domaineEtalonIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(domaineEtalonId, typeof(System.Int32), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // tailleNumeroCompteDossier is an int described as System.Int32, unlike the
                    // short tailleNumeroCompte used by ChargerSaisieCompte and the creation
                    // methods above.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter tailleNumeroCompteDossierSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(tailleNumeroCompteDossier, typeof(System.Int32), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Six wrappers are passed in signature order, and the result is cast to the
                    // ResultatCreation wrapper type.
                    global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> returnValue = ((global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation>)(this.CallMethod(typeof(ICompteService), "CreerCompteDepuisEtalon", dossierCibleIdSingleChannelCallParameter, exerciceCreationCibleIdSingleChannelCallParameter, compteEtalonIdSingleChannelCallParameter, dossierEtalonIdSingleChannelCallParameter, domaineEtalonIdSingleChannelCallParameter, tailleNumeroCompteDossierSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        // Rethrows the caught exception unchanged when OnExceptionCall returns
                        // false.
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CreerCompteDepuisEtalon");
            }
        }
        
        /// <summary>
        /// Same result type as CreerCompteDepuisEtalon, but identified by a string number and two
        /// optional defaults instead of ids.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerCompteDepuisEtalonParNumero(global::System.Guid dossierCibleId, global::System.Guid exerciceCreationCibleId, string numeroCompte, global::System.Nullable<global::System.Guid> dossierEtalonParDefautId, global::System.Nullable<int> domaineEtalonParDefautId, int tailleNumeroCompteDossier)
        {
            this.BeforeCall("CreerCompteDepuisEtalonParNumero");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierCibleIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierCibleId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter exerciceCreationCibleIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceCreationCibleId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // numeroCompte takes the third position, where CreerCompteDepuisEtalon has
                    // compteEtalonId.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter numeroCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(numeroCompte, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // A null dossierEtalonParDefautId is wrapped as a null reference with the
                    // Nullable<Guid> descriptor.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierEtalonParDefautIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierEtalonParDefautId, typeof(global::System.Nullable<System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // domaineEtalonParDefautId is a nullable int described with
                    // typeof(Nullable<int>). A value of 0 and a null are distinct inputs here.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter domaineEtalonParDefautIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(domaineEtalonParDefautId, typeof(global::System.Nullable<int>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter tailleNumeroCompteDossierSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(tailleNumeroCompteDossier, typeof(System.Int32), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The cast target is the same BusinessResult<ResultatCreation> as in
                    // CreerCompteDepuisEtalon.
                    global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> returnValue = ((global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation>)(this.CallMethod(typeof(ICompteService), "CreerCompteDepuisEtalonParNumero", dossierCibleIdSingleChannelCallParameter, exerciceCreationCibleIdSingleChannelCallParameter, numeroCompteSingleChannelCallParameter, dossierEtalonParDefautIdSingleChannelCallParameter, domaineEtalonParDefautIdSingleChannelCallParameter, tailleNumeroCompteDossierSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // The same number and defaults are sent again on a retry.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CreerCompteDepuisEtalonParNumero");
            }
        }
        
        /// <summary>
        /// Takes dossierId, exerciceId and compteBancaireId in that order and returns a
        /// BusinessResult wrapping a List&lt;ComptePourCompteBancaire&gt;.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<ComptePourCompteBancaire>> ChargerListeComptesParCompteBancaire(global::System.Guid dossierId, global::System.Guid exerciceId, global::System.Guid compteBancaireId)
        {
            this.BeforeCall("ChargerListeComptesParCompteBancaire");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // compteBancaireId is the last of three Guids here.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter compteBancaireIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(compteBancaireId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The cast names List<ComptePourCompteBancaire>, which differs from the
                    // List<Compte> returned by the next method.
                    global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<ComptePourCompteBancaire>> returnValue = ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<ComptePourCompteBancaire>>)(this.CallMethod(typeof(ICompteService), "ChargerListeComptesParCompteBancaire", dossierIdSingleChannelCallParameter, exerciceIdSingleChannelCallParameter, compteBancaireIdSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // The three ids are wrapped again unchanged for each retry.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeComptesParCompteBancaire");
            }
        }
        
        /// <summary>
        /// Takes the same three Guid types as ChargerListeComptesParCompteBancaire, but with
        /// compteBancaireId first. Copying a call from one method to the other without reordering
        /// compiles and sends the ids in different slots.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Compte>> ChargerListeComptesComptablesParCompteBancaire(global::System.Guid compteBancaireId, global::System.Guid dossierId, global::System.Guid exerciceId)
        {
            this.BeforeCall("ChargerListeComptesComptablesParCompteBancaire");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    // The bank account id is wrapped and passed first, following this method's own
                    // signature.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter compteBancaireIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(compteBancaireId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The wrapper order follows this method's signature, not that of
                    // ChargerListeComptesParCompteBancaire.
                    global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Compte>> returnValue = ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Compte>>)(this.CallMethod(typeof(ICompteService), "ChargerListeComptesComptablesParCompteBancaire", compteBancaireIdSingleChannelCallParameter, dossierIdSingleChannelCallParameter, exerciceIdSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A true answer repeats the call with the same three ids.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeComptesComptablesParCompteBancaire");
            }
        }
        
        /// <summary>
        /// Takes two Guids and a string and returns a non-generic BusinessResult.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult ViderTypeTauxDefautCompteParamSaisieSelonTVA(global::System.Guid dossierId, global::System.Guid tvaDefautId, string typeTauxDefaut)
        {
            this.BeforeCall("ViderTypeTauxDefautCompteParamSaisieSelonTVA");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // tvaDefautId is the second of two Guid arguments, so swapping it with
                    // dossierId at a call site compiles.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter tvaDefautIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(tvaDefautId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // typeTauxDefaut is a string and is not validated here.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter typeTauxDefautSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(typeTauxDefaut, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Three wrappers are passed in signature order.
                    global::Lanlavik.Data.BusinessResult returnValue = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICompteService), "ViderTypeTauxDefautCompteParamSaisieSelonTVA", dossierIdSingleChannelCallParameter, tvaDefautIdSingleChannelCallParameter, typeTauxDefautSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A retry sends the same three values again.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ViderTypeTauxDefautCompteParamSaisieSelonTVA");
            }
        }
        
        /// <summary>
        /// Identified by dossierEtalonId, an int domaineEtalonId and compteId, with no
        /// niveauContenuCompte argument. It returns a BusinessResult&lt;Compte&gt;.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<Compte> ChargerCompteDepuisEtalon(global::System.Guid dossierEtalonId, int domaineEtalonId, global::System.Guid compteId)
        {
            this.BeforeCall("ChargerCompteDepuisEtalon");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierEtalonIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierEtalonId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The int sits between the two Guids, so swapping the Guids at a call site
                    // still compiles.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter domaineEtalonIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(domaineEtalonId, typeof(System.Int32), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter compteIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The operation name matches the method name, and the result is cast to
                    // BusinessResult<Compte>.
                    global::Lanlavik.Data.BusinessResult<Compte> returnValue = ((global::Lanlavik.Data.BusinessResult<Compte>)(this.CallMethod(typeof(ICompteService), "ChargerCompteDepuisEtalon", dossierEtalonIdSingleChannelCallParameter, domaineEtalonIdSingleChannelCallParameter, compteIdSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        // The last exception is rethrown with its original stack trace.
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerCompteDepuisEtalon");
            }
        }
        
        /// <summary>
        /// Returns a bool wrapped in a BusinessResult. The proxy does not unwrap it, so callers
        /// read the bool from the result object.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<bool> CompteCentralisateurAComptesAuxiliaires(global::System.Guid dossierId, global::System.Guid compteCentralisateurId)
        {
            this.BeforeCall("CompteCentralisateurAComptesAuxiliaires");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // compteCentralisateurId is the second Guid, after dossierId.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter compteCentralisateurIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(compteCentralisateurId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The cast targets BusinessResult<bool>.
                    global::Lanlavik.Data.BusinessResult<bool> returnValue = ((global::Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(ICompteService), "CompteCentralisateurAComptesAuxiliaires", dossierIdSingleChannelCallParameter, compteCentralisateurIdSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A retry repeats the same query with the same two ids.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CompteCentralisateurAComptesAuxiliaires");
            }
        }
        
        /// <summary>
        /// Takes dossierId, compteId and a List&lt;LibelleTraduit&gt;, and returns a non-generic
        /// BusinessResult.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult EnregistrerCompteLibelleTraduit(global::System.Guid dossierId, global::System.Guid compteId, global::System.Collections.Generic.List<LibelleTraduit> listeLibelleTraduit)
        {
            this.BeforeCall("EnregistrerCompteLibelleTraduit");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter compteIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The list is wrapped as List<LibelleTraduit> without a null or emptiness
                    // check; an empty list is passed as it is.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter listeLibelleTraduitSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeLibelleTraduit, typeof(global::System.Collections.Generic.List<LibelleTraduit>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Three wrappers are passed in signature order.
                    global::Lanlavik.Data.BusinessResult returnValue = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICompteService), "EnregistrerCompteLibelleTraduit", dossierIdSingleChannelCallParameter, compteIdSingleChannelCallParameter, listeLibelleTraduitSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A retry sends the same list reference again.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerCompteLibelleTraduit");
            }
        }
        
        /// <summary>
        /// Its first argument is entrepriseId rather than dossierId, and compteBancaireId is
        /// nullable. It returns BusinessResult&lt;bool&gt;.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<bool> ExisteCptBancaireDansComptesCompta(global::System.Guid entrepriseId, global::System.Nullable<global::System.Guid> compteBancaireId)
        {
            this.BeforeCall("ExisteCptBancaireDansComptesCompta");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter entrepriseIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(entrepriseId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // A null compteBancaireId becomes a null reference described as
                    // Nullable<Guid>; it is not replaced by Guid.Empty here.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter compteBancaireIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(compteBancaireId, typeof(global::System.Nullable<System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The cast targets BusinessResult<bool>.
                    global::Lanlavik.Data.BusinessResult<bool> returnValue = ((global::Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(ICompteService), "ExisteCptBancaireDansComptesCompta", entrepriseIdSingleChannelCallParameter, compteBancaireIdSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // The count passed to OnExceptionCall grows by one with each retry.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ExisteCptBancaireDansComptesCompta");
            }
        }
        
        /// <summary>
        /// Two strings, then dossierId. EstRecodificationCptPossibleDepuisAppliExt takes the same
        /// three arguments in the same order, so the same values can be passed to both.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult RecodifierCompteDepuisAppliExt(string numCompteOrigine, string numCompteDestinataire, global::System.Guid dossierId)
        {
            this.BeforeCall("RecodifierCompteDepuisAppliExt");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    // numCompteOrigine and numCompteDestinataire are both strings, so swapping
                    // them at a call site compiles and reverses what is sent.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter numCompteOrigineSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(numCompteOrigine, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter numCompteDestinataireSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(numCompteDestinataire, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The result is a non-generic BusinessResult.
                    global::Lanlavik.Data.BusinessResult returnValue = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICompteService), "RecodifierCompteDepuisAppliExt", numCompteOrigineSingleChannelCallParameter, numCompteDestinataireSingleChannelCallParameter, dossierIdSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A true answer repeats the call with the same origin and destination
                        // strings.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("RecodifierCompteDepuisAppliExt");
            }
        }
        
        /// <summary>
        /// Like RecodifierCompteDepuisAppliExt, but with noCompte-named strings and a fourth,
        /// nullable exerciceCourantId argument.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult RecodifierCompteDepuisTortaLia(string noCompteOrigine, string noCompteDestinataire, global::System.Guid dossierId, global::System.Nullable<global::System.Guid> exerciceCourantId)
        {
            this.BeforeCall("RecodifierCompteDepuisTortaLia");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    // The origin string is the first wrapper and the destination string the
                    // second; both are System.String, so the order depends only on the caller.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter noCompteOrigineSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(noCompteOrigine, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter noCompteDestinataireSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(noCompteDestinataire, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // A null exerciceCourantId is wrapped as a null reference with the
                    // Nullable<Guid> descriptor.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter exerciceCourantIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceCourantId, typeof(global::System.Nullable<System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Four wrappers are passed in signature order.
                    global::Lanlavik.Data.BusinessResult returnValue = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICompteService), "RecodifierCompteDepuisTortaLia", noCompteOrigineSingleChannelCallParameter, noCompteDestinataireSingleChannelCallParameter, dossierIdSingleChannelCallParameter, exerciceCourantIdSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A retry sends the same four values again.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("RecodifierCompteDepuisTortaLia");
            }
        }
        
        /// <summary>
        /// Takes dossierId and compteId and returns BusinessResult&lt;bool&gt;.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<bool> EstCompteMouvemente(global::System.Guid dossierId, global::System.Guid compteId)
        {
            this.BeforeCall("EstCompteMouvemente");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Both arguments are Guids, so swapping them at a call site compiles.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter compteIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The cast targets BusinessResult<bool>.
                    global::Lanlavik.Data.BusinessResult<bool> returnValue = ((global::Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(ICompteService), "EstCompteMouvemente", dossierIdSingleChannelCallParameter, compteIdSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // The count goes up only after OnExceptionCall has returned true.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EstCompteMouvemente");
            }
        }
        
        /// <summary>
        /// Same shape as EstCompteMouvemente, but the second Guid is compteBancaireId.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<bool> EstCompteBancaireUtilise(global::System.Guid dossierId, global::System.Guid compteBancaireId)
        {
            this.BeforeCall("EstCompteBancaireUtilise");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // compteBancaireId is non-nullable here, unlike in
                    // ExisteCptBancaireDansComptesCompta.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter compteBancaireIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(compteBancaireId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The bool payload stays inside the BusinessResult.
                    global::Lanlavik.Data.BusinessResult<bool> returnValue = ((global::Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(ICompteService), "EstCompteBancaireUtilise", dossierIdSingleChannelCallParameter, compteBancaireIdSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        // Rethrows once no further attempt is allowed.
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EstCompteBancaireUtilise");
            }
        }
        
        /// <summary>
        /// Takes two lists of different element types and a bool, and returns
        /// BusinessResult&lt;bool&gt;.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<bool> SupprimerComptesNonUtilises(global::System.Guid dossierId, global::System.Collections.Generic.List<string> listeComptesExclus, global::System.Collections.Generic.List<global::System.Guid> listeCompteATraiter, bool epurerPC)
        {
            this.BeforeCall("SupprimerComptesNonUtilises");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // listeComptesExclus holds strings and listeCompteATraiter holds Guids, so
                    // passing the two in the wrong order fails to compile.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter listeComptesExclusSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeComptesExclus, typeof(global::System.Collections.Generic.List<string>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter listeCompteATraiterSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeCompteATraiter, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // epurerPC is the last argument and is described as System.Boolean.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter epurerPCSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(epurerPC, typeof(System.Boolean), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Four wrappers are passed in signature order, and the result is cast to
                    // BusinessResult<bool>.
                    global::Lanlavik.Data.BusinessResult<bool> returnValue = ((global::Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(ICompteService), "SupprimerComptesNonUtilises", dossierIdSingleChannelCallParameter, listeComptesExclusSingleChannelCallParameter, listeCompteATraiterSingleChannelCallParameter, epurerPCSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // On a retry the same two list references are sent again.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerComptesNonUtilises");
            }
        }
        
        /// <summary>
        /// Takes a whole Compte object instead of an id, and returns a non-generic BusinessResult.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult SupprimerCompte(Compte compte)
        {
            this.BeforeCall("SupprimerCompte");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    // compte is the only argument. It is wrapped as Compte without a null check.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter compteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(compte, typeof(Compte), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The operation name matches the method name.
                    global::Lanlavik.Data.BusinessResult returnValue = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICompteService), "SupprimerCompte", compteSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A retry sends the same Compte reference again.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerCompte");
            }
        }
        
        /// <summary>
        /// Takes dossierId and an IEnumerable&lt;string&gt; of numbers, and returns a non-generic
        /// BusinessResult.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult SupprimerListeCompteNonUtilises(global::System.Guid dossierId, global::System.Collections.Generic.IEnumerable<string> listeNumeroCompte)
        {
            this.BeforeCall("SupprimerListeCompteNonUtilises");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The sequence is wrapped without being enumerated, so a deferred query passed
                    // here has not run by the time the wrapper is built.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter listeNumeroCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeNumeroCompte, typeof(global::System.Collections.Generic.IEnumerable<string>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Two wrappers are passed in signature order.
                    global::Lanlavik.Data.BusinessResult returnValue = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICompteService), "SupprimerListeCompteNonUtilises", dossierIdSingleChannelCallParameter, listeNumeroCompteSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A retry wraps the same sequence reference again.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerListeCompteNonUtilises");
            }
        }
        
        /// <summary>
        /// tailleCpt comes before the list of dossier ids. The result maps each Guid key to a
        /// List&lt;string&gt;, and a dictionary allows only one entry per key.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.Dictionary<global::System.Guid, global::System.Collections.Generic.List<string>>> RecupererDossiersNonTraitablesRetailleCpt(int tailleCpt, global::System.Collections.Generic.List<global::System.Guid> listeIdDossier)
        {
            this.BeforeCall("RecupererDossiersNonTraitablesRetailleCpt");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    // tailleCpt is an int described as System.Int32, with no range check here.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter tailleCptSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(tailleCpt, typeof(System.Int32), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // listeIdDossier is a List<Guid> and may contain duplicates; the proxy passes
                    // it as given.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter listeIdDossierSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeIdDossier, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The cast target nests a List<string> inside a Dictionary inside a
                    // BusinessResult.
                    global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.Dictionary<global::System.Guid, global::System.Collections.Generic.List<string>>> returnValue = ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.Dictionary<global::System.Guid, global::System.Collections.Generic.List<string>>>)(this.CallMethod(typeof(ICompteService), "RecupererDossiersNonTraitablesRetailleCpt", tailleCptSingleChannelCallParameter, listeIdDossierSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A retry sends the same size and list again.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("RecupererDossiersNonTraitablesRetailleCpt");
            }
        }
        
        /// <summary>
        /// Takes dossierId and the int tailleCpt, in the opposite order to
        /// RecupererDossiersNonTraitablesRetailleCpt. It returns a non-generic BusinessResult.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult RetaillerComptes(global::System.Guid dossierId, int tailleCpt)
        {
            this.BeforeCall("RetaillerComptes");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // tailleCpt is wrapped as System.Int32 with no check on its sign or size.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter tailleCptSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(tailleCpt, typeof(System.Int32), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Two wrappers are passed in signature order.
                    global::Lanlavik.Data.BusinessResult returnValue = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICompteService), "RetaillerComptes", dossierIdSingleChannelCallParameter, tailleCptSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A retry repeats the call with the same dossier and size.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("RetaillerComptes");
            }
        }
        
        /// <summary>
        /// Filtered list counterpart of ChargerSaisieCompte. It takes a FiltrePlanComptable instead
        /// of ids, then the same content level, bool and short size.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<SaisieCompte>> ChargerListeSaisieCompte(FiltrePlanComptable filtre, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte, bool chargerInfosEtalonEtTiers, short tailleNumeroCompte)
        {
            this.BeforeCall("ChargerListeSaisieCompte");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    // FiltrePlanComptable is a different type from the FiltreCompte used by
                    // ChargerListeCompte, so the two filters cannot be swapped between these
                    // methods.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter filtreSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(filtre, typeof(FiltrePlanComptable), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter niveauContenuCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuCompte, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter chargerInfosEtalonEtTiersSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(chargerInfosEtalonEtTiers, typeof(System.Boolean), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // tailleNumeroCompte is described as System.Int16, as in ChargerSaisieCompte.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter tailleNumeroCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(tailleNumeroCompte, typeof(System.Int16), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The cast names List<SaisieCompte> inside BusinessResult.
                    global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<SaisieCompte>> returnValue = ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<SaisieCompte>>)(this.CallMethod(typeof(ICompteService), "ChargerListeSaisieCompte", filtreSingleChannelCallParameter, niveauContenuCompteSingleChannelCallParameter, chargerInfosEtalonEtTiersSingleChannelCallParameter, tailleNumeroCompteSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A retry sends the same filter object again.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeSaisieCompte");
            }
        }
        
        /// <summary>
        /// List counterpart of EnregistrerSaisieCompte. It has no estComptePresentSurExo argument;
        /// the bool exerciceEstClos and exerciceId follow the list.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult EnregistrerListeSaisieCompte(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte, global::System.Collections.Generic.List<SaisieCompte> listDonneesSaisieCompte, bool exerciceEstClos, global::System.Guid exerciceId)
        {
            this.BeforeCall("EnregistrerListeSaisieCompte");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter niveauContenuCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuCompte, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The list is wrapped as List<SaisieCompte> without a null or emptiness check.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter listDonneesSaisieCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listDonneesSaisieCompte, typeof(global::System.Collections.Generic.List<SaisieCompte>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter exerciceEstClosSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceEstClos, typeof(System.Boolean), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // exerciceId is the last argument, as in EnregistrerSaisieCompte.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Four wrappers are passed in signature order.
                    global::Lanlavik.Data.BusinessResult returnValue = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICompteService), "EnregistrerListeSaisieCompte", niveauContenuCompteSingleChannelCallParameter, listDonneesSaisieCompteSingleChannelCallParameter, exerciceEstClosSingleChannelCallParameter, exerciceIdSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A retry sends the same list reference again.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeSaisieCompte");
            }
        }
        
        /// <summary>
        /// Its first argument is a string named compte, unlike the parameters of type Compte used
        /// elsewhere in this class. It returns a list of LigneCtrlCptAnaActi.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<LigneCtrlCptAnaActi>> ChargerListeLigneCtrlCptAnaActi(string compte, global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.LienDossierEtalon> listeLienDossierEtalon)
        {
            this.BeforeCall("ChargerListeLigneCtrlCptAnaActi");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    // compte is described as System.String here.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter compteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(compte, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The list holds LienDossierEtalon objects from the Administrations.Etalons
                    // namespace and is wrapped without checks.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter listeLienDossierEtalonSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeLienDossierEtalon, typeof(global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.LienDossierEtalon>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The cast names List<LigneCtrlCptAnaActi> inside BusinessResult.
                    global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<LigneCtrlCptAnaActi>> returnValue = ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<LigneCtrlCptAnaActi>>)(this.CallMethod(typeof(ICompteService), "ChargerListeLigneCtrlCptAnaActi", compteSingleChannelCallParameter, listeLienDossierEtalonSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A retry sends the same string and list again.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeLigneCtrlCptAnaActi");
            }
        }
        
        /// <summary>
        /// Takes the same three arguments as RecodifierCompteDepuisAppliExt, but returns its answer
        /// only as a non-generic BusinessResult, with no typed payload.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult EstRecodificationCptPossibleDepuisAppliExt(string numCompteOrigine, string numCompteDestinataire, global::System.Guid dossierId)
        {
            this.BeforeCall("EstRecodificationCptPossibleDepuisAppliExt");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    // The origin and destination strings are both System.String, so swapping them
                    // at a call site compiles.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter numCompteOrigineSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(numCompteOrigine, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter numCompteDestinataireSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(numCompteDestinataire, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The operation name matches the method name exactly.
                    global::Lanlavik.Data.BusinessResult returnValue = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICompteService), "EstRecodificationCptPossibleDepuisAppliExt", numCompteOrigineSingleChannelCallParameter, numCompteDestinataireSingleChannelCallParameter, dossierIdSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A retry repeats the call with the same three values.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EstRecodificationCptPossibleDepuisAppliExt");
            }
        }
        
        /// <summary>
        /// Takes dossierId, two adjacent strings and a content level, and returns a non-generic
        /// BusinessResult.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult ModifierLibelleCompte(global::System.Guid dossierId, string numeroCompte, string nouveauLibelle, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenu)
        {
            this.BeforeCall("ModifierLibelleCompte");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter numeroCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(numeroCompte, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // numeroCompte and nouveauLibelle are both strings, so swapping them at a call
                    // site compiles and sends each in the other's slot.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter nouveauLibelleSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(nouveauLibelle, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The content level comes last here, while it comes first in the save methods
                    // above.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter niveauContenuSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenu, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Four wrappers are passed in signature order.
                    global::Lanlavik.Data.BusinessResult returnValue = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICompteService), "ModifierLibelleCompte", dossierIdSingleChannelCallParameter, numeroCompteSingleChannelCallParameter, nouveauLibelleSingleChannelCallParameter, niveauContenuSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A retry sends the same label again.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierLibelleCompte");
            }
        }
        
        /// <summary>
        /// Batch label change keyed by Guid, unlike ModifierLibelleCompte, which identifies the
        /// account by a string number.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult ModifierListeLibelleCompte(global::System.Guid dossierId, global::System.Collections.Generic.Dictionary<global::System.Guid, string> dicoLibelle)
        {
            this.BeforeCall("ModifierListeLibelleCompte");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // A Dictionary<Guid, string> holds at most one label per Guid key. Assigning
                    // the same key twice through the indexer keeps only the last value.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dicoLibelleSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dicoLibelle, typeof(global::System.Collections.Generic.Dictionary<global::System.Guid, string>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Two wrappers are passed in signature order.
                    global::Lanlavik.Data.BusinessResult returnValue = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICompteService), "ModifierListeLibelleCompte", dossierIdSingleChannelCallParameter, dicoLibelleSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A retry sends the same dictionary reference again.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierListeLibelleCompte");
            }
        }
        
        /// <summary>
        /// Takes a Guid-to-Guid dictionary and returns a non-generic BusinessResult.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult MettreAJourCategorieCompte(global::System.Guid dossierId, global::System.Collections.Generic.Dictionary<global::System.Guid, global::System.Guid> dicoCompteIdCategorieId)
        {
            this.BeforeCall("MettreAJourCategorieCompte");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Keys and values are both Guids, so a dictionary built the other way round
                    // still compiles and has the same type.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dicoCompteIdCategorieIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dicoCompteIdCategorieId, typeof(global::System.Collections.Generic.Dictionary<global::System.Guid, global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Two wrappers are passed in signature order.
                    global::Lanlavik.Data.BusinessResult returnValue = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICompteService), "MettreAJourCategorieCompte", dossierIdSingleChannelCallParameter, dicoCompteIdCategorieIdSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A retry sends the same dictionary again.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("MettreAJourCategorieCompte");
            }
        }
        
        /// <summary>
        /// The argument and the payload have the same dictionary type, Guid to
        /// List&lt;ParametrageBancaire&gt;, and there is no separate dossierId argument.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.Dictionary<global::System.Guid, global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ParametrageBancaire>>> ChargerListeParametrageBancaireExistant(global::System.Collections.Generic.Dictionary<global::System.Guid, global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ParametrageBancaire>> listeParametrageBancaireAVerifier)
        {
            this.BeforeCall("ChargerListeParametrageBancaireExistant");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    // This dictionary is the only wrapper created. It is described with its full
                    // generic type from the RelevesBancaires namespace.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter listeParametrageBancaireAVerifierSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeParametrageBancaireAVerifier, typeof(global::System.Collections.Generic.Dictionary<global::System.Guid, global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ParametrageBancaire>>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The result is cast to the same dictionary type as the argument, wrapped in
                    // BusinessResult.
                    global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.Dictionary<global::System.Guid, global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ParametrageBancaire>>> returnValue = ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.Dictionary<global::System.Guid, global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ParametrageBancaire>>>)(this.CallMethod(typeof(ICompteService), "ChargerListeParametrageBancaireExistant", listeParametrageBancaireAVerifierSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A retry sends the same dictionary reference again.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeParametrageBancaireExistant");
            }
        }
        
        /// <summary>
        /// Takes dossierId, an int domaineId and a bool, and returns a non-generic BusinessResult.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult CtrlDoublonCptRetaillage(global::System.Guid dossierId, int domaineId, bool estRetaillageBas)
        {
            this.BeforeCall("CtrlDoublonCptRetaillage");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // domaineId is wrapped as System.Int32 and is not range-checked here.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter domaineIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(System.Int32), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The bool comes last and is described as System.Boolean.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter estRetaillageBasSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(estRetaillageBas, typeof(System.Boolean), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Three wrappers are passed in signature order.
                    global::Lanlavik.Data.BusinessResult returnValue = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICompteService), "CtrlDoublonCptRetaillage", dossierIdSingleChannelCallParameter, domaineIdSingleChannelCallParameter, estRetaillageBasSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A retry repeats the call with the same three values.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CtrlDoublonCptRetaillage");
            }
        }
        
        /// <summary>
        /// Takes a whole Compte and a bool, and returns BusinessResult&lt;bool&gt;.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<bool> VerifierExistanceCodeAlpha(Compte compte, bool estComptePresentSurExo)
        {
            this.BeforeCall("VerifierExistanceCodeAlpha");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    // compte is wrapped as Compte without a null check.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter compteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(compte, typeof(Compte), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The bool sits in the same position, right after the main object, as
                    // estComptePresentSurExo in EnregistrerSaisieCompte.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter estComptePresentSurExoSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(estComptePresentSurExo, typeof(System.Boolean), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The cast targets BusinessResult<bool>.
                    global::Lanlavik.Data.BusinessResult<bool> returnValue = ((global::Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(ICompteService), "VerifierExistanceCodeAlpha", compteSingleChannelCallParameter, estComptePresentSurExoSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A retry sends the same Compte reference again.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierExistanceCodeAlpha");
            }
        }
        
        /// <summary>
        /// domaineId comes before dossierId here, the reverse of CtrlDoublonCptRetaillage. The two
        /// types differ, so swapping them at a call site fails to compile.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult SupprimerFlagGCComptesDossier(int domaineId, global::System.Guid dossierId)
        {
            this.BeforeCall("SupprimerFlagGCComptesDossier");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    // The int domaineId is the first wrapper passed to CallMethod.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter domaineIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(System.Int32), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The result is a non-generic BusinessResult.
                    global::Lanlavik.Data.BusinessResult returnValue = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICompteService), "SupprimerFlagGCComptesDossier", domaineIdSingleChannelCallParameter, dossierIdSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A retry repeats the call with the same two values.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerFlagGCComptesDossier");
            }
        }
        
        /// <summary>
        /// Takes dossierId and compteBancaireId, and returns a non-generic BusinessResult.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult SupprimerLienCompteBancaire(global::System.Guid dossierId, global::System.Guid compteBancaireId)
        {
            this.BeforeCall("SupprimerLienCompteBancaire");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Both arguments are Guids, so swapping them at a call site compiles.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter compteBancaireIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(compteBancaireId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Two wrappers are passed in signature order.
                    global::Lanlavik.Data.BusinessResult returnValue = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICompteService), "SupprimerLienCompteBancaire", dossierIdSingleChannelCallParameter, compteBancaireIdSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A retry sends the same two ids again.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerLienCompteBancaire");
            }
        }
        
        /// <summary>
        /// Takes three Guids: dossierId, compteId, then compteBancaireId. It returns a non-generic
        /// BusinessResult.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult EnregistrerCompteBancairePourCompte(global::System.Guid dossierId, global::System.Guid compteId, global::System.Guid compteBancaireId)
        {
            this.BeforeCall("EnregistrerCompteBancairePourCompte");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // compteId and compteBancaireId are adjacent Guids, so swapping them at a call
                    // site compiles.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter compteIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter compteBancaireIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(compteBancaireId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Three wrappers are passed in signature order.
                    global::Lanlavik.Data.BusinessResult returnValue = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICompteService), "EnregistrerCompteBancairePourCompte", dossierIdSingleChannelCallParameter, compteIdSingleChannelCallParameter, compteBancaireIdSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A retry repeats the call with the same three ids.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerCompteBancairePourCompte");
            }
        }
        
        /// <summary>
        /// Takes dossierId and a string radicalNumeroCompte, and returns a
        /// BusinessResult&lt;Compte&gt;.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<Compte> ObtenirCompteCentralisateurPlusProche(global::System.Guid dossierId, string radicalNumeroCompte)
        {
            this.BeforeCall("ObtenirCompteCentralisateurPlusProche");
            System.Int32 count = 0;
            try
            {
            Begin:
                try
                {
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // The string is wrapped as given, with no check on its length or content.
                    global::Lanlavik.ServiceModel.SingleChannelCallParameter radicalNumeroCompteSingleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(radicalNumeroCompte, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                    // Two wrappers are passed in signature order, and the result is cast to
                    // BusinessResult<Compte>.
                    global::Lanlavik.Data.BusinessResult<Compte> returnValue = ((global::Lanlavik.Data.BusinessResult<Compte>)(this.CallMethod(typeof(ICompteService), "ObtenirCompteCentralisateurPlusProche", dossierIdSingleChannelCallParameter, radicalNumeroCompteSingleChannelCallParameter)));
                    return returnValue;
                }
                catch (global::System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, count))
                    {
                        // A retry sends the same string again.
                        count = (count + 1);
                        goto Begin;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                // The last AfterCall in this class, which follows the same rule as the others: it
                // runs once after the outer try exits, whether by return or by exception.
                this.AfterCall("ObtenirCompteCentralisateurPlusProche");
            }
        }
    }
}
