/*
 * Implements IRepartitionAnalytiqueService for callers by turning each typed method call into an
 * untyped CallMethod request on the SingleChannelProxyBase base. The request names the contract
 * type and the method by string. Each argument is boxed into a SingleChannelCallParameter that
 * also records its declared type and the modifier None. The object that comes back is cast to the
 * method's declared return type. Every method runs the same sequence: BeforeCall with the method
 * name, a loop that rebuilds the parameters and calls again while OnExceptionCall returns true,
 * and AfterCall in a finally block. The constructor only hands the caller, service provider and
 * client context to the base class.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Configuration;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Classe IRepartitionAnalytiqueService_Proxy
    /// </summary>
    public class IRepartitionAnalytiqueService_Proxy : SingleChannelProxyBase, IRepartitionAnalytiqueService
    {
        /// <summary>
        /// Constructeur de la classe IRepartitionAnalytiqueService_Proxy
        /// </summary>
        /// <param name="caller">caller</param><param name="serviceProvider">serviceProvider</param><param name="clientContext">clientContext</param>
        public IRepartitionAnalytiqueService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Procédure d'implémentation de la méthode 'EnregistrerRepartitionsAnalytiques'
        /// </summary>
        /// <param name="listeRepartitionGenerique">Param listeRepartitionGenerique - System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.RepartitionAnalytiqueGenerique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale, Version=14.14.400.3, Culture=neutral, PublicKeyToken=null]]</param>
        public virtual Lanlavik.Data.BusinessResult EnregistrerRepartitionsAnalytiques(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.RepartitionAnalytiqueGenerique> listeRepartitionGenerique)
        {
            // BeforeCall runs outside the try block, so if it throws, neither CallMethod nor
            // AfterCall runs. The literal matches the one given to AfterCall and to CallMethod.
            this.BeforeCall("EnregistrerRepartitionsAnalytiques");
            // Number of failed attempts so far in this invocation, starting at 0 each time the
            // method is called.
            int numTry = 0;
            // Assigned only by the cast inside the loop. The return below compiles because the
            // loop exits only through break after assignment or through a throw.
            Lanlavik.Data.BusinessResult result;
            try
            {
                // No attempt limit is written here. The loop ends on the first successful
                // CallMethod or when OnExceptionCall returns false.
                while (true)
                {
                    try
                    {
                        // Parameters are built inside the loop, so each attempt gets new wrappers
                        // around the same list. The declared type is passed explicitly because a
                        // null list boxes to a plain null and would otherwise carry no type at
                        // all.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)listeRepartitionGenerique, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.RepartitionAnalytiqueGenerique>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The method is identified by the contract type and a string. If the
                        // interface method is renamed and this literal is not, the mismatch
                        // compiles and surfaces only at run time. The cast is inside the try, so
                        // an object of the wrong type raises InvalidCastException and goes through
                        // OnExceptionCall like any other failure. A null return casts to null.
                        result = (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(IRepartitionAnalytiqueService), "EnregistrerRepartitionsAnalytiques", param0);
                        break;
                    }
                    catch (System.Exception ex_c)
                    {
                        // On true, numTry goes up and the whole attempt, including parameter
                        // construction, runs again. On false, the caught exception is rethrown
                        // with its stack trace.
                        if (this.OnExceptionCall(ex_c, numTry)) numTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                // Runs after success and after the final rethrow alike, so each completed
                // BeforeCall gets exactly one AfterCall.
                this.AfterCall("EnregistrerRepartitionsAnalytiques");
            }
            // Holds the cast value from the successful attempt.
            return result;
        }
        
        /// <summary>
        /// Procédure d'implémentation de la méthode 'EnregistrerRepartitionAnalytique'
        /// </summary>
        /// <param name="dossierId">Param dossierId - System.Guid</param><param name="exerciceId">Param exerciceId - System.Guid</param><param name="entiteId">Param entiteId - System.Guid</param><param name="listeAffectation">Param listeAffectation - System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnalytique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale, Version=14.14.400.3, Culture=neutral, PublicKeyToken=null]]</param><param name="provenanceRepartition">Param provenanceRepartition - Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique</param>
        public virtual Lanlavik.Data.BusinessResult EnregistrerRepartitionAnalytique(System.Guid dossierId, System.Guid exerciceId, System.Guid entiteId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnalytique> listeAffectation, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenanceRepartition)
        {
            // Same sequence as EnregistrerRepartitionsAnalytiques, for the single-entity save with
            // five arguments.
            this.BeforeCall("EnregistrerRepartitionAnalytique");
            // Starts at 0 on every invocation, so retries never carry over between calls.
            int numTry = 0;
            Lanlavik.Data.BusinessResult result;
            try
            {
                while (true)
                {
                    try
                    {
                        // The three Guid arguments are each boxed into their own wrapper. The
                        // wrappers are built in the method's parameter order, dossierId,
                        // exerciceId, entiteId, and handed to CallMethod in that same order.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)entiteId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The list reference is wrapped as is. On a retry the same list instance
                        // is wrapped again.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param3 = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)listeAffectation, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnalytique>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The enum value is boxed with its own enum type, not its underlying
                        // integer type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param4 = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)provenanceRepartition, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Five wrappers, param0 through param4, are passed in signature order.
                        // Reordering them, or the param constructions above, would change what the
                        // call carries without any compile error.
                        result = (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(IRepartitionAnalytiqueService), "EnregistrerRepartitionAnalytique", param0, param1, param2, param3, param4);
                        break;
                    }
                    catch (System.Exception ex_c)
                    {
                        // Same retry decision: true loops with fresh wrappers, false rethrows.
                        if (this.OnExceptionCall(ex_c, numTry)) numTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                // Paired with the BeforeCall above by the same name literal.
                this.AfterCall("EnregistrerRepartitionAnalytique");
            }
            return result;
        }
        
        /// <summary>
        /// Procédure d'implémentation de la méthode 'SupprimerRepartitionsAnalytiques'
        /// </summary>
        /// <param name="dossierId">Param dossierId - System.Guid</param><param name="exerciceId">Param exerciceId - System.Nullable`1[[System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]</param><param name="listeEntiteIdRepartie">Param listeEntiteIdRepartie - System.Collections.Generic.List`1[[System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]</param><param name="provenanceRepartition">Param provenanceRepartition - Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique</param>
        public virtual Lanlavik.Data.BusinessResult SupprimerRepartitionsAnalytiques(System.Guid dossierId, System.Nullable<System.Guid> exerciceId, System.Collections.Generic.List<System.Guid> listeEntiteIdRepartie, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenanceRepartition)
        {
            // Same sequence for deleting the repartitions of several entities at once.
            this.BeforeCall("SupprimerRepartitionsAnalytiques");
            // Attempt counter local to this invocation.
            int numTry = 0;
            Lanlavik.Data.BusinessResult result;
            try
            {
                while (true)
                {
                    try
                    {
                        // dossierId is a plain Guid, boxed with typeof(System.Guid).
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // exerciceId is Guid? here. Boxing a Guid? with no value gives null, and
                        // boxing one with a value gives a plain boxed Guid, so the object alone
                        // never shows the nullable type. Passing typeof(Nullable<Guid>) keeps that
                        // declared type with the value.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)exerciceId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // A null list or an empty list is wrapped without any check here. Whatever
                        // the caller passed is sent.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)listeEntiteIdRepartie, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param3 = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)provenanceRepartition, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Four wrappers in signature order. The literal must match the plural
                        // member name on IRepartitionAnalytiqueService, which differs from the
                        // singular one below by a single letter.
                        result = (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(IRepartitionAnalytiqueService), "SupprimerRepartitionsAnalytiques", param0, param1, param2, param3);
                        break;
                    }
                    catch (System.Exception ex_c)
                    {
                        // Retry or rethrow as decided by OnExceptionCall.
                        if (this.OnExceptionCall(ex_c, numTry)) numTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                // Always follows the BeforeCall above.
                this.AfterCall("SupprimerRepartitionsAnalytiques");
            }
            return result;
        }
        
        /// <summary>
        /// Procédure d'implémentation de la méthode 'SupprimerRepartitionAnalytique'
        /// </summary>
        /// <param name="dossierId">Param dossierId - System.Guid</param><param name="exerciceId">Param exerciceId - System.Guid</param><param name="entiteIdRepartie">Param entiteIdRepartie - System.Guid</param><param name="provenanceRepartition">Param provenanceRepartition - Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique</param>
        public virtual Lanlavik.Data.BusinessResult SupprimerRepartitionAnalytique(System.Guid dossierId, System.Guid exerciceId, System.Guid entiteIdRepartie, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenanceRepartition)
        {
            // Same sequence for deleting one entity's repartition.
            this.BeforeCall("SupprimerRepartitionAnalytique");
            // Attempt counter local to this invocation.
            int numTry = 0;
            Lanlavik.Data.BusinessResult result;
            try
            {
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Unlike the plural delete, exerciceId here is a non-nullable Guid, so its
                        // declared type is typeof(System.Guid).
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)entiteIdRepartie, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Same enum wrapping as in the other methods.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param3 = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)provenanceRepartition, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The singular literal "SupprimerRepartitionAnalytique" routes to a
                        // different contract member than the plural one, although both take four
                        // arguments.
                        result = (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(IRepartitionAnalytiqueService), "SupprimerRepartitionAnalytique", param0, param1, param2, param3);
                        break;
                    }
                    catch (System.Exception ex_c)
                    {
                        // Retry or rethrow as decided by OnExceptionCall.
                        if (this.OnExceptionCall(ex_c, numTry)) numTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                // Runs after success or after the final rethrow.
                this.AfterCall("SupprimerRepartitionAnalytique");
            }
            return result;
        }
        
        /// <summary>
        /// Procédure d'implémentation de la méthode 'ChargerRepartitionsAnalytiques'
        /// </summary>
        /// <param name="domaineId">Param domaineId - System.Int32</param><param name="dossierId">Param dossierId - System.Guid</param><param name="exerciceId">Param exerciceId - System.Guid</param><param name="listeEntiteIdRepartie">Param listeEntiteIdRepartie - System.Collections.Generic.List`1[[System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]</param><param name="provenanceRepartition">Param provenanceRepartition - Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique</param>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.RepartitionAnalytiqueGenerique>> ChargerRepartitionsAnalytiques(int domaineId, System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<System.Guid> listeEntiteIdRepartie, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenanceRepartition)
        {
            // Same sequence for loading repartitions of several entities, with a typed list
            // returned.
            this.BeforeCall("ChargerRepartitionsAnalytiques");
            // Attempt counter local to this invocation.
            int numTry = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.RepartitionAnalytiqueGenerique>> result;
            try
            {
                while (true)
                {
                    try
                    {
                        // domaineId is an int, boxed and tagged with typeof(System.Int32). It is
                        // the first parameter here, ahead of dossierId.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)domaineId, typeof(System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The list of entity ids is wrapped without checks, whether null or empty.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param3 = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)listeEntiteIdRepartie, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param4 = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)provenanceRepartition, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast needs the returned object to be this exact generic
                        // BusinessResult type, or a type derived from it. Anything else throws
                        // inside the try and is handled by OnExceptionCall.
                        result = (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.RepartitionAnalytiqueGenerique>>)this.CallMethod(typeof(IRepartitionAnalytiqueService), "ChargerRepartitionsAnalytiques", param0, param1, param2, param3, param4);
                        break;
                    }
                    catch (System.Exception ex_c)
                    {
                        // Retry or rethrow as decided by OnExceptionCall.
                        if (this.OnExceptionCall(ex_c, numTry)) numTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                // Always follows the BeforeCall above.
                this.AfterCall("ChargerRepartitionsAnalytiques");
            }
            // Returns the cast result of the successful attempt.
            return result;
        }
        
        /// <summary>
        /// Procédure d'implémentation de la méthode 'ChargerRepartitionAnalytique'
        /// </summary>
        /// <param name="domaineId">Param domaineId - System.Int32</param><param name="dossierId">Param dossierId - System.Guid</param><param name="exerciceId">Param exerciceId - System.Guid</param><param name="entiteIdRepartie">Param entiteIdRepartie - System.Guid</param><param name="provenanceRepartition">Param provenanceRepartition - Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique</param>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnalytique>> ChargerRepartitionAnalytique(int domaineId, System.Guid dossierId, System.Guid exerciceId, System.Guid entiteIdRepartie, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenanceRepartition)
        {
            // Same sequence for loading the affectation lines of one entity.
            this.BeforeCall("ChargerRepartitionAnalytique");
            // Attempt counter local to this invocation.
            int numTry = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnalytique>> result;
            try
            {
                while (true)
                {
                    try
                    {
                        // The five wrappers mirror ChargerRepartitionsAnalytiques, except that
                        // param3 is a single entity Guid instead of a list.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)domaineId, typeof(System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param3 = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)entiteIdRepartie, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Enum wrapped with its declared enum type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param4 = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)provenanceRepartition, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Cast to a BusinessResult of affectation lines. A runtime type mismatch
                        // throws inside the try, so it counts as a failed attempt.
                        result = (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnalytique>>)this.CallMethod(typeof(IRepartitionAnalytiqueService), "ChargerRepartitionAnalytique", param0, param1, param2, param3, param4);
                        break;
                    }
                    catch (System.Exception ex_c)
                    {
                        // Retry or rethrow as decided by OnExceptionCall.
                        if (this.OnExceptionCall(ex_c, numTry)) numTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                // Runs before control returns to the caller, on success or failure.
                this.AfterCall("ChargerRepartitionAnalytique");
            }
            // Holds the value from the one attempt that succeeded.
            return result;
        }
    }
}
