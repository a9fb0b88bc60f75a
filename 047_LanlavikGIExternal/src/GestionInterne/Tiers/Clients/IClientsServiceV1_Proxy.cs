/*
 * Turns each IClientsServiceV1 call into one CallMethod request on the base proxy, addressed by
 * the interface type and the operation name, with every argument wrapped in a
 * SingleChannelCallParameter marked In or Out. Each method follows the same path. BeforeCall is
 * called with the operation name. A loop then builds the parameter wrappers, calls CallMethod,
 * casts the returned object to the contract's result type and, for Out parameters, copies the
 * value back out of the wrapper. A failed attempt goes to OnExceptionCall with the retry count,
 * which either starts another attempt or lets the exception propagate. AfterCall, with the same
 * name, closes every call that got past BeforeCall.
 */
namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
    /// <summary>
    /// Fabrique d'objets proxy concernant l'interface <see cref="Lanlavik.GI.External.GestionInterne.Tiers.Clients.IClientsServiceV1"/>.
    /// </summary>
    public class IClientsServiceV1_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.GI.External.GestionInterne.Tiers.Clients.IClientsServiceV1
    {
        
        #region ServiceAgent
        
        // Le constructeur : fait appel au constructeur de la classe de base.
        public IClientsServiceV1_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        #endregion
        
        #region IClientsServiceV1 2.3 members

        /// <inheritdoc />
        public virtual Lanlavik.Data.SimpleBusinessResultV2 SupprimerClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idClient)
        {
            // BeforeCall runs before the try, so if it throws, no attempt is made and AfterCall is
            // not called. The same literal "SupprimerClient" is also passed to CallMethod and
            // AfterCall.
            this.BeforeCall("SupprimerClient");
            try
            {
                // Number of retries already granted: the first failure is reported to
                // OnExceptionCall with 0, the failure after one retry with 1, and so on. It lives
                // outside the loop so that continue keeps its value.
                int _retryCount = 0;
                // No bound is set here. The loop leaves only through the return after a successful
                // call or through the rethrow when OnExceptionCall answers false, so
                // OnExceptionCall alone decides how many attempts are made.
                while(true)
                {
                    try
                    {
                        // Construction des paramètres
                        Lanlavik.ServiceModel.SingleChannelCallParameter _callParameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // Both wrappers are created again on every attempt, inside the try, so an
                        // exception raised while building them takes the same retry path as a
                        // failed call.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _callParameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idClient, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

                        // Appel (rel. à _relativeVirtualPath)
                        Lanlavik.Data.SimpleBusinessResultV2 _result = ((Lanlavik.Data.SimpleBusinessResultV2)(this.CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Clients.IClientsServiceV1), "SupprimerClient", _callParameter0, _callParameter1)));
                        // The cast is inside the try: if CallMethod returns an object of another
                        // type, the InvalidCastException goes through OnExceptionCall like any
                        // exception thrown by CallMethod itself.
                        return _result; // ******* Sortie ou retour de la méthode ici *******
                    }
                    catch(System.Exception _exception)
                    {
                        // Example: a first failure calls OnExceptionCall(exception, 0). On true
                        // the count becomes 1 and the loop restarts from parameter construction;
                        // on false the code below rethrows.
                        if (this.OnExceptionCall(_exception, _retryCount))
                        {
                            _retryCount++;
                            continue;
                        }
                        // A bare throw rethrows the caught exception unchanged, keeping its
                        // original stack trace, instead of wrapping it.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs once per call, however many attempts were made, on the return path and on
                // the rethrow path alike.
                this.AfterCall("SupprimerClient");
            }
        }
        
        #endregion

        #region IClientsServiceV1 2.9 members

        /// <inheritdoc />
        public virtual Lanlavik.Data.SimpleBusinessResultV2<System.String> LireCodeDossierInitialisationPourCategorieRevenu(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.String codeCategorieRevenu)
        {
            // Same sequence as SupprimerClient; only the operation name, the second argument and
            // the generic result type differ.
            this.BeforeCall("LireCodeDossierInitialisationPourCategorieRevenu");
            try
            {
                int _retryCount = 0;
                while(true)
                {
                    try
                    {
                        // Construction des paramètres
                        Lanlavik.ServiceModel.SingleChannelCallParameter _callParameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The type is given explicitly rather than read from the value, so a null
                        // codeCategorieRevenu is still wrapped with typeof(System.String).
                        Lanlavik.ServiceModel.SingleChannelCallParameter _callParameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeCategorieRevenu, typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

                        // Appel (rel. à _relativeVirtualPath)
                        Lanlavik.Data.SimpleBusinessResultV2<System.String> _result = ((Lanlavik.Data.SimpleBusinessResultV2<System.String>)(this.CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Clients.IClientsServiceV1), "LireCodeDossierInitialisationPourCategorieRevenu", _callParameter0, _callParameter1)));
                        // The result carries a string payload; this method passes it on as
                        // received without reading it.
                        return _result; // ******* Sortie ou retour de la méthode ici *******
                    }
                    catch(System.Exception _exception)
                    {
                        if (this.OnExceptionCall(_exception, _retryCount))
                        {
                            _retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Because it sits in finally, AfterCall runs even when the result fails the cast
                // and the exception is rethrown.
                this.AfterCall("LireCodeDossierInitialisationPourCategorieRevenu");
            }
        }
        #endregion

        #region IClientsServiceV1 2.11 members

        /// <inheritdoc />
        public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.TiersCarnetAdressesV1>> LireCarnetAdresses(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.Clients.CriteresListeCarnetAdressesV1 criteres)
        {
            this.BeforeCall("LireCarnetAdresses");
            try
            {
                int _retryCount = 0;
                // Each pass of this loop is one attempt; only the catch below can send control
                // back to its start.
                while(true)
                {
                    try
                    {
                        // Construction des paramètres
                        Lanlavik.ServiceModel.SingleChannelCallParameter _callParameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // As with codeCategorieRevenu above, criteres is wrapped with its declared
                        // contract type even when null; this method does not check it.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _callParameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(criteres, typeof(Lanlavik.GI.External.GestionInterne.Tiers.Clients.CriteresListeCarnetAdressesV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

                        // Appel (rel. à _relativeVirtualPath)
                        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.TiersCarnetAdressesV1>> _result = ((Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.TiersCarnetAdressesV1>>)(this.CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Clients.IClientsServiceV1), "LireCarnetAdresses", _callParameter0, _callParameter1)));
                        return _result; // ******* Sortie ou retour de la méthode ici *******
                    }
                    catch(System.Exception _exception)
                    {
                        if (this.OnExceptionCall(_exception, _retryCount))
                        {
                            _retryCount++;
                            continue;
                        }
                        // The rethrow here ends the loop; no further attempt is made for this
                        // call.
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireCarnetAdresses");
            }
        }

        /// <inheritdoc />
        public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.TiersCarnetAdressesV1>> LireCarnetAdressesParBloc(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.Clients.CriteresListeCarnetAdressesV1 criteres, System.Guid idAPartirDe, out System.Guid idSuivant)
        {
            // Same call as LireCarnetAdresses, plus a start id sent In and a following id returned
            // through an Out wrapper.
            this.BeforeCall("LireCarnetAdressesParBloc");
            try
            {
                int _retryCount = 0;
                while(true)
                {
                    try
                    {
                        // Construction des paramètres
                        idSuivant = default(System.Guid);
                        // The reset of idSuivant just above, made at the start of every attempt,
                        // satisfies the C# rule that an out parameter is assigned before the
                        // method returns.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _callParameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _callParameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(criteres, typeof(Lanlavik.GI.External.GestionInterne.Tiers.Clients.CriteresListeCarnetAdressesV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _callParameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idAPartirDe, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // Marked Out, and its Value is read back after the call. The
                        // value given here is only the reset default.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _callParameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idSuivant, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

                        // Appel (rel. à _relativeVirtualPath)
                        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.TiersCarnetAdressesV1>> _result = ((Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.TiersCarnetAdressesV1>>)(this.CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Clients.IClientsServiceV1), "LireCarnetAdressesParBloc", _callParameter0, _callParameter1, _callParameter2, _callParameter3)));
                        // Unboxing to System.Guid: a null or non-Guid Value in the wrapper throws
                        // inside the try and reaches OnExceptionCall. The result already received
                        // is dropped, whether a retry follows or the exception propagates.
                        idSuivant = ((System.Guid)(_callParameter3.Value));
                        // idSuivant is assigned from the wrapper before returning, so the caller
                        // gets both values from the same successful attempt.
                        return _result; // ******* Sortie ou retour de la méthode ici *******
                    }
                    catch(System.Exception _exception)
                    {
                        // An exception from the Guid unboxing after CallMethod also arrives here,
                        // so OnExceptionCall can have the whole call sent again even though
                        // CallMethod already returned.
                        if (this.OnExceptionCall(_exception, _retryCount))
                        {
                            _retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireCarnetAdressesParBloc");
            }
        }
        #endregion
        
        #region IClientsServiceV1 2.13 members

        /// <inheritdoc />
        public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientV1>> LireListeClientsParBloc(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Nullable<System.Guid> idAPartirDe, out System.Nullable<System.Guid> idSuivant)
        {
            // Differs from LireCarnetAdressesParBloc in taking no criteres and in using
            // Nullable<Guid> for both the start id and the returned next id.
            this.BeforeCall("LireListeClientsParBloc");
            try
            {
                int _retryCount = 0;
                while(true)
                {
                    try
                    {
                        // Construction des paramètres
                        idSuivant = default(System.Nullable<System.Guid>);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _callParameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // A null idAPartirDe boxes to a null reference, so the wrapper holds null
                        // and only the explicit typeof(System.Nullable<System.Guid>) records what
                        // kind of value it is.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _callParameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idAPartirDe, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // default(Nullable<Guid>) is null, so this Out wrapper starts with a null
                        // value.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _callParameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idSuivant, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

                        // Appel (rel. à _relativeVirtualPath)
                        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientV1>> _result = ((Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientV1>>)(this.CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Clients.IClientsServiceV1), "LireListeClientsParBloc", _callParameter0, _callParameter1, _callParameter2)));
                        // Unlike the Guid cast in LireCarnetAdressesParBloc, a null Value here
                        // unboxes without error to a Nullable<Guid> with no value, so idSuivant
                        // comes back null. A boxed Guid becomes a Nullable holding that Guid.
                        idSuivant = ((System.Nullable<System.Guid>)(_callParameter2.Value));
                        return _result; // ******* Sortie ou retour de la méthode ici *******
                    }
                    catch(System.Exception _exception)
                    {
                        if (this.OnExceptionCall(_exception, _retryCount))
                        {
                            _retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireListeClientsParBloc");
            }
        }
        #endregion
        
        #region IClientsServiceV1 2.16 members

        /// <inheritdoc />
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.SocieteV1> LireSocieteParDefautPourClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idClient)
        {
            // Same two-argument shape as SupprimerClient, but the result carries a SocieteV1
            // payload.
            this.BeforeCall("LireSocieteParDefautPourClient");
            try
            {
                // Reset to 0 on each public call; the count is not shared across calls or
                // operations.
                int _retryCount = 0;
                while(true)
                {
                    try
                    {
                        // Construction des paramètres
                        Lanlavik.ServiceModel.SingleChannelCallParameter _callParameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // idClient is a Guid value type, so this wrapper never receives null for
                        // it.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _callParameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idClient, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

                        // Appel (rel. à _relativeVirtualPath)
                        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.SocieteV1> _result = ((Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.SocieteV1>)(this.CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Clients.IClientsServiceV1), "LireSocieteParDefautPourClient", _callParameter0, _callParameter1)));
                        return _result; // ******* Sortie ou retour de la méthode ici *******
                    }
                    catch(System.Exception _exception)
                    {
                        // A true answer repeats the same request with the same context and
                        // idClient; nothing in the arguments changes between attempts.
                        if (this.OnExceptionCall(_exception, _retryCount))
                        {
                            _retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireSocieteParDefautPourClient");
            }
        }

        #endregion
        
        #region IClientsServiceV1 2.26 members

        /// <inheritdoc />
        public virtual Lanlavik.Data.SimpleBusinessResultV2 CalculNumeroAttestation(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idClient, System.DateTime dateFinExercice)
        {
            // Takes three In arguments and, like SupprimerClient, returns the non-generic
            // SimpleBusinessResultV2.
            this.BeforeCall("CalculNumeroAttestation");
            try
            {
                int _retryCount = 0;
                while(true)
                {
                    try
                    {
                        // Construction des paramètres
                        Lanlavik.ServiceModel.SingleChannelCallParameter _callParameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _callParameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idClient, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // dateFinExercice goes into the wrapper as passed; this method does not
                        // change its Kind or its time of day.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _callParameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFinExercice, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

                        // Appel (rel. à _relativeVirtualPath)
                        Lanlavik.Data.SimpleBusinessResultV2 _result = ((Lanlavik.Data.SimpleBusinessResultV2)(this.CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Clients.IClientsServiceV1), "CalculNumeroAttestation", _callParameter0, _callParameter1, _callParameter2)));
                        return _result; // ******* Sortie ou retour de la méthode ici *******
                    }
                    catch(System.Exception _exception)
                    {
                        if (this.OnExceptionCall(_exception, _retryCount))
                        {
                            _retryCount++;
                            continue;
                        }
                        // When OnExceptionCall returns false, the exception reaches the caller,
                        // after AfterCall has run in the finally.
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CalculNumeroAttestation");
            }
        }
        #endregion
        
        #region IClientsServiceV1 2.33 members

        /// <inheritdoc />
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientV3> LireClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid clientId)
        {
            // The argument here is named clientId, while the other operations of this class use
            // idClient; it is wrapped and sent in the same way.
            this.BeforeCall("LireClient");
            try
            {
                int _retryCount = 0;
                while(true)
                {
                    try
                    {
                        // Construction des paramètres
                        Lanlavik.ServiceModel.SingleChannelCallParameter _callParameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _callParameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(clientId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

                        // Appel (rel. à _relativeVirtualPath)
                        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientV3> _result = ((Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientV3>)(this.CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Clients.IClientsServiceV1), "LireClient", _callParameter0, _callParameter1)));
                        return _result; // ******* Sortie ou retour de la méthode ici *******
                    }
                    catch(System.Exception _exception)
                    {
                        if (this.OnExceptionCall(_exception, _retryCount))
                        {
                            _retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireClient");
            }
        }

        #endregion
        
        #region IClientsServiceV1 2.42 members

        /// <inheritdoc />
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientRapportTraitementV1>> LireListeClientsRapportTraitement(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Collections.Generic.IList<System.String> listeClients)
        {
            // The only operation here whose result type is Lanlavik.Data.BusinessResult<> rather
            // than SimpleBusinessResultV2; the call path is otherwise the same.
            this.BeforeCall("LireListeClientsRapportTraitement");
            try
            {
                int _retryCount = 0;
                while(true)
                {
                    try
                    {
                        // Construction des paramètres
                        Lanlavik.ServiceModel.SingleChannelCallParameter _callParameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // typeof(IList<System.String>) is fixed, so whatever concrete list or
                        // array the caller passes is described by the interface type, not its
                        // runtime type. A null listeClients is wrapped as is.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _callParameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeClients, typeof(System.Collections.Generic.IList<System.String>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

                        // Appel (rel. à _relativeVirtualPath)
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientRapportTraitementV1>> _result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientRapportTraitementV1>>)(this.CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Clients.IClientsServiceV1), "LireListeClientsRapportTraitement", _callParameter0, _callParameter1)));
                        return _result; // ******* Sortie ou retour de la méthode ici *******
                    }
                    catch(System.Exception _exception)
                    {
                        if (this.OnExceptionCall(_exception, _retryCount))
                        {
                            _retryCount++;
                            // continue goes back to the while and builds both wrappers anew, the
                            // second around the same listeClients reference.
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes, after the last attempt, the call opened by BeforeCall with the same
                // operation name.
                this.AfterCall("LireListeClientsRapportTraitement");
            }
        }
        #endregion
    }
    
}
