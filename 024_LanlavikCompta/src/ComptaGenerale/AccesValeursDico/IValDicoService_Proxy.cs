/*
 * Client-side implementation of IValDicoService in which each interface call becomes a named
 * remote call made through the SingleChannelProxyBase machinery. Every method follows the same
 * path. It calls BeforeCall with the operation name, wraps each argument in a
 * SingleChannelCallParameter with its declared type, and passes the interface type, the name and
 * the wrapped arguments to CallMethod. It then casts the returned object to the interface's return
 * type and returns it. Any exception goes to OnExceptionCall, which alone decides between another
 * attempt and letting it propagate, and AfterCall closes every call. The proxy keeps no state of
 * its own: the constructor hands everything to the base class.
 */
namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Every operation is virtual, so a subclass can override one of them while the others keep the
    /// shared BeforeCall, retry and AfterCall wrapper.
    /// </summary>
    public class IValDicoService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.IValDicoService
    {
        /// <summary>
        /// Stores nothing itself. The channel caller, service provider and client context all go to
        /// SingleChannelProxyBase, and BeforeCall, CallMethod, OnExceptionCall and AfterCall used
        /// below are not defined in this class.
        /// </summary>
        public IValDicoService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Sends the four arguments to the remote LireValeursDictionnaires operation in the
        /// interface's parameter order. It returns the resulting BusinessResult with a list of
        /// Dictionnaire exactly as CallMethod produced it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire>> LireValeursDictionnaires(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire> listeDicos, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.CriteresValeurs criteres, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.ContenuDictionnaire contenuDico, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.ContenuVariable contenuVariable)
        {
            // BeforeCall sits outside the try, so if it throws, the finally below never runs and
            // AfterCall is not called for this request. Both receive the same operation name
            // string.
            this.BeforeCall("LireValeursDictionnaires");
            try
            {
                // Counts failed attempts. OnExceptionCall sees 0 for the first failure, 1 after
                // one retry, and so on. It is local, so each public call starts again from 0.
                int __methodCallCount = 0;
                // The loop has no exit condition of its own. It ends only by returning a result or
                // by rethrowing, so how many retries happen is decided entirely by
                // OnExceptionCall.
                while (true)
                {
                    try
                    {
                        // The wrappers are rebuilt on every attempt from the same arguments. Each
                        // carries the declared type from the interface signature rather than the
                        // runtime type, so a null listeDicos still goes out with
                        // List<Dictionnaire> as its type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter __inline_arg_listeDicos = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDicos, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter __inline_arg_criteres = new Lanlavik.ServiceModel.SingleChannelCallParameter(criteres, typeof(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.CriteresValeurs), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter __inline_arg_contenuDico = new Lanlavik.ServiceModel.SingleChannelCallParameter(contenuDico, typeof(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.ContenuDictionnaire), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter __inline_arg_contenuVariable = new Lanlavik.ServiceModel.SingleChannelCallParameter(contenuVariable, typeof(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.ContenuVariable), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // CallMethod identifies the operation only by the interface type and this
                        // name string, so the string has to stay equal to the interface member
                        // name. The cast is inside the try, so a result of another type raises
                        // InvalidCastException, which also goes through OnExceptionCall.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire>> __callResult = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.IValDicoService), "LireValeursDictionnaires", __inline_arg_listeDicos, __inline_arg_criteres, __inline_arg_contenuDico, __inline_arg_contenuVariable)));
                        return __callResult;
                    }
                    catch (System.Exception __methodCallException)
                    {
                        // Example: the first attempt throws, OnExceptionCall(ex, 0) returns true,
                        // the counter becomes 1 and the call is sent again. If that attempt throws
                        // and OnExceptionCall(ex, 1) returns false, the second exception
                        // propagates.
                        if (this.OnExceptionCall(__methodCallException, __methodCallCount))
                        {
                            __methodCallCount = (__methodCallCount + 1);
                        }
                        else
                        {
                            // A bare throw keeps the original exception and its stack trace, so
                            // the caller sees the failure raised by CallMethod or the cast, not
                            // one raised here.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per call after BeforeCall has succeeded, whether the call returned or
                // rethrew. It does not run once per retry, because the finally encloses the whole
                // loop.
                this.AfterCall("LireValeursDictionnaires");
            }
        }

        /// <summary>
        /// Same wrapper as LireValeursDictionnaires but with one list argument. The result is the
        /// non-generic BusinessResult, so no typed payload comes back.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerValeursDictionnaires(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire> listeDicos)
        {
            this.BeforeCall("EnregistrerValeursDictionnaires");
            try
            {
                // As in every method here, the counter restarts at 0 for each call, so failures of
                // an earlier call never count against this one.
                int __methodCallCount = 0;
                while (true)
                {
                    // Each retry sends the same listeDicos again. Whether repeating this operation
                    // is acceptable is left to OnExceptionCall, which is given only the exception
                    // and the attempt count.
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter __inline_arg_listeDicos = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDicos, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The name string and the non-generic cast must both match the interface
                        // member EnregistrerValeursDictionnaires for the call to reach the right
                        // operation and come back typed.
                        Lanlavik.Data.BusinessResult __callResult = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.IValDicoService), "EnregistrerValeursDictionnaires", __inline_arg_listeDicos)));
                        return __callResult;
                    }
                    catch (System.Exception __methodCallException)
                    {
                        if (this.OnExceptionCall(__methodCallException, __methodCallCount))
                        {
                            __methodCallCount = (__methodCallCount + 1);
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
                // Closes the BeforeCall made at the top, including when the rethrow above ends the
                // call.
                this.AfterCall("EnregistrerValeursDictionnaires");
            }
        }

        /// <summary>
        /// Takes a list of Enregistrement rather than Dictionnaire. Otherwise the path is
        /// identical: one wrapped argument, one remote call, and a cast to BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerEnregistrements(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enregistrement> listeEnregistrements)
        {
            this.BeforeCall("EnregistrerEnregistrements");
            try
            {
                int __methodCallCount = 0;
                while (true)
                {
                    try
                    {
                        // The type given with the argument is List<Enregistrement>, matching the
                        // interface parameter, whatever the list holds at run time and even when
                        // it is null.
                        Lanlavik.ServiceModel.SingleChannelCallParameter __inline_arg_listeEnregistrements = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeEnregistrements, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enregistrement>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult __callResult = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.IValDicoService), "EnregistrerEnregistrements", __inline_arg_listeEnregistrements)));
                        return __callResult;
                    }
                    catch (System.Exception __methodCallException)
                    {
                        if (this.OnExceptionCall(__methodCallException, __methodCallCount))
                        {
                            // Only this counter changes between iterations; the arguments and the
                            // operation name stay the same for every attempt.
                            __methodCallCount = (__methodCallCount + 1);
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
                this.AfterCall("EnregistrerEnregistrements");
            }
        }

        /// <summary>
        /// Sends listeDicos and then criteres, the order of the interface parameters.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult PurgerDictionnaires(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire> listeDicos, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.CriteresValeurs criteres)
        {
            this.BeforeCall("PurgerDictionnaires");
            try
            {
                int __methodCallCount = 0;
                while (true)
                {
                    try
                    {
                        // CallMethod receives the wrapped arguments positionally, so their order
                        // in the CallMethod call below is what fixes which value goes to which
                        // remote parameter.
                        Lanlavik.ServiceModel.SingleChannelCallParameter __inline_arg_listeDicos = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDicos, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter __inline_arg_criteres = new Lanlavik.ServiceModel.SingleChannelCallParameter(criteres, typeof(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.CriteresValeurs), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The non-generic BusinessResult cast means only an outcome comes back;
                        // nothing in the dictionaries passed in is updated by this code.
                        Lanlavik.Data.BusinessResult __callResult = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.IValDicoService), "PurgerDictionnaires", __inline_arg_listeDicos, __inline_arg_criteres)));
                        return __callResult;
                    }
                    catch (System.Exception __methodCallException)
                    {
                        // Same rule as the other operations: a true result means another attempt
                        // with the same two arguments, and a false one ends the call with the
                        // exception.
                        if (this.OnExceptionCall(__methodCallException, __methodCallCount))
                        {
                            __methodCallCount = (__methodCallCount + 1);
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
                this.AfterCall("PurgerDictionnaires");
            }
        }

        /// <summary>
        /// Takes dictionary codes as a List&lt;string&gt; and returns a BusinessResult holding a
        /// List&lt;Dictionnaire&gt;. The list is sent as is; nothing here checks for null, empty or
        /// duplicate codes.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire>> ChargerListeDictionnaire(System.Collections.Generic.List<string> listeCodeDictionnaire)
        {
            this.BeforeCall("ChargerListeDictionnaire");
            try
            {
                int __methodCallCount = 0;
                while (true)
                {
                    try
                    {
                        // The wrapper declares List<string>, which matches the interface
                        // parameter, so a null list still goes out with its declared type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter __inline_arg_listeCodeDictionnaire = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCodeDictionnaire, typeof(System.Collections.Generic.List<string>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // This operation shares its argument shape with ChargerListeVariable
                        // below. Only this name string tells CallMethod which of the two is meant.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire>> __callResult = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.IValDicoService), "ChargerListeDictionnaire", __inline_arg_listeCodeDictionnaire)));
                        return __callResult;
                    }
                    catch (System.Exception __methodCallException)
                    {
                        if (this.OnExceptionCall(__methodCallException, __methodCallCount))
                        {
                            __methodCallCount = (__methodCallCount + 1);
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
                this.AfterCall("ChargerListeDictionnaire");
            }
        }

        /// <summary>
        /// Takes the same kind of argument as ChargerListeDictionnaire, a List&lt;string&gt; named
        /// listeCodeDictionnaire, but sends it to a different operation and expects a
        /// List&lt;Variable&gt; back.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Variable>> ChargerListeVariable(System.Collections.Generic.List<string> listeCodeDictionnaire)
        {
            this.BeforeCall("ChargerListeVariable");
            try
            {
                int __methodCallCount = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter __inline_arg_listeCodeDictionnaire = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCodeDictionnaire, typeof(System.Collections.Generic.List<string>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // If the two name strings were swapped, the codes would reach the other
                        // operation and the cast to List<Variable> would throw inside the try.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Variable>> __callResult = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Variable>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.IValDicoService), "ChargerListeVariable", __inline_arg_listeCodeDictionnaire)));
                        return __callResult;
                    }
                    catch (System.Exception __methodCallException)
                    {
                        if (this.OnExceptionCall(__methodCallException, __methodCallCount))
                        {
                            __methodCallCount = (__methodCallCount + 1);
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
                this.AfterCall("ChargerListeVariable");
            }
        }

        /// <summary>
        /// Sends one string. A null or empty reference is wrapped and sent unchanged, because no
        /// check is made here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Variable> ChargerVariableDepuisReference(string reference)
        {
            this.BeforeCall("ChargerVariableDepuisReference");
            try
            {
                int __methodCallCount = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter __inline_arg_reference = new Lanlavik.ServiceModel.SingleChannelCallParameter(reference, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Unlike the list operations, the result holds a single Variable rather
                        // than a list.
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Variable> __callResult = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Variable>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.IValDicoService), "ChargerVariableDepuisReference", __inline_arg_reference)));
                        return __callResult;
                    }
                    catch (System.Exception __methodCallException)
                    {
                        if (this.OnExceptionCall(__methodCallException, __methodCallCount))
                        {
                            __methodCallCount = (__methodCallCount + 1);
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
                this.AfterCall("ChargerVariableDepuisReference");
            }
        }

        /// <summary>
        /// Takes no arguments, so no SingleChannelCallParameter is built and CallMethod gets only
        /// the interface type and the name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SousDivisionDico>> ChargerListeSousDivisionDico()
        {
            this.BeforeCall("ChargerListeSousDivisionDico");
            try
            {
                int __methodCallCount = 0;
                while (true)
                {
                    try
                    {
                        // With no argument objects, a retry repeats exactly the same request.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SousDivisionDico>> __callResult = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SousDivisionDico>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.IValDicoService), "ChargerListeSousDivisionDico")));
                        return __callResult;
                    }
                    catch (System.Exception __methodCallException)
                    {
                        if (this.OnExceptionCall(__methodCallException, __methodCallCount))
                        {
                            __methodCallCount = (__methodCallCount + 1);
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
                this.AfterCall("ChargerListeSousDivisionDico");
            }
        }

        /// <summary>
        /// Sends codeDictionnaire and then codeValeur. Both are typed string, so the declared types
        /// cannot reveal the two values being swapped; only their position separates them.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValeurVariableDico> RecupererValeurDictionnaire(string codeDictionnaire, string codeValeur)
        {
            this.BeforeCall("RecupererValeurDictionnaire");
            try
            {
                int __methodCallCount = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter __inline_arg_codeDictionnaire = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeDictionnaire, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter __inline_arg_codeValeur = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeValeur, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Returns a single ValeurVariableDico inside the BusinessResult, cast from
                        // what CallMethod returns.
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValeurVariableDico> __callResult = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValeurVariableDico>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.IValDicoService), "RecupererValeurDictionnaire", __inline_arg_codeDictionnaire, __inline_arg_codeValeur)));
                        return __callResult;
                    }
                    catch (System.Exception __methodCallException)
                    {
                        if (this.OnExceptionCall(__methodCallException, __methodCallCount))
                        {
                            __methodCallCount = (__methodCallCount + 1);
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
                this.AfterCall("RecupererValeurDictionnaire");
            }
        }

        /// <summary>
        /// Another argument-free operation. Its list result of TypeListeVariable is cast inside the
        /// try, like every other result.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.TypeListeVariable>> ChargerListeTypesListesVariables()
        {
            this.BeforeCall("ChargerListeTypesListesVariables");
            try
            {
                int __methodCallCount = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.TypeListeVariable>> __callResult = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.TypeListeVariable>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.IValDicoService), "ChargerListeTypesListesVariables")));
                        return __callResult;
                    }
                    catch (System.Exception __methodCallException)
                    {
                        if (this.OnExceptionCall(__methodCallException, __methodCallCount))
                        {
                            __methodCallCount = (__methodCallCount + 1);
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
                this.AfterCall("ChargerListeTypesListesVariables");
            }
        }

        /// <summary>
        /// Sends one codeListe string, unchecked, and expects a list of ElementListeVariable back.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ElementListeVariable>> ChargerListeElementsListeVariable(string codeListe)
        {
            this.BeforeCall("ChargerListeElementsListeVariable");
            try
            {
                int __methodCallCount = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter __inline_arg_codeListe = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeListe, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ElementListeVariable>> __callResult = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ElementListeVariable>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.IValDicoService), "ChargerListeElementsListeVariable", __inline_arg_codeListe)));
                        return __callResult;
                    }
                    catch (System.Exception __methodCallException)
                    {
                        if (this.OnExceptionCall(__methodCallException, __methodCallCount))
                        {
                            __methodCallCount = (__methodCallCount + 1);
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
                this.AfterCall("ChargerListeElementsListeVariable");
            }
        }

        /// <summary>
        /// Sends three strings in the order socie, baseGC, baseInd. Because all three are declared
        /// as string, only their position distinguishes them on the way to CallMethod.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult DefusionnerDossierGCValDico(string socie, string baseGC, string baseInd)
        {
            this.BeforeCall("DefusionnerDossierGCValDico");
            try
            {
                int __methodCallCount = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter __inline_arg_socie = new Lanlavik.ServiceModel.SingleChannelCallParameter(socie, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter __inline_arg_baseGC = new Lanlavik.ServiceModel.SingleChannelCallParameter(baseGC, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter __inline_arg_baseInd = new Lanlavik.ServiceModel.SingleChannelCallParameter(baseInd, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The three wrappers are passed in the same order as the method
                        // parameters; reordering them here would change what the remote side
                        // receives.
                        Lanlavik.Data.BusinessResult __callResult = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.IValDicoService), "DefusionnerDossierGCValDico", __inline_arg_socie, __inline_arg_baseGC, __inline_arg_baseInd)));
                        return __callResult;
                    }
                    catch (System.Exception __methodCallException)
                    {
                        if (this.OnExceptionCall(__methodCallException, __methodCallCount))
                        {
                            __methodCallCount = (__methodCallCount + 1);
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
                this.AfterCall("DefusionnerDossierGCValDico");
            }
        }

        /// <summary>
        /// Sends a single socie string and returns only the non-generic BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult NettoyerTableValuesParSocie(string socie)
        {
            this.BeforeCall("NettoyerTableValuesParSocie");
            try
            {
                int __methodCallCount = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter __inline_arg_socie = new Lanlavik.ServiceModel.SingleChannelCallParameter(socie, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult __callResult = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.IValDicoService), "NettoyerTableValuesParSocie", __inline_arg_socie)));
                        return __callResult;
                    }
                    catch (System.Exception __methodCallException)
                    {
                        if (this.OnExceptionCall(__methodCallException, __methodCallCount))
                        {
                            __methodCallCount = (__methodCallCount + 1);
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
                this.AfterCall("NettoyerTableValuesParSocie");
            }
        }

        /// <summary>
        /// Same shape as NettoyerTableValuesParSocie, one socie string and a non-generic result,
        /// but under its own operation name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerGuidInvalidesDicoAssociesParSocie(string socie)
        {
            this.BeforeCall("SupprimerGuidInvalidesDicoAssociesParSocie");
            try
            {
                int __methodCallCount = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter __inline_arg_socie = new Lanlavik.ServiceModel.SingleChannelCallParameter(socie, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // This name string is the only thing telling CallMethod which of the two
                        // socie operations to run.
                        Lanlavik.Data.BusinessResult __callResult = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.IValDicoService), "SupprimerGuidInvalidesDicoAssociesParSocie", __inline_arg_socie)));
                        return __callResult;
                    }
                    catch (System.Exception __methodCallException)
                    {
                        if (this.OnExceptionCall(__methodCallException, __methodCallCount))
                        {
                            __methodCallCount = (__methodCallCount + 1);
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
                // The last operation of the proxy closes its call the same way as the others, once
                // per call and after any retries.
                this.AfterCall("SupprimerGuidInvalidesDicoAssociesParSocie");
            }
        }
    }
}
