/*
 * Client-side proxy for the contract service. It forwards each contract, vehicle, establishment
 * and preference operation over a single channel. Arguments are packed into
 * SingleChannelCallParameter slots and handed to the inherited CallMethod, together with the
 * IContratService type and an operation name. Every method has the same shape: BeforeCall with the
 * C# method name, a retry loop around the remote call, then AfterCall in a finally block. Out
 * arguments are reset to default at the top of each attempt, sent in slots marked Out, and copied
 * back from those slots after the call. Overloads are told apart on the wire by distinct operation
 * names, but BeforeCall and AfterCall still receive the shared C# name.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    ///     IContratService_Proxy
    /// </summary>
    public class IContratService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService, global::Lanlavik.ServiceModel.IServiceBase,
                                                 global::Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<global::Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat>,
                                                             global::Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceComptaService<global::Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.PrefContrat>
    {
        /// <summary>
        /// Initializes a new instance of the IContratService_Proxy class.
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="serviceProvider"></param>
        /// <param name="clientContext"></param>
        public IContratService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        /// <summary>
        /// Opération principale pour le chargement d'un contrat avec possibilité de gérer un chargement d'un contrat spécifique pour de l'import
        /// </summary>
        /// <param name="idContrat">identifiant du contrat à charger</param>
        /// <param name="criteresEtendue">indique les données supplémentaires à remonter ou non</param>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="idExercice">Identifiant de l'exercice N</param>
        /// <param name="businessResult"></param>
        public virtual global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat ChargerContrat(System.Guid idContrat, global::Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat criteresEtendue, System.Guid dossierId, System.Nullable<System.Guid> idExercice, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            // BeforeCall runs once per public call, before the retry loop and outside the try. If
            // it throws, no request is sent and the AfterCall in the finally below is never
            // reached.
            this.BeforeCall("ChargerContrat");
            // This outer try exists only to pair with the finally that calls AfterCall. Retries
            // happen inside it, so a call that needs three attempts still produces one BeforeCall
            // and one AfterCall.
            try
            {
                // Counts the failures that have already been retried. The first failure is
                // reported to OnExceptionCall with 0, the second with 1, and so on. The handler
                // therefore always sees how many extra attempts were made before the current one.
                int retriesCount = 0;
                // The loop has no bound of its own. It ends only through the return after a
                // successful call, or through the rethrow when OnExceptionCall returns false.
                for (;;)
                {
                    try
                    {
                        // The out parameter is read on the parameter4 line as the starting value
                        // of its slot, so C# requires it to be assigned first. Resetting it on
                        // every pass also keeps a value from a failed attempt out of the next one.
                        businessResult = default(global::Lanlavik.Data.BusinessResult);
                        // Slots are rebuilt on every attempt, in the order of the method's own
                        // arguments: contract identifier, criteria, folder identifier, optional
                        // fiscal-year identifier, then the out slot. Each value travels with its
                        // declared type, for example Nullable<Guid> for idExercice even when it
                        // holds no value.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idContrat, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(criteresEtendue, typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(System.Nullable<System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The Out modifier marks this slot as one whose Value is read back after
                        // the call. It starts out holding the default assigned above.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The interface type plus the operation name select the remote operation.
                        // This overload sends "ChargerContrat", while the overload that also
                        // returns a visa sends a different name, which is how the two stay
                        // distinct on the wire.
                        object methodResult = this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "ChargerContrat", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    parameter0,
                                    parameter1,
                                    parameter2,
                                    parameter3,
                                    parameter4});
                        // The business result comes from the Out slot, not from methodResult. It
                        // is copied before the return so that both outputs come from the same
                        // successful attempt.
                        businessResult = ((global::Lanlavik.Data.BusinessResult)(parameter4.Value));
                        // A null methodResult casts to a null Contrat. An object of another type
                        // would throw InvalidCastException here, inside the try, and would go
                        // through OnExceptionCall like a channel error.
                        return ((global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat)(methodResult));
                    }
                    catch (global::System.Exception ex)
                    {
                        // The caught exception and the retry count go to OnExceptionCall, and a
                        // true answer means another attempt with freshly built slots. For example,
                        // the first failure passes 0; if the handler answers true and the second
                        // attempt also fails, it passes 1.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            // Incremented before continue, so the next failure reports one more
                            // retry than this one did.
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // The bare throw rethrows the original exception with its stack trace
                        // intact. Control then passes through the finally, so AfterCall still
                        // runs.
                        throw;
                    }
                }
            }
            finally
            {
                // AfterCall receives the same name as BeforeCall, so each pair brackets exactly
                // one public call whatever the number of attempts.
                this.AfterCall("ChargerContrat");
            }
        }
        /// <summary>
        /// Opération principale pour le chargement d'un contrat avec possibilité de gérer un chargement d'un contrat spécifique pour de l'import
        /// </summary>
        /// <param name="idContrat">identifiant du contrat à charger</param>
        /// <param name="criteresEtendue">indique les données supplémentaires à remonter ou non</param>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="idExercice">Identifiant de l'exercice N</param>
        /// <param name="contrat"></param>
        /// <param name="visa"></param>
        /// <param name="businessResult"></param>
        public virtual void ChargerContrat(System.Guid idContrat, global::Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat criteresEtendue, System.Guid dossierId, System.Nullable<System.Guid> idExercice, out global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat contrat, out global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite visa, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            // This overload passes the same name "ChargerContrat" as the one above. BeforeCall and
            // AfterCall therefore cannot tell the two apart; only the operation name given to
            // CallMethod differs.
            this.BeforeCall("ChargerContrat");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // All three out parameters are reset before any slot is built, because
                        // each one is read as the starting value of its Out slot below.
                        contrat = default(global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat);
                        visa = default(global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite);
                        businessResult = default(global::Lanlavik.Data.BusinessResult);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idContrat, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(criteresEtendue, typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(System.Nullable<System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Three Out slots follow the four inputs: contract, visa, then business
                        // result. The method is void, so these slots are the only channel for
                        // results.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contrat, typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter5 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(visa, typeof(global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter6 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // Sent as "ChargerContratAvecVisa", and the return value of CallMethod is
                        // discarded. The call goes through base.CallMethod, which binds to the
                        // base-class implementation directly; if CallMethod is virtual, an
                        // override in a class derived from this proxy is skipped here but honoured
                        // by the this.CallMethod calls of the value-returning methods.
                        base.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "ChargerContratAvecVisa", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    parameter0,
                                    parameter1,
                                    parameter2,
                                    parameter3,
                                    parameter4,
                                    parameter5,
                                    parameter6});
                        // Each slot Value is cast to its declared type. A null Value gives a null
                        // contract or visa without error; a Value of another type throws inside
                        // the try.
                        contrat = ((global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat)(parameter4.Value));
                        visa = ((global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite)(parameter5.Value));
                        businessResult = ((global::Lanlavik.Data.BusinessResult)(parameter6.Value));
                        // The explicit return is what leaves the endless loop. Without it, control
                        // would fall to the end of the try and the loop would send the request
                        // again.
                        return;
                    }
                    catch (global::System.Exception ex)
                    {
                        // When the handler allows a retry, the three out parameters are reset
                        // again at the top of the try before new slots are built.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrowing here leaves the out parameters holding whatever was last
                        // assigned, which is the default set at the start of the failed attempt
                        // unless the failure came after the read-back.
                        throw;
                    }
                }
            }
            finally
            {
                // The label "ChargerContrat" is shared with the other overload, as it was for
                // BeforeCall.
                this.AfterCall("ChargerContrat");
            }
        }
        /// <summary>
        /// Charge le contrat dont le numéro est immédiatement supérieur à celui passé en paramètre, pour le compte comptable spécifié
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="idExercice"></param>
        /// <param name="numeroContrat"></param>
        /// <param name="numeroCompteComptable"></param>
        /// <param name="criteresEtendue"></param>
        /// <param name="businessResult"></param>
        public virtual global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat ChargerContratSuivantNumeroCompteComptableIndividualise(System.Guid dossierId, System.Guid idExercice, string numeroContrat, string numeroCompteComptable, global::Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat criteresEtendue, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            // Unlike the overloaded methods, this method's name matches the operation name it
            // sends, so BeforeCall, AfterCall and the wire all use the same string.
            this.BeforeCall("ChargerContratSuivantNumeroCompteComptableIndividualise");
            try
            {
                // Local to this call, so concurrent calls on the same proxy each keep their own
                // count.
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // Only one out parameter here, reset for the same definite-assignment
                        // reason as in the other methods.
                        businessResult = default(global::Lanlavik.Data.BusinessResult);
                        // The folder and fiscal-year identifiers come first here, whereas
                        // ChargerContrat takes the contract identifier first and the folder third.
                        // Argument order must be matched per operation, since adjacent Guid
                        // parameters compile in either order.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The contract number and account number are plain strings passed as
                        // given. The proxy does no check for null, empty or whitespace values, so
                        // whatever is supplied reaches the remote side typed as string.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(numeroContrat, typeof(string), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(numeroCompteComptable, typeof(string), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The criteria value is sent as the EnumCriteresEtendueContrat type,
                        // including combinations or values outside the named members if the caller
                        // passes them.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(criteresEtendue, typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter5 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // Six slots are sent in the order of the method signature. The Contrat
                        // result comes back as the return value of CallMethod rather than through
                        // an Out slot.
                        object methodResult = this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "ChargerContratSuivantNumeroCompteComptableIndividualise", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    parameter0,
                                    parameter1,
                                    parameter2,
                                    parameter3,
                                    parameter4,
                                    parameter5});
                        // parameter5 is the only Out slot in this call, so it is the one read
                        // back.
                        businessResult = ((global::Lanlavik.Data.BusinessResult)(parameter5.Value));
                        // When the remote side finds nothing, a null methodResult becomes a null
                        // Contrat; the proxy adds no not-found signal of its own.
                        return ((global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat)(methodResult));
                    }
                    catch (global::System.Exception ex)
                    {
                        // Decides between retrying and giving up, with the same counting as the
                        // other methods.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Exceptions the handler declines leave this method unchanged, including
                        // any raised by the casts above.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs after every outcome of the loop: a successful return, or an exception
                // leaving it.
                this.AfterCall("ChargerContratSuivantNumeroCompteComptableIndividualise");
            }
        }
        /// <summary>
        /// Charge la liste des contrats sans la liste des échéances
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="idExercice"></param>
        /// <param name="criteresEtendue"></param>
        /// <param name="businessResult"></param>
        public virtual System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat> ChargerListeContrat(System.Guid dossierId, System.Nullable<System.Guid> idExercice, global::Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat criteresEtendue, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            // Marks the start of a list load; the matching AfterCall is in the finally.
            this.BeforeCall("ChargerListeContrat");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // Reset each pass before the slot below reads it.
                        businessResult = default(global::Lanlavik.Data.BusinessResult);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // idExercice is nullable here, whereas
                        // ChargerContratSuivantNumeroCompteComptableIndividualise requires a Guid.
                        // A null is sent as a Nullable<Guid> without value rather than being
                        // replaced by the proxy.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(System.Nullable<System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(criteresEtendue, typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The Out slot is last, after the three inputs, and is read back by
                        // reference to this slot object.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The list comes back as the return value of CallMethod and is cast below.
                        object methodResult = this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "ChargerListeContrat", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    parameter0,
                                    parameter1,
                                    parameter2,
                                    parameter3});
                        // Copied before the return so that the caller receives the business result
                        // of the attempt that produced the list.
                        businessResult = ((global::Lanlavik.Data.BusinessResult)(parameter3.Value));
                        // A null result stays null; the proxy does not substitute an empty list. A
                        // returned object that is not a List<Contrat> would throw
                        // InvalidCastException inside the try.
                        return ((System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat>)(methodResult));
                    }
                    catch (global::System.Exception ex)
                    {
                        // A failure of the list load is retried only if the handler agrees.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrown as is when no retry is granted.
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the BeforeCall issued for this list load.
                this.AfterCall("ChargerListeContrat");
            }
        }
        /// <summary>
        /// Charge  des contrat concernés par la Taxe sur les véhicules de société
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="dateDeclaration"></param>
        /// <param name="br"></param>
        public virtual System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat> ChargerInformationsVehiculesSoumisTVS(System.Guid dossierId, System.Nullable<System.DateTime> dateDeclaration, out global::Lanlavik.Data.BusinessResult br)
        {
            // The out parameter of this method is named br, but it follows the same reset, send
            // and read-back steps as businessResult elsewhere.
            this.BeforeCall("ChargerInformationsVehiculesSoumisTVS");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // br must be assigned here because the next slot reads it as its starting
                        // value.
                        br = default(global::Lanlavik.Data.BusinessResult);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The declaration date is optional; a null is sent as a Nullable<DateTime>
                        // without value, with no date defaulted by the proxy.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dateDeclaration, typeof(System.Nullable<System.DateTime>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // Three slots: folder, optional date, then the Out slot for br.
                        object methodResult = this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "ChargerInformationsVehiculesSoumisTVS", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    parameter0,
                                    parameter1,
                                    parameter2});
                        // br is read from parameter2, which holds the index of its slot in this
                        // shorter call.
                        br = ((global::Lanlavik.Data.BusinessResult)(parameter2.Value));
                        // The result has the same List<Contrat> shape as ChargerListeContrat, with
                        // the same null pass-through.
                        return ((System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat>)(methodResult));
                    }
                    catch (global::System.Exception ex)
                    {
                        // Retry handling identical to the other methods, counted from zero for
                        // this call alone.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Exceptions not retried leave with their original stack trace.
                        throw;
                    }
                }
            }
            finally
            {
                // Paired with the BeforeCall above under the same name.
                this.AfterCall("ChargerInformationsVehiculesSoumisTVS");
            }
        }
        /// <summary>
        /// Charge la liste des véhicules au sein des contrats permettant de faire une maj grille véhicule
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="criteresEtendue"></param>
        /// <param name="businessResult"></param>
        public virtual System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat> ChargerListeVehicule(System.Guid dossierId, global::Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat criteresEtendue, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            // Brackets the vehicle-list load.
            this.BeforeCall("ChargerListeVehicule");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // Reset for the same reason as the other out parameters.
                        businessResult = default(global::Lanlavik.Data.BusinessResult);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Only a folder and criteria are sent here, with no fiscal-year
                        // identifier, unlike ChargerListeContrat.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(criteresEtendue, typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The result is again a list of Contrat objects rather than a dedicated
                        // vehicle type.
                        object methodResult = this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "ChargerListeVehicule", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    parameter0,
                                    parameter1,
                                    parameter2});
                        // Copied from the third slot, which is the Out slot in this call.
                        businessResult = ((global::Lanlavik.Data.BusinessResult)(parameter2.Value));
                        // A null result passes through as a null list.
                        return ((System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat>)(methodResult));
                    }
                    catch (global::System.Exception ex)
                    {
                        // Each retry rebuilds all three slots from the same arguments.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrows when the handler refuses a retry.
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the vehicle-list call.
                this.AfterCall("ChargerListeVehicule");
            }
        }
        /// <summary>
        /// Charge tous les contrats avec les échéances dont les identifiants existent dans la liste passée en paramètre.
        /// </summary>
        /// <param name="listIdContrat">Liste d'identifiants de contrat à charger.</param>
        /// <param name="criteresEtendue">Charger les comptes complets, les données de gestion commerciale, les visas ...</param>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="idExercice">Identifiant de l'exercice.</param>
        /// <param name="businessResult">businessResult.</param>
        public virtual System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat> ChargerListeContratCompletSelonListeUid(System.Collections.Generic.HashSet<System.Guid> listIdContrat, global::Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat criteresEtendue, System.Guid dossierId, System.Guid idExercice, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            // Brackets a load driven by an explicit set of contract identifiers.
            this.BeforeCall("ChargerListeContratCompletSelonListeUid");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // Reset before the Out slot reads it.
                        businessResult = default(global::Lanlavik.Data.BusinessResult);
                        // The same HashSet instance is given to a new slot on every attempt, and a
                        // HashSet cannot hold duplicate identifiers, so each identifier appears at
                        // most once in the request. An empty or null set is passed unchanged; the
                        // proxy does not short-circuit it.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listIdContrat, typeof(System.Collections.Generic.HashSet<System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(criteresEtendue, typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The folder and fiscal-year identifiers follow the set and the criteria
                        // here; idExercice is a plain Guid, so a value is always sent for it.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // Five slots: identifier set, criteria, folder, fiscal year, Out business
                        // result.
                        object methodResult = this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "ChargerListeContratCompletSelonListeUid", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    parameter0,
                                    parameter1,
                                    parameter2,
                                    parameter3,
                                    parameter4});
                        // Read from parameter4, the Out slot of this call.
                        businessResult = ((global::Lanlavik.Data.BusinessResult)(parameter4.Value));
                        // The returned list is not matched against the identifier set by the
                        // proxy, so its order and size are whatever the remote side returns.
                        return ((System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat>)(methodResult));
                    }
                    catch (global::System.Exception ex)
                    {
                        // Retries resend the whole identifier set, not just the part that may have
                        // failed.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrows with the original stack trace.
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the call opened above.
                this.AfterCall("ChargerListeContratCompletSelonListeUid");
            }
        }
        /// <summary>
        /// Enregistrement d'une liste de contrats
        /// </summary>
        /// <param name="contrats"></param>
        /// <param name="idExercice"></param>
        /// <param name="criteresEtendue"></param>
        /// <param name="businessResult"></param>
        public virtual void EnregistrerContrats(System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat> contrats, System.Nullable<System.Guid> idExercice, global::Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat criteresEtendue, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            // Brackets a save of several contracts.
            this.BeforeCall("EnregistrerContrats");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // Reset on each pass so a retry does not start from the previous attempt's
                        // result.
                        businessResult = default(global::Lanlavik.Data.BusinessResult);
                        // The list is sent as one value, so all contracts travel in a single
                        // request. A retry sends the whole list again in a new request.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contrats, typeof(System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(System.Nullable<System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The criteria are sent for the save as well as for loads.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(criteresEtendue, typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // A void remote operation called through base.CallMethod; its return value
                        // is not used, and the business result is the only output.
                        base.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "EnregistrerContrats", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    parameter0,
                                    parameter1,
                                    parameter2,
                                    parameter3});
                        // The only information the caller gets back about the save.
                        businessResult = ((global::Lanlavik.Data.BusinessResult)(parameter3.Value));
                        // Leaves the loop after a successful save; without it the same save would
                        // be sent again.
                        return;
                    }
                    catch (global::System.Exception ex)
                    {
                        // Whether a failed save is retried is left entirely to OnExceptionCall.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrown unchanged when no retry is allowed.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs once, after the save has succeeded or failed for good.
                this.AfterCall("EnregistrerContrats");
            }
        }
        /// <summary>
        /// Enregistrement d'une liste de contrats
        /// </summary>
        /// <param name="contrats"></param>
        /// <param name="infoClotureContrats"></param>
        /// <param name="listeBr"></param>
        public virtual void EnregistrerContratsImport(System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat> contrats, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Contrat.InfoClotureContrat> infoClotureContrats, out System.Collections.Generic.Dictionary<System.Guid, global::Lanlavik.Data.BusinessResult> listeBr)
        {
            // Brackets an import save, which reports per-entry results instead of a single one.
            this.BeforeCall("EnregistrerContratsImport");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // The out value is a Dictionary<Guid, BusinessResult>, reset to null
                        // before each attempt; it is read below as the starting value of the Out
                        // slot.
                        listeBr = default(System.Collections.Generic.Dictionary<System.Guid, global::Lanlavik.Data.BusinessResult>);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contrats, typeof(System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Closing information is sent as a second list next to the contracts. The
                        // proxy does not check that the two lists line up or that either one is
                        // non-null.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(infoClotureContrats, typeof(System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Contrat.InfoClotureContrat>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeBr, typeof(System.Collections.Generic.Dictionary<System.Guid, global::Lanlavik.Data.BusinessResult>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // Three slots: contracts, closing information, then the Out dictionary.
                        // There is no single business result for this operation.
                        base.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "EnregistrerContratsImport", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    parameter0,
                                    parameter1,
                                    parameter2});
                        // The dictionary comes back from the Out slot; a null Value gives a null
                        // dictionary, so callers see no entries rather than an empty dictionary.
                        listeBr = ((System.Collections.Generic.Dictionary<System.Guid, global::Lanlavik.Data.BusinessResult>)(parameter2.Value));
                        // Ends the loop after the import call returns.
                        return;
                    }
                    catch (global::System.Exception ex)
                    {
                        // A retry resubmits both lists in full.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrows with the original stack trace.
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the import call.
                this.AfterCall("EnregistrerContratsImport");
            }
        }
        /// <summary>
        /// Enregistrement d'un contrat
        /// </summary>
        /// <param name="contrat"></param>
        /// <param name="idExercice"></param>
        /// <param name="criteresEtendue"></param>
        /// <param name="businessResult"></param>
        public virtual void EnregistrerContrat(global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat contrat, System.Nullable<System.Guid> idExercice, global::Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat criteresEtendue, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            // Reports "EnregistrerContrat", the name shared with the overload that also returns
            // the saved contract.
            this.BeforeCall("EnregistrerContrat");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // Reset before the Out slot reads it.
                        businessResult = default(global::Lanlavik.Data.BusinessResult);
                        // The contract is sent as a single value; this overload returns no updated
                        // copy of it.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contrat, typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(System.Nullable<System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(criteresEtendue, typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // Sent as "EnregistrerContrat1"; the other overload sends
                        // "EnregistrerContrat2". These distinct wire names are what let the remote
                        // side tell two same-named C# methods apart.
                        base.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "EnregistrerContrat1", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    parameter0,
                                    parameter1,
                                    parameter2,
                                    parameter3});
                        // The business result is the only output of this overload.
                        businessResult = ((global::Lanlavik.Data.BusinessResult)(parameter3.Value));
                        // Explicit exit from the otherwise endless loop.
                        return;
                    }
                    catch (global::System.Exception ex)
                    {
                        // The retry count restarts at zero on each public call, not for each
                        // overload.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrows the caught exception.
                        throw;
                    }
                }
            }
            finally
            {
                // Same label as the other overload, so the two are indistinguishable in AfterCall.
                this.AfterCall("EnregistrerContrat");
            }
        }
        /// <summary>
        /// Enregistrement d'un contrat
        /// </summary>
        /// <param name="contrat"></param>
        /// <param name="idExercice"></param>
        /// <param name="criteresEtendue"></param>
        /// <param name="contratOut"></param>
        /// <param name="businessResult"></param>
        public virtual void EnregistrerContrat(global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat contrat, System.Nullable<System.Guid> idExercice, global::Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat criteresEtendue, out global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat contratOut, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            // Shares the name "EnregistrerContrat" with the overload above.
            this.BeforeCall("EnregistrerContrat");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // contratOut is separate from the input contrat. It is reset here and
                        // filled only from the Out slot after a successful call.
                        contratOut = default(global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat);
                        businessResult = default(global::Lanlavik.Data.BusinessResult);
                        // The input contract goes in a None slot. The proxy never assigns back
                        // into it, so the saved version is visible only through contratOut.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contrat, typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(System.Nullable<System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(criteresEtendue, typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Two Out slots follow the three inputs: the saved contract, then the
                        // business result.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contratOut, typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // Sent as "EnregistrerContrat2".
                        base.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "EnregistrerContrat2", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    parameter0,
                                    parameter1,
                                    parameter2,
                                    parameter3,
                                    parameter4});
                        // A null Value gives a null contratOut even when the call itself
                        // succeeded.
                        contratOut = ((global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat)(parameter3.Value));
                        // Read from the last slot.
                        businessResult = ((global::Lanlavik.Data.BusinessResult)(parameter4.Value));
                        // Leaves the loop once both outputs are set.
                        return;
                    }
                    catch (global::System.Exception ex)
                    {
                        // A retry resends the original input contract, not a contract returned by
                        // a failed attempt.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrows when no retry is granted.
                        throw;
                    }
                }
            }
            finally
            {
                // Same shared label as the other overload.
                this.AfterCall("EnregistrerContrat");
            }
        }
        /// <summary>
        /// Ajout Evo 478. Permet de demander à des applications clientes d'enregistrer un contrat et de recevoir le même contrat avec les dates modifiées (premier et dernier jour du contrat).
        /// </summary>
        /// <param name="contrat">Contrat à modifier.</param>
        /// <param name="idExercice">Idenfiant de l'exercice.</param>
        /// <param name="criteresEtendue">Critères étendue du contrat.</param>
        /// <param name="contratOut">Contrat modifié avec le premier et dernier jour.</param>
        /// <param name="businessResult">Resultat du service.</param>
        public virtual void EnregistrerContratAvecRetourDatesModifs(global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat contrat, System.Guid idExercice, global::Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat criteresEtendue, out global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat contratOut, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            // BeforeCall gets the C# method name, not the short operation name "EC3" sent on the
            // wire below.
            this.BeforeCall("EnregistrerContratAvecRetourDatesModifs");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // Both out parameters are reset before their slots read them.
                        contratOut = default(global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat);
                        businessResult = default(global::Lanlavik.Data.BusinessResult);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contrat, typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // idExercice is a plain Guid here, whereas both EnregistrerContrat
                        // overloads accept a nullable one, so this method always sends a
                        // fiscal-year identifier.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(criteresEtendue, typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // contratOut receives the contract as returned by the remote side. The
                        // input contrat is not modified by the proxy.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contratOut, typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // Sent under the operation name "EC3", which differs from the C# name used
                        // for BeforeCall and AfterCall.
                        base.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "EC3", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    parameter0,
                                    parameter1,
                                    parameter2,
                                    parameter3,
                                    parameter4});
                        // The returned contract is read from the fourth slot; a null Value gives a
                        // null contratOut.
                        contratOut = ((global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat)(parameter3.Value));
                        // The business result comes from the fifth slot.
                        businessResult = ((global::Lanlavik.Data.BusinessResult)(parameter4.Value));
                        // Ends the loop after a successful call.
                        return;
                    }
                    catch (global::System.Exception ex)
                    {
                        // A retry sends the unchanged input contract again.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrown as is.
                        throw;
                    }
                }
            }
            finally
            {
                // Uses the C# name, matching BeforeCall rather than "EC3".
                this.AfterCall("EnregistrerContratAvecRetourDatesModifs");
            }
        }
        /// <summary>
        /// Supprimer un contrat à partir de son Identifiant
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="idContrat"></param>
        /// <param name="businessResult"></param>
        public virtual void SupprimerContrat(System.Guid dossierId, System.Guid idContrat, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            // Brackets a deletion.
            this.BeforeCall("SupprimerContrat");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // Reset before the Out slot reads it.
                        businessResult = default(global::Lanlavik.Data.BusinessResult);
                        // dossierId comes before idContrat. Both are Guids, so swapping them at a
                        // call site compiles, and the proxy cannot detect the mistake.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idContrat, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // A void operation; only the business result reports the outcome.
                        base.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "SupprimerContrat", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    parameter0,
                                    parameter1,
                                    parameter2});
                        // Read from the third slot.
                        businessResult = ((global::Lanlavik.Data.BusinessResult)(parameter2.Value));
                        // Exits after the delete call returns.
                        return;
                    }
                    catch (global::System.Exception ex)
                    {
                        // A retry sends the same delete request again.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrows when the handler declines.
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the deletion call.
                this.AfterCall("SupprimerContrat");
            }
        }
        /// <summary>
        /// Charge l'identifiant du contrat s'il existe à partir de son numero.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="numero"></param>
        /// <param name="businessResult"></param>
        public virtual System.Nullable<System.Guid> VerifierUniciteNumeroContrat(System.Guid dossierId, string numero, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            // Brackets a lookup by contract number.
            this.BeforeCall("VerifierUniciteNumeroContrat");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // Reset before the Out slot reads it.
                        businessResult = default(global::Lanlavik.Data.BusinessResult);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The number is sent as a string exactly as given, with no trimming or
                        // case change by the proxy.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(numero, typeof(string), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The identifier comes back as the return value of CallMethod.
                        object methodResult = this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "VerifierUniciteNumeroContrat", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    parameter0,
                                    parameter1,
                                    parameter2});
                        // Copied before the cast below.
                        businessResult = ((global::Lanlavik.Data.BusinessResult)(parameter2.Value));
                        // Casting to Nullable<Guid> turns a null methodResult into a Guid? with no
                        // value, and a boxed Guid into that value. This is how a number with no
                        // contract is distinguished from one that has a contract.
                        return ((System.Nullable<System.Guid>)(methodResult));
                    }
                    catch (global::System.Exception ex)
                    {
                        // Lookup failures are retried under the same rule as other calls.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrows the original exception.
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the lookup.
                this.AfterCall("VerifierUniciteNumeroContrat");
            }
        }
        /// <summary>
        /// Vérifie qu'un compte est bien lié à un contrat
        /// </summary>
        /// <param name="idCompteContrat">Identifiant du compte à vérifier</param>
        /// <param name="dossierId">Identifiant du dossier, utilisé pour vérifier que le compte est bien un compte du dossier et pour donc sécuriser le service appelant</param>
        /// <param name="businessResult">Résultat de l'exécution du service</param>
        public virtual bool EstCompteContratLieAContrat(System.Guid idCompteContrat, System.Guid dossierId, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            // Brackets a yes/no check.
            this.BeforeCall("EstCompteContratLieAContrat");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // Reset before the Out slot reads it.
                        businessResult = default(global::Lanlavik.Data.BusinessResult);
                        // The account identifier comes first and the folder second, which is the
                        // reverse of SupprimerContrat's order for its Guids.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idCompteContrat, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The answer comes back as the return value of CallMethod.
                        object methodResult = this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "EstCompteContratLieAContrat", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    parameter0,
                                    parameter1,
                                    parameter2});
                        // Read before the unboxing below.
                        businessResult = ((global::Lanlavik.Data.BusinessResult)(parameter2.Value));
                        // Unboxing to bool requires a boxed bool. A null methodResult throws
                        // NullReferenceException here, inside the try, so it reaches
                        // OnExceptionCall like any other failure.
                        return ((bool)(methodResult));
                    }
                    catch (global::System.Exception ex)
                    {
                        // A retry is decided exactly as for the other calls.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrows when no retry is granted.
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the check.
                this.AfterCall("EstCompteContratLieAContrat");
            }
        }
        /// <summary>
        /// Charge la liste des établissements pour un écran particulier, sans l'objet complet
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="br"></param>
        public virtual System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Contrat.EtablissementPourListe> ObtenirListeEtablissements(System.Guid dossierId, out global::Lanlavik.Data.BusinessResult br)
        {
            // Brackets the load of the establishment list.
            this.BeforeCall("ObtenirListeEtablissements");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // Reset before the Out slot reads it.
                        br = default(global::Lanlavik.Data.BusinessResult);
                        // Only the folder identifier is sent, so the Out slot is at position 1.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // Two slots in total.
                        object methodResult = this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "ObtenirListeEtablissements", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    parameter0,
                                    parameter1});
                        // Read from parameter1, the Out slot in this two-slot call.
                        br = ((global::Lanlavik.Data.BusinessResult)(parameter1.Value));
                        // The result type is EtablissementPourListe rather than Contrat; a null
                        // result stays null.
                        return ((System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Contrat.EtablissementPourListe>)(methodResult));
                    }
                    catch (global::System.Exception ex)
                    {
                        // Retry rule unchanged.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrows with the original stack trace.
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the call.
                this.AfterCall("ObtenirListeEtablissements");
            }
        }
        /// <summary>
        /// Obtient le dernier numéro d'odre du contrat pour le compte contrat passé en paramètre
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="idCompteContrat"></param>
        /// <param name="br"></param>
        public virtual System.Nullable<int> ObtenirDernierNumeroOrdreContrat(System.Guid dossierId, System.Guid idCompteContrat, out global::Lanlavik.Data.BusinessResult br)
        {
            // Brackets the read of the last order number.
            this.BeforeCall("ObtenirDernierNumeroOrdreContrat");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // Reset before the Out slot reads it.
                        br = default(global::Lanlavik.Data.BusinessResult);
                        // Folder then contract-account identifier, the same order as
                        // ObtenirProchainNumeroOrdreContrat.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idCompteContrat, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The number comes back as the return value.
                        object methodResult = this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "ObtenirDernierNumeroOrdreContrat", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    parameter0,
                                    parameter1,
                                    parameter2});
                        // Copied before the cast.
                        br = ((global::Lanlavik.Data.BusinessResult)(parameter2.Value));
                        // The Nullable<int> cast lets a null methodResult become an int? with no
                        // value, unlike the next method, whose plain int cannot represent absence.
                        return ((System.Nullable<int>)(methodResult));
                    }
                    catch (global::System.Exception ex)
                    {
                        // Same retry handling.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrows.
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the call.
                this.AfterCall("ObtenirDernierNumeroOrdreContrat");
            }
        }
        /// <summary>
        /// Obtient le prochain numéro d'ordre du contrat pour le compte contrat passé en paramètre
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="idCompteContrat"></param>
        /// <param name="br"></param>
        public virtual int ObtenirProchainNumeroOrdreContrat(System.Guid dossierId, System.Guid idCompteContrat, out global::Lanlavik.Data.BusinessResult br)
        {
            // Brackets the read of the next order number.
            this.BeforeCall("ObtenirProchainNumeroOrdreContrat");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // Reset before the Out slot reads it.
                        br = default(global::Lanlavik.Data.BusinessResult);
                        // Same two identifiers, in the same order, as the last-number method.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idCompteContrat, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The number comes back as the return value.
                        object methodResult = this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "ObtenirProchainNumeroOrdreContrat", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    parameter0,
                                    parameter1,
                                    parameter2});
                        // Copied before the unboxing below.
                        br = ((global::Lanlavik.Data.BusinessResult)(parameter2.Value));
                        // Unboxing to int requires a boxed int. A null methodResult throws
                        // NullReferenceException inside the try, where it is handled like a
                        // channel failure, because an int cannot hold null the way the int? of
                        // ObtenirDernierNumeroOrdreContrat can.
                        return ((int)(methodResult));
                    }
                    catch (global::System.Exception ex)
                    {
                        // Retry decision as elsewhere.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrows.
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the call.
                this.AfterCall("ObtenirProchainNumeroOrdreContrat");
            }
        }
        /// <summary>
        /// Obtient la date du premier contrat gardé en mémoire
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="br"></param>
        public virtual System.Nullable<System.DateTime> ObtenirDatePremierContrat(System.Guid dossierId, out global::Lanlavik.Data.BusinessResult br)
        {
            // Brackets the read of a single date for the folder.
            this.BeforeCall("ObtenirDatePremierContrat");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // Reset before the Out slot reads it.
                        br = default(global::Lanlavik.Data.BusinessResult);
                        // Only the folder is sent; the Out slot is at position 1.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The date comes back as the return value.
                        object methodResult = this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "ObtenirDatePremierContrat", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    parameter0,
                                    parameter1});
                        // Read from the second of two slots.
                        br = ((global::Lanlavik.Data.BusinessResult)(parameter1.Value));
                        // A null methodResult becomes a DateTime? with no value; a boxed DateTime
                        // becomes that value.
                        return ((System.Nullable<System.DateTime>)(methodResult));
                    }
                    catch (global::System.Exception ex)
                    {
                        // Retry rule unchanged.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrows.
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the call.
                this.AfterCall("ObtenirDatePremierContrat");
            }
        }
        /// <summary>
        /// Obtient la date de la dernière facture comptabilisée du contrat passé en paramètre
        /// </summary>
        /// <param name="idContrat"></param>
        /// <param name="dossierId"></param>
        /// <param name="br"></param>
        public virtual System.Nullable<System.DateTime> ObtenirDerniereDateFactureComptabilisee(System.Guid idContrat, System.Guid dossierId, out global::Lanlavik.Data.BusinessResult br)
        {
            // Brackets the read of a per-contract date.
            this.BeforeCall("ObtenirDerniereDateFactureComptabilisee");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // Reset before the Out slot reads it.
                        br = default(global::Lanlavik.Data.BusinessResult);
                        // The contract identifier comes before the folder identifier here, the
                        // reverse of SupprimerContrat. Both are Guids, so the order is not checked
                        // by the compiler.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idContrat, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The date comes back as the return value.
                        object methodResult = this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "ObtenirDerniereDateFactureComptabilisee", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    parameter0,
                                    parameter1,
                                    parameter2});
                        // Read from the third slot.
                        br = ((global::Lanlavik.Data.BusinessResult)(parameter2.Value));
                        // A contract with no date yields a DateTime? with no value when the remote
                        // side returns null.
                        return ((System.Nullable<System.DateTime>)(methodResult));
                    }
                    catch (global::System.Exception ex)
                    {
                        // Retry rule unchanged.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrows.
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the call.
                this.AfterCall("ObtenirDerniereDateFactureComptabilisee");
            }
        }
        /// <summary>
        /// Modifier le statut des échéances contrats (TimerManager)
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="idExercice"></param>
        /// <param name="listeIdContrat"></param>
        /// <param name="dateReference"></param>
        /// <param name="businessResult"></param>
        public virtual void ModifierStatutEcheancesContrats(System.Guid dossierId, System.Guid idExercice, System.Collections.Generic.HashSet<System.Guid> listeIdContrat, System.DateTime dateReference, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            // Brackets a status update over a set of contracts.
            this.BeforeCall("ModifierStatutEcheancesContrats");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // Reset before the Out slot reads it.
                        businessResult = default(global::Lanlavik.Data.BusinessResult);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // idExercice is required here, as a plain Guid.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The identifier set is a HashSet, so no identifier is sent twice; the
                        // proxy passes an empty or null set unchanged.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeIdContrat, typeof(System.Collections.Generic.HashSet<System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The reference date is a non-nullable DateTime, so a value is always
                        // sent; the proxy does not adjust its time part or kind.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dateReference, typeof(System.DateTime), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // A void operation with five slots; only the business result returns.
                        base.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "ModifierStatutEcheancesContrats", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    parameter0,
                                    parameter1,
                                    parameter2,
                                    parameter3,
                                    parameter4});
                        // Read from the fifth slot.
                        businessResult = ((global::Lanlavik.Data.BusinessResult)(parameter4.Value));
                        // Exits after the update call returns.
                        return;
                    }
                    catch (global::System.Exception ex)
                    {
                        // A retry resends the same identifier set and reference date.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrows.
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the update call.
                this.AfterCall("ModifierStatutEcheancesContrats");
            }
        }
        /// <summary>
        /// Passer le statut auto des échéances à faux si " is null" entre deux date et lock si contrat lock (TimerManager)
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="DateDebut"></param>
        /// <param name="DateFin"></param>
        /// <param name="businessResult"></param>
        public virtual void AnnulerComptabilisationAutomatiqueEcheancesContrats(System.Guid dossierId, System.DateTime DateDebut, System.DateTime DateFin, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            // Brackets an operation over a date range.
            this.BeforeCall("AnnulerComptabilisationAutomatiqueEcheancesContrats");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // Reset before the Out slot reads it.
                        businessResult = default(global::Lanlavik.Data.BusinessResult);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // DateDebut and DateFin are sent in that order. The proxy does not check
                        // that the start is not after the end; both are required DateTime values.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(DateDebut, typeof(System.DateTime), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(DateFin, typeof(System.DateTime), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // A void operation with four slots.
                        base.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "AnnulerComptabilisationAutomatiqueEcheancesContrats", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    parameter0,
                                    parameter1,
                                    parameter2,
                                    parameter3});
                        // Read from the fourth slot.
                        businessResult = ((global::Lanlavik.Data.BusinessResult)(parameter3.Value));
                        // Exits after the call returns.
                        return;
                    }
                    catch (global::System.Exception ex)
                    {
                        // A retry resends the same range.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrows.
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the call.
                this.AfterCall("AnnulerComptabilisationAutomatiqueEcheancesContrats");
            }
        }
        /// <summary>
        /// Part of the preference-value interface for CO_PrefContrat. The result is returned as a
        /// BusinessResult wrapper instead of through an out parameter, so there is nothing to reset
        /// and no Out slot. It is sent as "ChargerAggregatPreferenceValeurContexte".
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<global::Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat>> ChargerAggregatPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            // Both ChargerAggregatPreferenceValeur overloads report this same name.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            try
            {
                // Counted per call, starting at zero.
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // Context then concept identifier, with no Out slot.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The return value of CallMethod is cast and returned directly. A null
                        // result becomes a null BusinessResult, and a wrong type throws inside the
                        // try.
                        return ((global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<global::Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat>>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "ChargerAggregatPreferenceValeurContexte", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                parameter0,
                                parameter1})));
                    }
                    catch (global::System.Exception ex)
                    {
                        // Retry rule unchanged.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrows.
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the call.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }
        /// <summary>
        /// Adds an optional mask identifier and is sent as
        /// "ChargerAggregatPreferenceValeurContexteMasque". A null idMasque is sent as an int? with
        /// no value.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<global::Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat>> ChargerAggregatPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            // The same label as the overload without the mask.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // Context, concept, then mask, in signature order.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Cast and returned directly, the same way as the other overload.
                        return ((global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<global::Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat>>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "ChargerAggregatPreferenceValeurContexteMasque", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                parameter0,
                                parameter1,
                                parameter2})));
                    }
                    catch (global::System.Exception ex)
                    {
                        // Retry rule unchanged.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrows.
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the call.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }
        /// <summary>
        /// The first of four ChargerSynthesePreferenceValeur overloads. It takes only the concept
        /// identifier and is sent as "ChargerSynthesePreferenceValeur", the only overload whose
        /// wire name equals the C# name.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat> ChargerSynthesePreferenceValeur(System.Guid idConcept)
        {
            // All four overloads report this same name.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // A single slot with no Out modifier.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The result type is a BusinessResult of CO_PrefContrat itself, not an
                        // aggregate.
                        return ((global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "ChargerSynthesePreferenceValeur", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                parameter0})));
                    }
                    catch (global::System.Exception ex)
                    {
                        // Retry rule unchanged.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrows.
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the call.
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        /// <summary>
        /// Concept plus optional mask, sent as "ChargerSynthesePreferenceValeurMasque".
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque)
        {
            // The label is shared with the other three overloads.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // Concept first, then mask; there is no context in this overload.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Cast and returned directly.
                        return ((global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "ChargerSynthesePreferenceValeurMasque", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                parameter0,
                                parameter1})));
                    }
                    catch (global::System.Exception ex)
                    {
                        // Retry rule unchanged.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrows.
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the call.
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        /// <summary>
        /// Context plus concept, sent as "ChargerSynthesePreferenceValeurContexte".
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat> ChargerSynthesePreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            // The label is shared with the other three overloads.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // Context first, then concept.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Cast and returned directly.
                        return ((global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "ChargerSynthesePreferenceValeurContexte", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                parameter0,
                                parameter1})));
                    }
                    catch (global::System.Exception ex)
                    {
                        // Retry rule unchanged.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrows.
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the call.
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        /// <summary>
        /// Context, concept and optional mask, sent as
        /// "ChargerSynthesePreferenceValeurContexteMasque". The suffix matches the aggregate
        /// overload with a mask, but the base name differs.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat> ChargerSynthesePreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            // The label is shared with the other three overloads.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // Three slots in signature order.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Cast and returned directly.
                        return ((global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "ChargerSynthesePreferenceValeurContexteMasque", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                parameter0,
                                parameter1,
                                parameter2})));
                    }
                    catch (global::System.Exception ex)
                    {
                        // Retry rule unchanged.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrows.
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the call.
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        /// <summary>
        /// Saves a CO_PrefContrat value for a context and concept and returns a non-generic
        /// BusinessResult, with no out parameter. It is sent as "EnregistrerPreferenceValeur".
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, global::Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat entite)
        {
            // Both save overloads report this name.
            this.BeforeCall("EnregistrerPreferenceValeur");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // Context, concept, then the entity to save.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(entite, typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The result of the save is the return value of CallMethod, cast to
                        // BusinessResult; a null result becomes null.
                        return ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "EnregistrerPreferenceValeur", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                parameter0,
                                parameter1,
                                parameter2})));
                    }
                    catch (global::System.Exception ex)
                    {
                        // A retry sends the same entity again.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrows.
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the call.
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }
        /// <summary>
        /// Adds an optional mask and is sent as "EnregistrerPreferenceValeurMasque". idMasque comes
        /// before entite in both the signature and the slot array.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, global::Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat entite)
        {
            // The label is shared with the save overload without a mask.
            this.BeforeCall("EnregistrerPreferenceValeur");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // Four slots: context, concept, mask, entity.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(entite, typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Cast and returned directly.
                        return ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "EnregistrerPreferenceValeurMasque", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                parameter0,
                                parameter1,
                                parameter2,
                                parameter3})));
                    }
                    catch (global::System.Exception ex)
                    {
                        // A retry resends all four values.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrows.
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the call.
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }
        /// <summary>
        /// Comes from the preference-compta interface, which is typed on PrefContrat rather than
        /// the CO_PrefContrat used by the preference-value methods. It loads a list for a category
        /// identifier and is sent as "ChargerListePreferenceCompta".
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<global::Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.PrefContrat>>> ChargerListePreferenceCompta(System.Guid idCategorie)
        {
            // Brackets the list load.
            this.BeforeCall("ChargerListePreferenceCompta");
            try
            {
                int retriesCount = 0;
                for (;;)
                {
                    try
                    {
                        // The category identifier is the only slot.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idCategorie, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The list is wrapped in a BusinessResult and cast directly; a null result
                        // becomes a null wrapper.
                        return ((global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<global::Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.PrefContrat>>>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Contrat.IContratService), "ChargerListePreferenceCompta", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                parameter0})));
                    }
                    catch (global::System.Exception ex)
                    {
                        // Retry rule unchanged.
                        if (this.OnExceptionCall(ex, retriesCount))
                        {
                            retriesCount = (retriesCount + 1);
                            continue;
                        }
                        // Rethrows.
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the call.
                this.AfterCall("ChargerListePreferenceCompta");
            }
        }
    }
}
