/*
 * Wraps the two analytic-distribution service contracts in call layers that bracket each operation
 * with BeforeCall and AfterCall hooks and retry a failed attempt for as long as the base class's
 * OnExceptionCall allows it. The two stub adapters implement a _ForWCF contract by forwarding to
 * an InnerInterface of the plain service interface.
 * RepartitionAnalytiqueServiceDynamic_ForWCF_Adapter goes the other way: it presents
 * IRepartitionAnalytiqueService over an inner _ForWCF contract, built from an endpoint
 * configuration name and a configuration file. The proxy class has no typed inner object; it packs
 * each argument with its declared type and dispatches by interface type and method name through
 * CallMethod. Every method has the same shape: one BeforeCall, a loop of attempts with a counter
 * starting at zero, and one AfterCall in a finally block, with arguments passed through unchanged.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Stocks;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques {

    /// <summary>
    /// Exposes the ImmoStock operations under the _ForWCF contract by handing each call to the
    /// IRepartitionAnalytiqueImmoStockService that StandardServiceStubBase holds as InnerInterface;
    /// it adds only the hooks and the retry loop.
    /// </summary>
    public class RepartitionAnalytiqueImmoStockService_Adapter : StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.IRepartitionAnalytiqueImmoStockService>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.IRepartitionAnalytiqueImmoStockServiceDynamic_ForWCF
    {
        /// <summary>
        /// Loads the immobilisation allocation lines for a dossier, exercice, provenance and
        /// account. nrImmo is an Int32 while nrImmo2 is a String, and both go to the inner service
        /// as given, null strings included.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnaImmoStock>> ChargerRepartitionAnalytiqueImmo(Guid dossierId, Guid exerciceId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionImmo provenance, String compte, Int32 nrImmo, String nrImmo2)
        {
            // BeforeCall sits outside the try, so if it throws, the finally is never entered and
            // AfterCall is skipped for this call.
            base.BeforeCall("ChargerRepartitionAnalytiqueImmo");
            try
            {
                // Counts retries already granted, not attempts: the first attempt is judged with
                // 0, the second with 1, and so on.
                Int32 retryCount = 0;
                // This loop ends only through the return on success or the rethrow when
                // OnExceptionCall declines; nothing in this method caps the number of attempts.
                while (true)
                {
                    try
                    {
                        // Each pass re-invokes InnerInterface with the same argument values, so
                        // reference arguments are the same instances on every attempt.
                        return this.InnerInterface.ChargerRepartitionAnalytiqueImmo(dossierId, exerciceId, provenance, compte, nrImmo, nrImmo2);
                    }
                    catch (System.Exception ex)
                    {
                        // OnExceptionCall decides from the exception and the retry count whether
                        // to try again. For example, if the first two attempts fail and it answers
                        // true for counts 0 and 1, a third attempt runs; if that one fails and
                        // OnExceptionCall(ex, 2) returns false, the bare throw rethrows that third
                        // exception with its original stack trace.
                        if (base.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs once per public call, after the success or the final rethrow, never once
                // per retry, and takes the same name string as BeforeCall.
                base.AfterCall("ChargerRepartitionAnalytiqueImmo");
            }
        }

        /// <summary>
        /// Loads stock-line allocations for one axe and codeLigne, narrowed by the classe and
        /// categorie strings, under the same hook and retry rules as the Immo method above.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnaLigneStock>> ChargerRepartitionAnalytiqueStock(Guid dossierId, Guid exerciceId, Guid axeId, Int32 codeLigne, String classe, String categorie)
        {
            // The hook label is a string literal, so renaming the method does not change what
            // BeforeCall and AfterCall receive unless this text is edited too.
            base.BeforeCall("ChargerRepartitionAnalytiqueStock");
            try
            {
                Int32 retryCount = 0;
                while (true)
                {
                    try
                    {
                        // Forwards the six arguments in the order of the signature; Guid and Int32
                        // values are copied, the strings are passed as they are.
                        return this.InnerInterface.ChargerRepartitionAnalytiqueStock(dossierId, exerciceId, axeId, codeLigne, classe, categorie);
                    }
                    catch (System.Exception ex)
                    {
                        // retryCount is a local of this call, so the retries granted to one call
                        // never count against another.
                        if (base.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Pairs with the BeforeCall label above and runs whether the call returned or
                // threw.
                base.AfterCall("ChargerRepartitionAnalytiqueStock");
            }
        }

        /// <summary>
        /// Hands a list of stock-line allocations and a ParamStocksApproGL to the inner service and
        /// returns a non-generic BusinessResult. The list is passed as the same object, so any
        /// change the inner service makes to it is visible to the caller.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult GererRepartAnaPourTransfertVersModuleStock(Guid dossierId, Guid exerciceId, List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnaLigneStock> listeAffectationLigneStock, Lanlavik.Compta.ComptaGenerale.Stocks.ParamStocksApproGL paramStocksApproGL)
        {
            base.BeforeCall("GererRepartAnaPourTransfertVersModuleStock");
            try
            {
                // Starts at zero for every call, even if an earlier call on this adapter needed
                // retries.
                Int32 retryCount = 0;
                while (true)
                {
                    try
                    {
                        // On a retry the same list instance is passed again, including any change
                        // a failed attempt may have made to it.
                        return this.InnerInterface.GererRepartAnaPourTransfertVersModuleStock(dossierId, exerciceId, listeAffectationLigneStock, paramStocksApproGL);
                    }
                    catch (System.Exception ex)
                    {
                        // An exception that OnExceptionCall does not accept leaves this method
                        // through the rethrow, after the finally below has run.
                        if (base.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Label matches the one given to BeforeCall for this operation.
                base.AfterCall("GererRepartAnaPourTransfertVersModuleStock");
            }
        }
    }

    /// <summary>
    /// Implements IRepartitionAnalytiqueImmoStockService without a typed inner object: each method
    /// describes its call as a method name plus typed parameters and passes it to
    /// SingleChannelProxyBase.CallMethod, with the same hook and retry shape as the adapters.
    /// </summary>
    public class IRepartitionAnalytiqueImmoStockService_Proxy : SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.IRepartitionAnalytiqueImmoStockService, Lanlavik.ServiceModel.IServiceBase
    {

        /// <summary>
        /// Keeps no state of its own; the caller, service provider and client context all go
        /// straight to the base constructor.
        /// </summary>
        public IRepartitionAnalytiqueImmoStockService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Same contract as the adapter's Immo method, but the call travels as a named method with
        /// a parameter array rather than as a typed call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnaImmoStock>> ChargerRepartitionAnalytiqueImmo(Guid dossierId, Guid exerciceId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionImmo provenance, String compte, Int32 nrImmo, String nrImmo2)
        {
            // Label passed here is also the method name given to CallMethod below; the two strings
            // are separate literals.
            base.BeforeCall("ChargerRepartitionAnalytiqueImmo");
            try
            {
                // Counter shared by all attempts of this one call only.
                Int32 retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The parameter objects are rebuilt inside the try, so every attempt gets
                        // fresh ones holding the same values.
                        SingleChannelCallParameter callParameter1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter callParameter2 = new SingleChannelCallParameter(exerciceId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The enum is described by its own enum type, not by its underlying
                        // integer type.
                        SingleChannelCallParameter callParameter3 = new SingleChannelCallParameter(provenance, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionImmo), SingleChannelCallParameterModifier.None);
                        // The type is stated explicitly, so a null compte still carries
                        // typeof(String) where the value alone would carry no type.
                        SingleChannelCallParameter callParameter4 = new SingleChannelCallParameter(compte, typeof(System.String), SingleChannelCallParameterModifier.None);
                        // nrImmo is boxed into the parameter object and described as Int32.
                        SingleChannelCallParameter callParameter5 = new SingleChannelCallParameter(nrImmo, typeof(System.Int32), SingleChannelCallParameterModifier.None);
                        // Same explicit typing as compte, so a null nrImmo2 still arrives
                        // described as a String.
                        SingleChannelCallParameter callParameter6 = new SingleChannelCallParameter(nrImmo2, typeof(System.String), SingleChannelCallParameterModifier.None);
                        // CallMethod finds the target by interface type and the name string, and
                        // the array must follow the signature order; renaming or reordering the
                        // method means updating both. The cast sits inside the try, so a result of
                        // another type raises InvalidCastException, which goes through
                        // OnExceptionCall like a failed call; a null result passes the cast and is
                        // returned as null.
                        return (Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnaImmoStock>>)base.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.IRepartitionAnalytiqueImmoStockService), "ChargerRepartitionAnalytiqueImmo", new SingleChannelCallParameter[] { callParameter1, callParameter2, callParameter3, callParameter4, callParameter5, callParameter6 });
                    }
                    catch (System.Exception ex)
                    {
                        // Retries rebuild all six parameters and call CallMethod again from the
                        // start.
                        if (base.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs after the last attempt, once, whatever its outcome.
                base.AfterCall("ChargerRepartitionAnalytiqueImmo");
            }
        }

        /// <summary>
        /// Proxy form of the stock-line load: six typed parameters, dispatched by name and cast
        /// back to a list of LigneAffectationAnaLigneStock.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnaLigneStock>> ChargerRepartitionAnalytiqueStock(Guid dossierId, Guid exerciceId, Guid axeId, Int32 codeLigne, String classe, String categorie)
        {
            // Opening hook, outside the try, as in the other methods.
            base.BeforeCall("ChargerRepartitionAnalytiqueStock");
            try
            {
                // Reset to zero on each call.
                Int32 retryCount = 0;
                while (true)
                {
                    try
                    {
                        // dossierId, exerciceId and axeId are all described as Guid; only their
                        // position in the array tells them apart.
                        SingleChannelCallParameter callParameter1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter callParameter2 = new SingleChannelCallParameter(exerciceId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter callParameter3 = new SingleChannelCallParameter(axeId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // codeLigne is boxed and described as Int32.
                        SingleChannelCallParameter callParameter4 = new SingleChannelCallParameter(codeLigne, typeof(System.Int32), SingleChannelCallParameterModifier.None);
                        // classe and categorie are both typed String, so a null value for either
                        // keeps its declared type.
                        SingleChannelCallParameter callParameter5 = new SingleChannelCallParameter(classe, typeof(System.String), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter callParameter6 = new SingleChannelCallParameter(categorie, typeof(System.String), SingleChannelCallParameterModifier.None);
                        // The array order must match the parameter order of
                        // ChargerRepartitionAnalytiqueStock, since the values carry no names.
                        return (Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnaLigneStock>>)base.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.IRepartitionAnalytiqueImmoStockService), "ChargerRepartitionAnalytiqueStock", new SingleChannelCallParameter[] { callParameter1, callParameter2, callParameter3, callParameter4, callParameter5, callParameter6 });
                    }
                    catch (System.Exception ex)
                    {
                        // A failed cast or a failed call alike ends here and is judged by
                        // OnExceptionCall.
                        if (base.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Closing hook with the same label as the opening one.
                base.AfterCall("ChargerRepartitionAnalytiqueStock");
            }
        }

        /// <summary>
        /// Proxy form of the transfer to the stock module; returns the non-generic BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult GererRepartAnaPourTransfertVersModuleStock(Guid dossierId, Guid exerciceId, List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnaLigneStock> listeAffectationLigneStock, Lanlavik.Compta.ComptaGenerale.Stocks.ParamStocksApproGL paramStocksApproGL)
        {
            // Hook label and CallMethod name are the same text kept in two places.
            base.BeforeCall("GererRepartAnaPourTransfertVersModuleStock");
            try
            {
                // Same retry counter as in every other method here.
                Int32 retryCount = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter callParameter1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter callParameter2 = new SingleChannelCallParameter(exerciceId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The list is described by the constructed List type of the signature, not
                        // by the runtime type of the argument, and a null list keeps that type.
                        SingleChannelCallParameter callParameter3 = new SingleChannelCallParameter(listeAffectationLigneStock, typeof(List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnaLigneStock>), SingleChannelCallParameterModifier.None);
                        // The ParamStocksApproGL object is wrapped as it is; only its declared
                        // type is added.
                        SingleChannelCallParameter callParameter4 = new SingleChannelCallParameter(paramStocksApproGL, typeof(Lanlavik.Compta.ComptaGenerale.Stocks.ParamStocksApproGL), SingleChannelCallParameterModifier.None);
                        // Only four parameters here; the array length must equal the method's
                        // parameter count.
                        return (Lanlavik.Data.BusinessResult)base.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.IRepartitionAnalytiqueImmoStockService), "GererRepartAnaPourTransfertVersModuleStock", new SingleChannelCallParameter[] { callParameter1, callParameter2, callParameter3, callParameter4 });
                    }
                    catch (System.Exception ex)
                    {
                        // Rethrow keeps the original exception and stack trace when no retry is
                        // granted.
                        if (base.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs exactly once per call to this method.
                base.AfterCall("GererRepartAnaPourTransfertVersModuleStock");
            }
        }
    }

    /// <summary>
    /// Presents IRepartitionAnalytiqueService to its callers by forwarding to an inner
    /// IRepartitionAnalytiqueServiceDynamic_ForWCF provided by ServiceProxyBase; it mirrors
    /// RepartitionAnalytiqueService_Adapter below, which implements the _ForWCF contract over
    /// IRepartitionAnalytiqueService.
    /// </summary>
    public class RepartitionAnalytiqueServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IRepartitionAnalytiqueServiceDynamic_ForWCF>, IRepartitionAnalytiqueService, Lanlavik.ServiceModel.IServiceBase
    {

        /// <summary>
        /// The endpoint configuration name and configuration file go to the base class with the
        /// context and provider; nothing is stored here.
        /// </summary>
        public RepartitionAnalytiqueServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Saves a list of generic distributions in one call. The hooks are reached through this
        /// rather than base; this class overrides none of them, so the base implementations run.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerRepartitionsAnalytiques(List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.RepartitionAnalytiqueGenerique> listeRepartitionGenerique)
        {
            // Opening hook, outside the try, so AfterCall is skipped if it throws.
            this.BeforeCall("EnregistrerRepartitionsAnalytiques");
            try
            {
                // Retries granted so far for this single call.
                Int32 retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The whole list goes in one call; a retry resends the same list instance.
                        return this.InnerInterface.EnregistrerRepartitionsAnalytiques(listeRepartitionGenerique);
                    }
                    catch (System.Exception ex)
                    {
                        // Same decision rule as the stub adapters: true means retry, false means
                        // rethrow.
                        if (this.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Closing hook, run once after success or the final failure.
                this.AfterCall("EnregistrerRepartitionsAnalytiques");
            }
        }

        /// <summary>
        /// Saves the allocation lines of one entity, identified by entiteId, for a given dossier,
        /// exercice and provenance.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerRepartitionAnalytique(Guid dossierId, Guid exerciceId, Guid entiteId, List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnalytique> listeAffectation, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenanceRepartition)
        {
            this.BeforeCall("EnregistrerRepartitionAnalytique");
            try
            {
                Int32 retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The five arguments pass through unchanged, provenance included.
                        return this.InnerInterface.EnregistrerRepartitionAnalytique(dossierId, exerciceId, entiteId, listeAffectation, provenanceRepartition);
                    }
                    catch (System.Exception ex)
                    {
                        // A retry repeats the save with the same allocation list.
                        if (this.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Label paired with the BeforeCall above.
                this.AfterCall("EnregistrerRepartitionAnalytique");
            }
        }

        /// <summary>
        /// Deletes the distributions of several entities. exerciceId is a nullable Guid here,
        /// unlike the single-entity version, and null is forwarded as it is.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerRepartitionsAnalytiques(Guid dossierId, Guid? exerciceId, List<Guid> listeEntiteIdRepartie, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenanceRepartition)
        {
            this.BeforeCall("SupprimerRepartitionsAnalytiques");
            try
            {
                Int32 retryCount = 0;
                while (true)
                {
                    try
                    {
                        // Forwards the nullable exercice and the id list without checking either.
                        return this.InnerInterface.SupprimerRepartitionsAnalytiques(dossierId, exerciceId, listeEntiteIdRepartie, provenanceRepartition);
                    }
                    catch (System.Exception ex)
                    {
                        // A retry resends the same id list.
                        if (this.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs once whether the deletion returned or threw.
                this.AfterCall("SupprimerRepartitionsAnalytiques");
            }
        }

        /// <summary>
        /// Single-entity delete; here exerciceId is a plain Guid.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerRepartitionAnalytique(Guid dossierId, Guid exerciceId, Guid entiteIdRepartie, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenanceRepartition)
        {
            this.BeforeCall("SupprimerRepartitionAnalytique");
            try
            {
                Int32 retryCount = 0;
                while (true)
                {
                    try
                    {
                        // Arguments go to the inner contract in signature order.
                        return this.InnerInterface.SupprimerRepartitionAnalytique(dossierId, exerciceId, entiteIdRepartie, provenanceRepartition);
                    }
                    catch (System.Exception ex)
                    {
                        // The count handed to OnExceptionCall grows by one per granted retry.
                        if (this.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Closing hook for the delete.
                this.AfterCall("SupprimerRepartitionAnalytique");
            }
        }

        /// <summary>
        /// Loads generic distributions for a list of entity ids; domaineId is an Int32 that comes
        /// before the dossier.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.RepartitionAnalytiqueGenerique>> ChargerRepartitionsAnalytiques(System.Int32 domaineId, Guid dossierId, Guid exerciceId, List<Guid> listeEntiteIdRepartie, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenanceRepartition)
        {
            this.BeforeCall("ChargerRepartitionsAnalytiques");
            try
            {
                Int32 retryCount = 0;
                while (true)
                {
                    try
                    {
                        // Returns the inner result directly, without inspecting it.
                        return this.InnerInterface.ChargerRepartitionsAnalytiques(domaineId, dossierId, exerciceId, listeEntiteIdRepartie, provenanceRepartition);
                    }
                    catch (System.Exception ex)
                    {
                        // Failures are judged per attempt with the running count.
                        if (this.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs once per call, not per attempt.
                this.AfterCall("ChargerRepartitionsAnalytiques");
            }
        }

        /// <summary>
        /// Loads the allocation lines of one entity and returns them as LigneAffectationAnalytique
        /// items.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnalytique>> ChargerRepartitionAnalytique(System.Int32 domaineId, Guid dossierId, Guid exerciceId, Guid entiteIdRepartie, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenanceRepartition)
        {
            this.BeforeCall("ChargerRepartitionAnalytique");
            try
            {
                Int32 retryCount = 0;
                while (true)
                {
                    try
                    {
                        // Same argument order as the plural loader, with one entity id in place of
                        // the list.
                        return this.InnerInterface.ChargerRepartitionAnalytique(domaineId, dossierId, exerciceId, entiteIdRepartie, provenanceRepartition);
                    }
                    catch (System.Exception ex)
                    {
                        // A declined retry rethrows the last exception.
                        if (this.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Closing hook label matches the opening one.
                this.AfterCall("ChargerRepartitionAnalytique");
            }
        }
    }

    /// <summary>
    /// Implements the _ForWCF distribution contract by handing each call to an
    /// IRepartitionAnalytiqueService held by StandardServiceStubBase, reaching the hooks through
    /// base.
    /// </summary>
    public class RepartitionAnalytiqueService_Adapter : StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.IRepartitionAnalytiqueService>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.IRepartitionAnalytiqueServiceDynamic_ForWCF
    {
        /// <summary>
        /// Stub-side counterpart of the list save in the adapter above; the list goes to the inner
        /// service as received.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerRepartitionsAnalytiques(List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.RepartitionAnalytiqueGenerique> listeRepartitionGenerique)
        {
            base.BeforeCall("EnregistrerRepartitionsAnalytiques");
            try
            {
                Int32 retryCount = 0;
                while (true)
                {
                    try
                    {
                        // Returns the inner result as it is, or keeps retrying while
                        // OnExceptionCall agrees.
                        return this.InnerInterface.EnregistrerRepartitionsAnalytiques(listeRepartitionGenerique);
                    }
                    catch (System.Exception ex)
                    {
                        if (base.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                base.AfterCall("EnregistrerRepartitionsAnalytiques");
            }
        }

        /// <summary>
        /// Single-entity save, forwarded with the same five arguments.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerRepartitionAnalytique(Guid dossierId, Guid exerciceId, Guid entiteId, List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnalytique> listeAffectation, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenanceRepartition)
        {
            base.BeforeCall("EnregistrerRepartitionAnalytique");
            try
            {
                Int32 retryCount = 0;
                while (true)
                {
                    try
                    {
                        // A retry repeats the save with the same list instance.
                        return this.InnerInterface.EnregistrerRepartitionAnalytique(dossierId, exerciceId, entiteId, listeAffectation, provenanceRepartition);
                    }
                    catch (System.Exception ex)
                    {
                        if (base.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                base.AfterCall("EnregistrerRepartitionAnalytique");
            }
        }

        /// <summary>
        /// Plural delete; the nullable exerciceId passes through unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerRepartitionsAnalytiques(Guid dossierId, Guid? exerciceId, List<Guid> listeEntiteIdRepartie, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenanceRepartition)
        {
            base.BeforeCall("SupprimerRepartitionsAnalytiques");
            try
            {
                Int32 retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The id list is not checked for null or emptiness here.
                        return this.InnerInterface.SupprimerRepartitionsAnalytiques(dossierId, exerciceId, listeEntiteIdRepartie, provenanceRepartition);
                    }
                    catch (System.Exception ex)
                    {
                        if (base.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                base.AfterCall("SupprimerRepartitionsAnalytiques");
            }
        }

        /// <summary>
        /// Single-entity delete with a non-nullable exerciceId.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerRepartitionAnalytique(Guid dossierId, Guid exerciceId, Guid entiteIdRepartie, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenanceRepartition)
        {
            base.BeforeCall("SupprimerRepartitionAnalytique");
            try
            {
                Int32 retryCount = 0;
                while (true)
                {
                    try
                    {
                        // Forwards the four arguments in signature order.
                        return this.InnerInterface.SupprimerRepartitionAnalytique(dossierId, exerciceId, entiteIdRepartie, provenanceRepartition);
                    }
                    catch (System.Exception ex)
                    {
                        if (base.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                base.AfterCall("SupprimerRepartitionAnalytique");
            }
        }

        /// <summary>
        /// Plural load of generic distributions for the listed entities.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.RepartitionAnalytiqueGenerique>> ChargerRepartitionsAnalytiques(System.Int32 domaineId, Guid dossierId, Guid exerciceId, List<Guid> listeEntiteIdRepartie, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenanceRepartition)
        {
            base.BeforeCall("ChargerRepartitionsAnalytiques");
            try
            {
                Int32 retryCount = 0;
                while (true)
                {
                    try
                    {
                        // Result goes back to the caller without change.
                        return this.InnerInterface.ChargerRepartitionsAnalytiques(domaineId, dossierId, exerciceId, listeEntiteIdRepartie, provenanceRepartition);
                    }
                    catch (System.Exception ex)
                    {
                        if (base.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerRepartitionsAnalytiques");
            }
        }

        /// <summary>
        /// Single-entity load returning allocation lines.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnalytique>> ChargerRepartitionAnalytique(System.Int32 domaineId, Guid dossierId, Guid exerciceId, Guid entiteIdRepartie, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenanceRepartition)
        {
            base.BeforeCall("ChargerRepartitionAnalytique");
            try
            {
                Int32 retryCount = 0;
                while (true)
                {
                    try
                    {
                        // Last forwarding call; the same BeforeCall, retry and AfterCall rules
                        // apply as everywhere above.
                        return this.InnerInterface.ChargerRepartitionAnalytique(domaineId, dossierId, exerciceId, entiteIdRepartie, provenanceRepartition);
                    }
                    catch (System.Exception ex)
                    {
                        if (base.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerRepartitionAnalytique");
            }
        }
    }
}
