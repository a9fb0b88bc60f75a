/*
 * Forwards the six operations of IParamSaisieAssisteeService through the inherited CallMethod of
 * SingleChannelProxyBase. For each operation, the arguments are wrapped in
 * SingleChannelCallParameter objects together with their declared types, passed with the interface
 * type and the operation name, and the returned object is cast to the operation's result type.
 * Each of the six methods uses the same frame: BeforeCall once, then a loop that repeats the call
 * while OnExceptionCall accepts the failure for the current retry count, then AfterCall in a
 * finally block. The class has no fields of its own; the constructor hands the caller, service
 * provider and client context straight to the base. Four load methods take the same five optional
 * identifiers, and two save methods take a folder identifier plus lists of added, modified and
 * deleted entries.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    
    /// <summary>
    ///This Proxy class is mandatory for the proper operation of the WCF module.
    ///Do not modify or delete any methods or properties in this class.
    ///</summary>
    public  class IParamSaisieAssisteeService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IParamSaisieAssisteeService, Lanlavik.ServiceModel.IServiceBase
    {
        
        /// <summary>
        ///Default builder that must be used
        ///</summary>
        ///<param name="caller">The SingleChannelCaller used</param>
        ///<param name="serviceProvider">The ServiceProvider used</param>
        ///<param name="clientContext">The ClientContext used</param>
        public IParamSaisieAssisteeService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Charge une liste du paramétrage de saisie assistee.
        /// </summary>
        /// <param name="dossierEntrepriseId">Identifiant du dossier entreprise.</param>
        /// <param name="dossierEtalonId">Identifiant du dossier étalon.</param>
        /// <param name="domaineEtalonId">Identifiant du domaine pour la récupération dans le dossier étalon.</param>
        /// <param name="dossierStandardId">Identifiant du dossier standard.</param>
        /// <param name="domaineStandardId">Identifiant du domaine pour la récupération dans le dossier standard.</param>
        /// <returns>Une Liste des paraétrage charger.</returns>
        
        [Lanlavik.Util.Diagnostics.AssemblyTraceMethod(Lanlavik.Compta.Plateforme.Accesseurs.TraceLog.NIV_APPLI)]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamSaisieAssisteeCompte>> ChargerListeParamSaisieAssisteeCompte(System.Nullable<System.Guid> dossierEntrepriseId, System.Nullable<System.Guid> dossierEtalonId, System.Nullable<int> domaineEtalonId, System.Nullable<System.Guid> dossierStandardId, System.Nullable<int> domaineStandardId)
        {
            // BeforeCall sits outside the try, so if it throws, no remote call is attempted and
            // AfterCall is skipped. The same operation-name string goes to BeforeCall, CallMethod
            // and AfterCall, so all three must be kept in step with the method name.
            BeforeCall("ChargerListeParamSaisieAssisteeCompte");
            // This try/finally encloses all attempts rather than each one, so AfterCall runs once,
            // after the last attempt, whether that attempt returned a result or its exception was
            // rethrown.
            try
            {
                // Counts the retries already granted and is passed to OnExceptionCall; the first
                // failure is reported with 0, and each approved retry adds one.
                int retryCount = 0;
                // The loop has no exit condition of its own. It ends only through the return after
                // a successful call or through the rethrow when OnExceptionCall refuses another
                // attempt.
                while (true)
                {
                    // Parameter building, the remote call and the cast all sit inside this try. An
                    // exception from any of them, including an InvalidCastException if the
                    // returned object is not the expected BusinessResult, goes through the same
                    // retry decision.
                    try
                    {
                        // Each argument is paired with its declared type. A Nullable value set to
                        // null carries no runtime type of its own, so the explicit typeof keeps
                        // the declared type with it. All five identifiers may be null here, and
                        // the wrappers are rebuilt on every attempt because they are created
                        // inside the loop.
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierEntrepriseId_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierEntrepriseId, typeof(System.Nullable<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierEtalonId_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierEtalonId, typeof(System.Nullable<System.Guid>));
                        // Both domain identifiers are declared as nullable int, unlike the three
                        // folder identifiers, which are nullable Guid; the typeof given here must
                        // match the parameter's declared type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter domaineEtalonId_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineEtalonId, typeof(System.Nullable<int>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierStandardId_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierStandardId, typeof(System.Nullable<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter domaineStandardId_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineStandardId, typeof(System.Nullable<int>));
                        // The wrapped arguments follow the interface type and operation name in
                        // the same order as this method's parameters. The object returned by
                        // CallMethod is cast to the typed list result before it is returned.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamSaisieAssisteeCompte>>)(base.CallMethod(typeof(IParamSaisieAssisteeService), "ChargerListeParamSaisieAssisteeCompte", dossierEntrepriseId_call, dossierEtalonId_call, domaineEtalonId_call, dossierStandardId_call, domaineStandardId_call)));
                    }
                    catch (System.Exception exception)
                    {
                        // Which exceptions are retried, and how many times, is decided inside
                        // OnExceptionCall from the exception and the current count; nothing in
                        // this method limits the number of attempts.
                        if (OnExceptionCall(exception, retryCount))
                        {
                            // After an approved failure, the count grows and control falls back to
                            // the top of the loop for a new attempt. Example: failures reported
                            // with counts 0 and 1 are both approved, the third attempt succeeds
                            // and returns, and AfterCall then runs once.
                            retryCount = (retryCount + 1);
                        }
                        else
                        {
                            // The bare throw rethrows the caught exception with its original stack
                            // trace; the outer finally still runs AfterCall before the exception
                            // reaches the caller.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per call that got past BeforeCall, on both the success path and the
                // failure path.
                AfterCall("ChargerListeParamSaisieAssisteeCompte");
            }
        }

        /// <summary>
        /// Charge une liste du paramétrage de saisie assistee des journaux.
        /// </summary>
        /// <param name="dossierEntrepriseId">Identifiant du dossier entreprise.</param>
        /// <param name="dossierEtalonId">Identifiant du dossier étalon.</param>
        /// <param name="domaineEtalonId">Identifiant du domaine pour la récupération dans le dossier étalon.</param>
        /// <param name="dossierStandardId">Identifiant du dossier standard.</param>
        /// <param name="domaineStandardId">Identifiant du domaine pour la récupération dans le dossier standard.</param>
        /// <returns>Une Liste des paraétrage charger.</returns>
        
        [Lanlavik.Util.Diagnostics.AssemblyTraceMethod(Lanlavik.Compta.Plateforme.Accesseurs.TraceLog.NIV_APPLI)]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamSaisieAssisteeJournaux>> ChargerListeParamSaisieAssisteeJournaux(System.Nullable<System.Guid> dossierEntrepriseId, System.Nullable<System.Guid> dossierEtalonId, System.Nullable<int> domaineEtalonId, System.Nullable<System.Guid> dossierStandardId, System.Nullable<int> domaineStandardId)
        {
            // Same frame as the account loader, but it names the journal operation; the result
            // list holds ParamSaisieAssisteeJournaux entries instead of account entries.
            BeforeCall("ChargerListeParamSaisieAssisteeJournaux");
            try
            {
                // Restarts at 0 on every call to this method, so retry counts are never shared
                // between separate calls or between methods.
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The five optional identifiers are wrapped in the same order and with the
                        // same declared types as in the account loader, so both load operations
                        // receive identical argument lists.
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierEntrepriseId_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierEntrepriseId, typeof(System.Nullable<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierEtalonId_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierEtalonId, typeof(System.Nullable<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter domaineEtalonId_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineEtalonId, typeof(System.Nullable<int>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierStandardId_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierStandardId, typeof(System.Nullable<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter domaineStandardId_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineStandardId, typeof(System.Nullable<int>));
                        // The cast targets a list of ParamSaisieAssisteeJournaux. If the service
                        // returns another result type, the cast throws inside the try and is
                        // handled as a call failure.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamSaisieAssisteeJournaux>>)(base.CallMethod(typeof(IParamSaisieAssisteeService), "ChargerListeParamSaisieAssisteeJournaux", dossierEntrepriseId_call, dossierEtalonId_call, domaineEtalonId_call, dossierStandardId_call, domaineStandardId_call)));
                    }
                    catch (System.Exception exception)
                    {
                        // A refused retry here ends the method through the rethrow below; an
                        // accepted one starts another full attempt that rebuilds the wrappers.
                        if (OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (retryCount + 1);
                        }
                        else
                        {
                            // The exception propagates unchanged to the caller after AfterCall
                            // runs.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Closes the bracket opened by BeforeCall for the journal load.
                AfterCall("ChargerListeParamSaisieAssisteeJournaux");
            }
        }

        /// <summary>
        /// enregistre une liste de paramétrage de saisie assistee des comptes.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="ListeEntiteAjoute">Liste des enregistrements à ajouter.</param>
        /// <param name="ListeEntiteModifie">Liste des enregistrements à modifier.</param>
        /// <param name="ListeEntiteSupprime">Liste des enregistrements à supprimer.</param>
        /// <returns>contient le résultat de l’enregistrement concernant l’entité.</returns>
        
        [Lanlavik.Util.Diagnostics.AssemblyTraceMethod(Lanlavik.Compta.Plateforme.Accesseurs.TraceLog.NIV_APPLI)]
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeParamSaisieAssiteeCompte(System.Guid dossierId, System.Collections.Generic.List<ParamSaisieAssisteeCompte> ListeEntiteAjoute, System.Collections.Generic.List<ParamSaisieAssisteeCompte> ListeEntiteModifie, System.Collections.Generic.List<ParamSaisieAssisteeCompte> ListeEntiteSupprime)
        {
            // Saves account settings in one remote call that carries the additions, modifications
            // and deletions together.
            BeforeCall("EnregistrerListeParamSaisieAssiteeCompte");
            try
            {
                // Each save call starts with its own count at 0.
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // Unlike the loaders, the folder identifier is a plain Guid, so it cannot
                        // be null; its declared type is given as System.Guid.
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        // The three lists are wrapped as they are given: nothing in this method
                        // checks them for null or emptiness, or checks whether one entry appears
                        // in more than one list.
                        Lanlavik.ServiceModel.SingleChannelCallParameter ListeEntiteAjoute_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(ListeEntiteAjoute, typeof(System.Collections.Generic.List<ParamSaisieAssisteeCompte>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter ListeEntiteModifie_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(ListeEntiteModifie, typeof(System.Collections.Generic.List<ParamSaisieAssisteeCompte>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter ListeEntiteSupprime_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(ListeEntiteSupprime, typeof(System.Collections.Generic.List<ParamSaisieAssisteeCompte>));
                        // The operation name string is passed exactly as spelled in this method's
                        // name, and the result is cast to the non-generic BusinessResult, which
                        // carries no payload.
                        return ((Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(IParamSaisieAssisteeService), "EnregistrerListeParamSaisieAssiteeCompte", dossierId_call, ListeEntiteAjoute_call, ListeEntiteModifie_call, ListeEntiteSupprime_call)));
                    }
                    catch (System.Exception exception)
                    {
                        // When a retry is approved, the next attempt resends all three lists in a
                        // new call.
                        if (OnExceptionCall(exception, retryCount))
                        {
                            // Moves to the next attempt with the count one higher.
                            retryCount = (retryCount + 1);
                        }
                        else
                        {
                            // Rethrows when OnExceptionCall declines, so the caller sees the
                            // failure of the last attempt.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Ends the bracket for the account save, whether it succeeded or failed.
                AfterCall("EnregistrerListeParamSaisieAssiteeCompte");
            }
        }

        /// <summary>
        /// enregistre une liste de paramétrage de saisie assistee des journaux.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="ListeEntiteAjoute">Liste des enregistrements à ajouter.</param>
        /// <param name="ListeEntiteModifie">Liste des enregistrements à modifier.</param>
        /// <param name="ListeEntiteSupprime">Liste des enregistrements à supprimer.</param>
        /// <returns>contient le résultat de l’enregistrement concernant l’entité.</returns>
        
        [Lanlavik.Util.Diagnostics.AssemblyTraceMethod(Lanlavik.Compta.Plateforme.Accesseurs.TraceLog.NIV_APPLI)]
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeParamSaisieAssiteeJournaux(System.Guid dossierId, System.Collections.Generic.List<ParamSaisieAssisteeJournaux> ListeEntiteAjoute, System.Collections.Generic.List<ParamSaisieAssisteeJournaux> ListeEntiteModifie, System.Collections.Generic.List<ParamSaisieAssisteeJournaux> ListeEntiteSupprime)
        {
            // Journal counterpart of the account save, taking lists of
            // ParamSaisieAssisteeJournaux.
            BeforeCall("EnregistrerListeParamSaisieAssiteeJournaux");
            try
            {
                // Fresh count for this call.
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The folder identifier is a non-nullable Guid, wrapped as in the account
                        // save.
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter ListeEntiteAjoute_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(ListeEntiteAjoute, typeof(System.Collections.Generic.List<ParamSaisieAssisteeJournaux>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter ListeEntiteModifie_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(ListeEntiteModifie, typeof(System.Collections.Generic.List<ParamSaisieAssisteeJournaux>));
                        // The deletion list is wrapped last, keeping the order dossierId,
                        // additions, modifications, deletions that the signature defines.
                        Lanlavik.ServiceModel.SingleChannelCallParameter ListeEntiteSupprime_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(ListeEntiteSupprime, typeof(System.Collections.Generic.List<ParamSaisieAssisteeJournaux>));
                        // Returns a non-generic BusinessResult, as the account save does.
                        return ((Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(IParamSaisieAssisteeService), "EnregistrerListeParamSaisieAssiteeJournaux", dossierId_call, ListeEntiteAjoute_call, ListeEntiteModifie_call, ListeEntiteSupprime_call)));
                    }
                    catch (System.Exception exception)
                    {
                        // Same retry decision as the other operations, keyed on this call's own
                        // count.
                        if (OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (retryCount + 1);
                        }
                        else
                        {
                            // Rethrows the exception of the attempt that was refused a retry.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Closes the bracket for the journal save.
                AfterCall("EnregistrerListeParamSaisieAssiteeJournaux");
            }
        }

        /// <summary>
        /// Charge une liste d'agrégats de paramétrage de saisie assistee des comptes.
        /// </summary>
        /// <param name="dossierEntrepriseId">Identifiant du dossier entreprise.</param>
        /// <param name="dossierEtalonId">Identifiant du dossier étalon.</param>
        /// <param name="domaineEtalonId">Identifiant du domaine pour la récupération dans le dossier étalon.</param>
        /// <param name="dossierStandardId">Identifiant du dossier standard.</param>
        /// <param name="domaineStandardId">Identifiant du domaine pour la récupération dans le dossier standard.</param>
        /// <returns>Liste d'AgregatParamCompte.</returns>
        
        [Lanlavik.Util.Diagnostics.AssemblyTraceMethod(Lanlavik.Compta.Plateforme.Accesseurs.TraceLog.NIV_APPLI)]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<AgregatParamCompte>> ChargerListeAgregatParamCompte(System.Nullable<System.Guid> dossierEntrepriseId, System.Nullable<System.Guid> dossierEtalonId, System.Nullable<int> domaineEtalonId, System.Nullable<System.Guid> dossierStandardId, System.Nullable<int> domaineStandardId)
        {
            // Loads AgregatParamCompte aggregates with the same five optional identifiers as the
            // plain account loader.
            BeforeCall("ChargerListeAgregatParamCompte");
            try
            {
                // Counter local to this call.
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // Wrappers are created in the same order and with the same types as in the
                        // other loaders.
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierEntrepriseId_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierEntrepriseId, typeof(System.Nullable<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierEtalonId_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierEtalonId, typeof(System.Nullable<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter domaineEtalonId_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineEtalonId, typeof(System.Nullable<int>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierStandardId_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierStandardId, typeof(System.Nullable<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter domaineStandardId_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineStandardId, typeof(System.Nullable<int>));
                        // The result is cast to a list of AgregatParamCompte.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<AgregatParamCompte>>)(base.CallMethod(typeof(IParamSaisieAssisteeService), "ChargerListeAgregatParamCompte", dossierEntrepriseId_call, dossierEtalonId_call, domaineEtalonId_call, dossierStandardId_call, domaineStandardId_call)));
                    }
                    catch (System.Exception exception)
                    {
                        // A failure at any step inside the attempt, including the cast, is
                        // submitted here.
                        if (OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (retryCount + 1);
                        }
                        else
                        {
                            // The last exception is rethrown once no retry is granted.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs after the final attempt of the aggregate account load.
                AfterCall("ChargerListeAgregatParamCompte");
            }
        }

        /// <summary>
        /// Charge une liste d'agrégats de paramétrage de saisie assistee des journaux.
        /// </summary>
        /// <param name="dossierEntrepriseId">Identifiant du dossier entreprise.</param>
        /// <param name="dossierEtalonId">Identifiant du dossier étalon.</param>
        /// <param name="domaineEtalonId">Identifiant du domaine pour la récupération dans le dossier étalon.</param>
        /// <param name="dossierStandardId">Identifiant du dossier standard.</param>
        /// <param name="domaineStandardId">Identifiant du domaine pour la récupération dans le dossier standard.</param>
        /// <returns>Une liste d'agrégats  AgregatParamJournaux.</returns>
        
        [Lanlavik.Util.Diagnostics.AssemblyTraceMethod(Lanlavik.Compta.Plateforme.Accesseurs.TraceLog.NIV_APPLI)]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<AgregatParamJournaux>> ChargerListeAgregatParamJournaux(System.Nullable<System.Guid> dossierEntrepriseId, System.Nullable<System.Guid> dossierEtalonId, System.Nullable<int> domaineEtalonId, System.Nullable<System.Guid> dossierStandardId, System.Nullable<int> domaineStandardId)
        {
            // Journal counterpart of the aggregate loader, returning AgregatParamJournaux entries.
            BeforeCall("ChargerListeAgregatParamJournaux");
            try
            {
                // Counter local to this call.
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The same five optional identifiers, in the same order.
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierEntrepriseId_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierEntrepriseId, typeof(System.Nullable<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierEtalonId_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierEtalonId, typeof(System.Nullable<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter domaineEtalonId_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineEtalonId, typeof(System.Nullable<int>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierStandardId_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierStandardId, typeof(System.Nullable<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter domaineStandardId_call = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineStandardId, typeof(System.Nullable<int>));
                        // The result is cast to a list of AgregatParamJournaux.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<AgregatParamJournaux>>)(base.CallMethod(typeof(IParamSaisieAssisteeService), "ChargerListeAgregatParamJournaux", dossierEntrepriseId_call, dossierEtalonId_call, domaineEtalonId_call, dossierStandardId_call, domaineStandardId_call)));
                    }
                    catch (System.Exception exception)
                    {
                        // The retry decision is delegated to OnExceptionCall, as elsewhere in the
                        // class.
                        if (OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (retryCount + 1);
                        }
                        else
                        {
                            // Rethrows when no further attempt is allowed.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Closes the bracket for the aggregate journal load.
                AfterCall("ChargerListeAgregatParamJournaux");
            }
        }
    }
}
