/*
 * Client-side proxy that turns each IValorisationService call into a named remote invocation
 * through the CallMethod it inherits from SingleChannelProxyBase. Every method runs the same
 * sequence. BeforeCall gets the operation name. A retry loop packs the arguments into a
 * SingleChannelCallParameter array and casts CallMethod's object result to the interface's return
 * type. AfterCall runs in a finally block. Retries are decided only by the inherited
 * OnExceptionCall, which gets the exception and the number of retries already made; when it
 * returns false the exception is rethrown unchanged. The class declares no fields, so retryCount,
 * the parameter array and the result are locals of each method.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using System.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System.Collections.Generic;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;

    /// <summary>
    /// Takes its channel handling from SingleChannelProxyBase and implements both
    /// IValorisationService and IServiceBase, so an instance can be handed to code that expects the
    /// service contract. Every public method is virtual, so a subclass can override one operation
    /// and keep the others.
    /// </summary>
    public class IValorisationService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.Common.ApplicationParametree.Administrer.IValorisationService, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Only forwards the caller, service provider and client context to the base constructor.
        /// This class adds no setup of its own, so whatever CallMethod and the BeforeCall,
        /// AfterCall and OnExceptionCall hooks rely on comes from those three objects.
        /// </summary>
        public IValorisationService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Sends nupleId and listePerimetreId to the remote ObtenirListeNupleDonneeDefinition
        /// operation and returns the BusinessResult it yields without inspecting it. Unlike most
        /// operations here, it takes no perimetreVersionId or versionId.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<NupleDonneeDefinition>> ObtenirListeNupleDonneeDefinition(System.Guid nupleId, System.Collections.Generic.List<System.Guid> listePerimetreId)
        {
            // Runs once per public call, before the first attempt and not once per retry. The same
            // literal name is given to AfterCall in the finally block below.
            this.BeforeCall("ObtenirListeNupleDonneeDefinition");
            // Counts the retries already granted, so the first failed attempt reports 0 to
            // OnExceptionCall. Example: fail, fail, then succeed calls CallMethod three times and
            // OnExceptionCall with 0 and then 1, while BeforeCall and AfterCall each run once.
            int retryCount = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter[] p = null;
            // Holds the default value until a successful CallMethod assigns it. Every failure
            // either loops again or leaves by throw, so the default itself is never returned.
            BusinessResult<System.Collections.Generic.List<NupleDonneeDefinition>> result = default(BusinessResult<System.Collections.Generic.List<NupleDonneeDefinition>>);
            try
            {
                // Leaves only through break after a successful call or through throw. The number
                // of attempts is set by OnExceptionCall alone.
                while (true)
                {
                    try
                    {
                        // The array is rebuilt on every attempt. Its entries follow the method's
                        // parameter order, because values are passed by position. Each entry
                        // carries the declared type explicitly, so a null listePerimetreId still
                        // has a type attached, which GetType on the value could not supply.
                        p = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(nupleId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None)};
                        // The contract type and the literal operation name select the remote
                        // method. The compiler does not check this string against the interface,
                        // so it has to be kept in step by hand. The cast sits inside the try, so
                        // an InvalidCastException from an unexpected result type also goes to
                        // OnExceptionCall.
                        result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.NupleDonneeDefinition>>)(this.CallMethod(typeof(IValorisationService), "ObtenirListeNupleDonneeDefinition", p)));
                        // Reached only after result has been assigned, which ends the loop.
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        // Hands the decision to retry to the base class, along with the exception
                        // and how many retries have happened so far.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                            // Returns to the top of the loop, which rebuilds p and calls
                            // CallMethod again with the same argument values.
                            continue;
                        }
                        // A bare throw keeps the original exception object and stack trace. The
                        // finally block still runs AfterCall before the exception reaches the
                        // caller.
                        throw;
                    }
                }
            }
            finally
            {
                // Placed in finally so it runs exactly once per public call, both on success and
                // when the exception is rethrown.
                this.AfterCall("ObtenirListeNupleDonneeDefinition");
            }
            return result;
        }

        /// <summary>
        /// Three arguments: a nuple id, the perimeter version and an optional versionId. A null
        /// versionId is passed through as it is; the proxy does not replace it with a default.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DonneeDefinitionDansNuple>> ObtenirListeDonneeDefinitionDansNuplePourNupleId(System.Guid nupleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            // Paired by name with the AfterCall below. Both literals have to match the operation
            // name used in CallMethod for the hooks to refer to the same operation.
            this.BeforeCall("ObtenirListeDonneeDefinitionDansNuplePourNupleId");
            int retryCount = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter[] p = null;
            // Typed on the list of DonneeDefinitionDansNuple, matching the cast applied to
            // CallMethod's result.
            BusinessResult<System.Collections.Generic.List<DonneeDefinitionDansNuple>> result = default(BusinessResult<System.Collections.Generic.List<DonneeDefinitionDansNuple>>);
            try
            {
                while (true)
                {
                    try
                    {
                        // Boxing a Nullable<Guid> without a value yields null, so the explicit
                        // typeof(System.Nullable<System.Guid>) is what keeps the type of versionId
                        // known to the call in that case.
                        p = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(nupleId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None)};
                        // The same operation name appears three times in this method. Changing one
                        // literal without the others would make the hook names differ from the
                        // operation actually invoked.
                        result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeDefinitionDansNuple>>)(this.CallMethod(typeof(IValorisationService), "ObtenirListeDonneeDefinitionDansNuplePourNupleId", p)));
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        // A false return falls through to the rethrow below. A true return grants
                        // another full attempt.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Runs after either the break or the rethrow.
                this.AfterCall("ObtenirListeDonneeDefinitionDansNuplePourNupleId");
            }
            return result;
        }

        /// <summary>
        /// Takes a list of nuple ids and returns a BusinessResult wrapping a plain list of Guids.
        /// The proxy does not filter, deduplicate or check listeNupleId, so an empty or null list
        /// reaches CallMethod unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeNupleIdPossedantDonneePourListeNupleId(System.Collections.Generic.List<System.Guid> listeNupleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeNupleIdPossedantDonneePourListeNupleId");
            int retryCount = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter[] p = null;
            // Element type is Guid, so the cast below targets BusinessResult<List<Guid>> with no
            // domain type involved.
            BusinessResult<System.Collections.Generic.List<System.Guid>> result = default(BusinessResult<System.Collections.Generic.List<System.Guid>>);
            try
            {
                while (true)
                {
                    try
                    {
                        // listeNupleId comes first here, where most other operations begin with a
                        // single id. The order still follows this method's own signature.
                        p = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(listeNupleId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None)};
                        result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>>)(this.CallMethod(typeof(IValorisationService), "ObtenirListeNupleIdPossedantDonneePourListeNupleId", p)));
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        // The same retry rule as every other method applies: the count passed in
                        // starts at 0 and grows by one per granted retry.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeNupleIdPossedantDonneePourListeNupleId");
            }
            return result;
        }

        /// <summary>
        /// Four arguments combine the perimeter list with the perimetreVersionId and versionId
        /// pair. This is the widest of the reading operations, matched in width only by the two
        /// DonneeDefinitionSimple list lookups.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<OrdreValeurNuple>> ObtenirListeOrdreValeurNuple(System.Guid nupleId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeOrdreValeurNuple");
            int retryCount = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter[] p = null;
            // Typed on OrdreValeurNuple from the Administrer namespace, the same type used in the
            // OrdreValeurNuple change lists of EnregistrerListeNupleValeur.
            BusinessResult<System.Collections.Generic.List<OrdreValeurNuple>> result = default(BusinessResult<System.Collections.Generic.List<OrdreValeurNuple>>);
            try
            {
                while (true)
                {
                    try
                    {
                        // Four entries in signature order. listePerimetreId and perimetreVersionId
                        // have different declared types, so swapping them would still compile here
                        // but would send values of the wrong type to that position.
                        p = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(nupleId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None)};
                        result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.OrdreValeurNuple>>)(this.CallMethod(typeof(IValorisationService), "ObtenirListeOrdreValeurNuple", p)));
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        // Each retry rebuilds all four parameters from the unchanged method
                        // arguments, so the caller's list object is resent as it stands at that
                        // moment.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeOrdreValeurNuple");
            }
            return result;
        }

        /// <summary>
        /// Sends fifteen change lists in one call, grouped by entity as add, modify and delete
        /// triples for InstanceNuple, DonneeValeurInstanceNuple, NupleDonneeDefinition,
        /// OrdreValeurNuple and LigneInstanceNuple, plus perimetreVersionId. It returns the
        /// non-generic BusinessResult, so only an outcome comes back, with no data.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeNupleValeur(System.Collections.Generic.IList<InstanceNuple> ListeInstanceNupleAjout, System.Collections.Generic.IList<InstanceNuple> ListeInstanceNupleModif, System.Collections.Generic.IList<InstanceNuple> ListeInstanceNupleSuppr, System.Collections.Generic.IList<DonneeValeurInstanceNuple> ListeDonneeValeurInstanceNupleAjout, System.Collections.Generic.IList<DonneeValeurInstanceNuple> ListeDonneeValeurInstanceNupleModif, System.Collections.Generic.IList<DonneeValeurInstanceNuple> ListeDonneeValeurInstanceNupleSuppr, System.Collections.Generic.IList<NupleDonneeDefinition> ListeNupleDonneeDefinitionAjout, System.Collections.Generic.IList<NupleDonneeDefinition> ListeNupleDonneeDefinitionModif, System.Collections.Generic.IList<NupleDonneeDefinition> ListeNupleDonneeDefinitionSuppr, System.Collections.Generic.IList<OrdreValeurNuple> ListeOrdreValeurNupleAjout, System.Collections.Generic.IList<OrdreValeurNuple> ListeOrdreValeurNupleModif, System.Collections.Generic.IList<OrdreValeurNuple> ListeOrdreValeurNupleSuppr, System.Collections.Generic.IList<LigneInstanceNuple> listeLigneInstanceNupleAjout, System.Collections.Generic.IList<LigneInstanceNuple> listeLigneInstanceNupleModif, System.Collections.Generic.IList<LigneInstanceNuple> listeLigneInstanceNupleSuppr, System.Guid perimetreVersionId)
        {
            // BeforeCall runs once even though this call carries sixteen values, and it is never
            // repeated for a retry.
            this.BeforeCall("EnregistrerListeNupleValeur");
            int retryCount = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter[] p = null;
            // Non-generic result type, unlike the reading methods, so the cast below targets plain
            // BusinessResult.
            BusinessResult result = default(BusinessResult);
            try
            {
                while (true)
                {
                    try
                    {
                        // Sixteen entries in the order of the method's parameters. Each list is
                        // declared as IList of its element type, whatever concrete collection the
                        // caller passed. Swapping two lists of the same type, such as an add and a
                        // delete list, would still compile, so their positions must be checked by
                        // hand.
                        p = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(ListeInstanceNupleAjout, typeof(System.Collections.Generic.IList<InstanceNuple>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(ListeInstanceNupleModif, typeof(System.Collections.Generic.IList<InstanceNuple>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(ListeInstanceNupleSuppr, typeof(System.Collections.Generic.IList<InstanceNuple>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(ListeDonneeValeurInstanceNupleAjout, typeof(System.Collections.Generic.IList<DonneeValeurInstanceNuple>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(ListeDonneeValeurInstanceNupleModif, typeof(System.Collections.Generic.IList<DonneeValeurInstanceNuple>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(ListeDonneeValeurInstanceNupleSuppr, typeof(System.Collections.Generic.IList<DonneeValeurInstanceNuple>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(ListeNupleDonneeDefinitionAjout, typeof(System.Collections.Generic.IList<NupleDonneeDefinition>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(ListeNupleDonneeDefinitionModif, typeof(System.Collections.Generic.IList<NupleDonneeDefinition>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(ListeNupleDonneeDefinitionSuppr, typeof(System.Collections.Generic.IList<NupleDonneeDefinition>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(ListeOrdreValeurNupleAjout, typeof(System.Collections.Generic.IList<OrdreValeurNuple>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(ListeOrdreValeurNupleModif, typeof(System.Collections.Generic.IList<OrdreValeurNuple>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(ListeOrdreValeurNupleSuppr, typeof(System.Collections.Generic.IList<OrdreValeurNuple>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(listeLigneInstanceNupleAjout, typeof(System.Collections.Generic.IList<LigneInstanceNuple>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(listeLigneInstanceNupleModif, typeof(System.Collections.Generic.IList<LigneInstanceNuple>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(listeLigneInstanceNupleSuppr, typeof(System.Collections.Generic.IList<LigneInstanceNuple>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None)};
                        // The cast is to the non-generic BusinessResult. Any other returned type
                        // throws inside the try and is handled like any other failure.
                        result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IValorisationService), "EnregistrerListeNupleValeur", p)));
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        // If OnExceptionCall grants a retry, the whole batch is packed and sent
                        // again. Nothing in this method distinguishes a failed attempt that
                        // reached the service from one that did not.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the single BeforeCall above, however many attempts the save took.
                this.AfterCall("EnregistrerListeNupleValeur");
            }
            return result;
        }

        /// <summary>
        /// Returns BusinessResult&lt;bool&gt;. The proxy adds no logic around the flag, so its
        /// meaning is entirely what the remote operation computes from nupleId and the version
        /// pair.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> VerifierValorisationNuplePourPlanComptableAgricole(System.Guid nupleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("VerifierValorisationNuplePourPlanComptableAgricole");
            int retryCount = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter[] p = null;
            // Typed as BusinessResult<bool>, the same shape used by the two existence checks at
            // the end of the class.
            BusinessResult<bool> result = default(BusinessResult<bool>);
            try
            {
                while (true)
                {
                    try
                    {
                        // Same three-entry layout as the other nuple-plus-version operations:
                        // nupleId, perimetreVersionId, then the nullable versionId.
                        p = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(nupleId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None)};
                        result = ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IValorisationService), "VerifierValorisationNuplePourPlanComptableAgricole", p)));
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        // Exceptions raised by the cast to BusinessResult<bool> reach this check
                        // too, because the cast is inside the inner try.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierValorisationNuplePourPlanComptableAgricole");
            }
            return result;
        }

        /// <summary>
        /// Reads LigneInstanceNuple rows for one nuple, the same element type that
        /// EnregistrerListeNupleValeur accepts in its last three change lists.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneInstanceNuple>> ObtenirListeLigneInstanceNuple(System.Guid nupleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeLigneInstanceNuple");
            int retryCount = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter[] p = null;
            BusinessResult<System.Collections.Generic.List<LigneInstanceNuple>> result = default(BusinessResult<System.Collections.Generic.List<LigneInstanceNuple>>);
            try
            {
                while (true)
                {
                    try
                    {
                        // Every entry uses SingleChannelCallParameterModifier.None, and p is never
                        // read after CallMethod returns, so no argument value comes back through
                        // the array.
                        p = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(nupleId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None)};
                        result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.LigneInstanceNuple>>)(this.CallMethod(typeof(IValorisationService), "ObtenirListeLigneInstanceNuple", p)));
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        // The decision uses the retry count before this attempt's increment, so
                        // the n-th failure is reported as n - 1.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeLigneInstanceNuple");
            }
            return result;
        }

        /// <summary>
        /// Keyed by classeMetierId instead of a nuple id. The result element DonneeDefinitionSimple
        /// comes from the Commun namespace, which is why the cast names that namespace while most
        /// other methods cast to Administrer types.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DonneeDefinitionSimple>> ObtenirListeDonneeDefinitionSimplePourClasseMetierId(System.Guid classeMetierId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeDonneeDefinitionSimplePourClasseMetierId");
            int retryCount = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter[] p = null;
            BusinessResult<System.Collections.Generic.List<DonneeDefinitionSimple>> result = default(BusinessResult<System.Collections.Generic.List<DonneeDefinitionSimple>>);
            try
            {
                while (true)
                {
                    try
                    {
                        // classeMetierId occupies the first slot that nupleId holds in the next
                        // method, so the two arrays differ only in that first value.
                        p = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(classeMetierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None)};
                        // The operation name is the only thing that separates this remote call
                        // from ObtenirListeDonneeDefinitionSimplePourNupleId, since both send the
                        // same four parameter types.
                        result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeDefinitionSimple>>)(this.CallMethod(typeof(IValorisationService), "ObtenirListeDonneeDefinitionSimplePourClasseMetierId", p)));
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        // Rethrows once OnExceptionCall declines, leaving result unassigned and
                        // never returned.
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeDonneeDefinitionSimplePourClasseMetierId");
            }
            return result;
        }

        /// <summary>
        /// Same parameter shape and return type as the classeMetierId lookup above. It differs only
        /// in the first argument and in the operation name string, which routes the call to a
        /// different remote method.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DonneeDefinitionSimple>> ObtenirListeDonneeDefinitionSimplePourNupleId(System.Guid nupleId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeDonneeDefinitionSimplePourNupleId");
            int retryCount = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter[] p = null;
            BusinessResult<System.Collections.Generic.List<DonneeDefinitionSimple>> result = default(BusinessResult<System.Collections.Generic.List<DonneeDefinitionSimple>>);
            try
            {
                while (true)
                {
                    try
                    {
                        // nupleId, listePerimetreId, perimetreVersionId and the nullable
                        // versionId, in signature order.
                        p = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(nupleId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None)};
                        result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeDefinitionSimple>>)(this.CallMethod(typeof(IValorisationService), "ObtenirListeDonneeDefinitionSimplePourNupleId", p)));
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        // Same retry handshake as above. The counter is local, so retries in one
                        // call never affect another call on the same proxy.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeDonneeDefinitionSimplePourNupleId");
            }
            return result;
        }

        /// <summary>
        /// Returns a single DonneeDefinitionSimple rather than a list, looked up by
        /// donneeDefinitionId together with the version pair.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<DonneeDefinitionSimple> ObtenirDonneeDefinitionSimple(System.Guid donneeDefinitionId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirDonneeDefinitionSimple");
            int retryCount = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter[] p = null;
            // Wraps one Commun.DonneeDefinitionSimple, so the cast below targets BusinessResult of
            // that type directly, with no list.
            BusinessResult<DonneeDefinitionSimple> result = default(BusinessResult<DonneeDefinitionSimple>);
            try
            {
                while (true)
                {
                    try
                    {
                        p = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(donneeDefinitionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None)};
                        // Whether a missing definition comes back as an empty value or as a
                        // failure inside BusinessResult is decided remotely. The proxy returns
                        // whatever the cast produces.
                        result = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeDefinitionSimple>)(this.CallMethod(typeof(IValorisationService), "ObtenirDonneeDefinitionSimple", p)));
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirDonneeDefinitionSimple");
            }
            return result;
        }

        /// <summary>
        /// listePerimetreAutoriseId is the first and only list argument, and it is passed
        /// unchanged. This proxy applies no filtering by perimeter itself.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<NupleAffichage>> ObtenirListeNupleAffichage(System.Collections.Generic.List<System.Guid> listePerimetreAutoriseId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeNupleAffichage");
            int retryCount = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter[] p = null;
            BusinessResult<System.Collections.Generic.List<NupleAffichage>> result = default(BusinessResult<System.Collections.Generic.List<NupleAffichage>>);
            try
            {
                while (true)
                {
                    try
                    {
                        // Three entries: the authorised perimeter list, perimetreVersionId and the
                        // nullable versionId.
                        p = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreAutoriseId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None)};
                        result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.NupleAffichage>>)(this.CallMethod(typeof(IValorisationService), "ObtenirListeNupleAffichage", p)));
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        // Each granted retry repeats the full read with the same arguments.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeNupleAffichage");
            }
            return result;
        }

        /// <summary>
        /// Takes one ParametreEnregistrerListeNupleAffichage object, so the parameter array holds a
        /// single entry. The object's contents are not inspected or copied here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeNupleAffichage(ParametreEnregistrerListeNupleAffichage parametres)
        {
            this.BeforeCall("EnregistrerListeNupleAffichage");
            int retryCount = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter[] p = null;
            // Non-generic BusinessResult, the same result type as the other save operation in this
            // class.
            BusinessResult result = default(BusinessResult);
            try
            {
                while (true)
                {
                    try
                    {
                        // A single entry declared as ParametreEnregistrerListeNupleAffichage. If
                        // parametres is null, that declared type is what accompanies the null
                        // value.
                        p = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(parametres, typeof(ParametreEnregistrerListeNupleAffichage), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None)};
                        result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IValorisationService), "EnregistrerListeNupleAffichage", p)));
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        // A retry resends the same parametres reference. Changes a caller makes to
                        // that object between attempts would travel with the next attempt.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeNupleAffichage");
            }
            return result;
        }

        /// <summary>
        /// The only operation here that takes an enum, EnumTypeElement, and IEnumerable arguments.
        /// The same IEnumerable objects are passed to every attempt; the proxy never turns them
        /// into lists itself.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> VerifierListeNupleAffichageExistePourLibelle(System.Collections.Generic.IEnumerable<string> listeLibelle, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeElement typeListe, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("VerifierListeNupleAffichageExistePourLibelle");
            int retryCount = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter[] p = null;
            BusinessResult<System.Collections.Generic.List<string>> result = default(BusinessResult<System.Collections.Generic.List<string>>);
            try
            {
                while (true)
                {
                    try
                    {
                        // typeListe is boxed as its enum type. The declared typeof values keep
                        // IEnumerable<string> and IEnumerable<Guid> rather than whatever concrete
                        // collection the caller passed.
                        p = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(listeLibelle, typeof(System.Collections.Generic.IEnumerable<string>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(typeListe, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeElement), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None)};
                        // The result wraps a List<string>, although the input libelles arrive as
                        // an IEnumerable<string>.
                        result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>>)(this.CallMethod(typeof(IValorisationService), "VerifierListeNupleAffichageExistePourLibelle", p)));
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        // A rethrow here leaves any partially enumerated input sequence as the
                        // failed attempt left it.
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierListeNupleAffichageExistePourLibelle");
            }
            return result;
        }

        /// <summary>
        /// Existence check keyed by classeMetierId. The bool inside the BusinessResult is passed
        /// back untouched.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> NupleAffichageClasseMetierIdExiste(System.Guid classeMetierId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("NupleAffichageClasseMetierIdExiste");
            int retryCount = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter[] p = null;
            BusinessResult<bool> result = default(BusinessResult<bool>);
            try
            {
                while (true)
                {
                    try
                    {
                        // Three entries: classeMetierId, perimetreVersionId and the nullable
                        // versionId.
                        p = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(classeMetierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None)};
                        result = ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IValorisationService), "NupleAffichageClasseMetierIdExiste", p)));
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        // Same retry rule, and AfterCall still runs once whether this check
                        // succeeds or fails.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("NupleAffichageClasseMetierIdExiste");
            }
            return result;
        }

        /// <summary>
        /// Counterpart of the previous check, keyed by nupleId instead of classeMetierId. It is the
        /// same three-argument shape sent under a different operation name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> NupleAffichageNupleIdExiste(System.Guid nupleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("NupleAffichageNupleIdExiste");
            int retryCount = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter[] p = null;
            BusinessResult<bool> result = default(BusinessResult<bool>);
            try
            {
                while (true)
                {
                    try
                    {
                        // nupleId, perimetreVersionId and the nullable versionId, in signature
                        // order.
                        p = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(nupleId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None)};
                        result = ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IValorisationService), "NupleAffichageNupleIdExiste", p)));
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Ends the last operation with the same pairing as every other method: one
                // BeforeCall and one AfterCall per public call, in that order.
                this.AfterCall("NupleAffichageNupleIdExiste");
            }
            return result;
        }
    }
}
