/*
 * Client-side proxy for IParametrerDonneesService. Each public method wraps its arguments in
 * SingleChannelCallParameter objects, tagged with their declared signature types, and passes them
 * to the inherited CallMethod together with the interface type and its own name as a string
 * literal. It then casts the returned object to the BusinessResult type the interface declares.
 * Each method brackets the work the same way: BeforeCall with the operation name, a retry loop
 * around the wrapping and the call, and AfterCall in a finally block. When an attempt throws,
 * OnExceptionCall gets the exception and the number of retries already granted, and its answer
 * decides whether the loop runs again or the exception propagates unchanged. The class has no
 * fields, so the retry counter is a local that starts at zero on every call.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using System.Collections.Generic;
    
    using System.ServiceModel;
    
    
    using Lanlavik.Data;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.ServiceModel;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    
    /// <summary>
    /// The class implements the interface by forwarding only; no member here reads or changes
    /// parametrage data itself. The methods are virtual, so a subclass may override one. An
    /// override that does not call the base version also drops the BeforeCall/AfterCall bracketing
    /// and the retry loop, because both live inside these method bodies.
    /// </summary>
    public class IParametrerDonneesService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IParametrerDonneesService
    {
        
        #region Constructeurs

    	/// <summary>
    	/// Hands the channel caller, service provider and client context to SingleChannelProxyBase
    	/// unchanged and keeps no copy. This constructor makes no null checks of its own, so any
    	/// check on these three happens in the base constructor or not at all.
    	/// </summary>
    	public IParametrerDonneesService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) { }

        #endregion

        #region Méthodes générées pour le proxy de l'interface

        /// <summary>
        /// Reference shape for the methods that follow. Three arguments are sent in signature
        /// order: the listePerimetreId list, perimetreVersionId and the optional versionId. The
        /// reply is cast to BusinessResult&lt;List&lt;Nuple&gt;&gt;. Later methods change only the
        /// argument count and declared types, the operation name literal and the result type, while
        /// the bracketing and retry logic stay identical.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Nuple>> ObtenirListeNuple(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            // Runs once per call, before any attempt and outside the try. If BeforeCall itself
            // throws, the finally block is never entered and AfterCall is not called for this
            // operation name.
            base.BeforeCall(@"ObtenirListeNuple");
            try
            {
                // Counts retries already granted, not attempts. The first failure is reported as
                // OnExceptionCall(exception, 0), the second as OnExceptionCall(exception, 1), and
                // so on. Because the counter lives in this call's stack frame, two calls running
                // at the same time each have their own count.
                int currentRetry = 0;
                // The loop has no exit condition. It ends only through the return inside the try
                // or the rethrow in the catch, so the number of attempts depends entirely on what
                // OnExceptionCall returns.
                for (; ; )
                {
                    try
                    {
                		// The wrappers are built inside the inner try, so they are recreated on
                		// every attempt. An exception thrown while building them goes through
                		// OnExceptionCall like a failed call. The type comes from typeof, not from
                		// the argument's GetType(), so it is available even when the argument is
                		// null. Every wrapper uses the None modifier.
                		Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		// versionId is a Nullable<Guid>. When it has no value it boxes to a null
                		// reference, and the explicit typeof(System.Nullable<System.Guid>) is then
                		// the only record of what kind of argument it was.
                		Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // CallMethod receives the interface type, the operation name as a string
                        // literal and the wrappers in signature order. The compiler checks neither
                        // the literal nor the array order against the interface, so renaming a
                        // member or reordering its parameters means editing both by hand. The cast
                        // is inside the try: if the returned object is not a
                        // BusinessResult<List<Nuple>>, the InvalidCastException is handed to
                        // OnExceptionCall like any other failure.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Nuple>>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirListeNuple", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {listePerimetreIdParameter, perimetreVersionIdParameter, versionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        // Worked trace: the first attempt throws, OnExceptionCall(ex, 0) returns
                        // true, currentRetry becomes 1 and the wrappers are rebuilt. The second
                        // attempt throws, OnExceptionCall(ex, 1) returns false and the exception
                        // propagates. AfterCall runs once at the very end, not once per attempt.
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            // continue goes back to the top of the for loop. No other state is
                            // reset between attempts, so currentRetry is the only value carried
                            // from one attempt to the next.
                            continue;
                        }
            			else
            			{
            				// A bare throw rethrows the caught exception object with its original
            				// stack trace, so the caller sees where the failure arose rather than
            				// this catch block.
            				throw;
            			}
                    }
                }
            }
            finally
            {
                // Runs whether the loop ends in a return or a rethrow, and exactly once per call,
                // with the same operation name literal that BeforeCall received.
                base.AfterCall(@"ObtenirListeNuple");
            }
        }
        
        /// <summary>
        /// Sends only perimetreVersionId and the optional versionId, with no perimeter id list, and
        /// gets back a BusinessResult wrapping a List&lt;Guid&gt; instead of Nuple objects. The
        /// bracketing and retry behaviour match ObtenirListeNuple.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeNupleValoriseId(System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            // base-qualified calls are bound non-virtually in C#. If a subclass of this proxy
            // overrides BeforeCall or AfterCall, these calls still reach the
            // SingleChannelProxyBase versions. OnExceptionCall and CallMethod, by contrast, are
            // called through this.
            base.BeforeCall(@"ObtenirListeNupleValoriseId");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The array holds exactly two entries, perimetreVersionId then versionId.
                        // Both are Guid-based, so only their position in the array tells them
                        // apart once wrapped.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirListeNupleValoriseId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {perimetreVersionIdParameter, versionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        // The catch takes System.Exception, so every failure type reaches
                        // OnExceptionCall. That includes errors raised while building wrappers or
                        // casting the result, not only transport errors.
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ObtenirListeNupleValoriseId");
            }
        }
        
        /// <summary>
        /// The largest call in this proxy, with twelve arguments sent as one operation. The Nuple
        /// and RelationNuple changes arrive as three collections each for additions, modifications
        /// and deletions. Then come two id lists, two definition-addition lists, a list of
        /// definition ids to delete, and perimetreVersionId last. The result is the non-generic
        /// BusinessResult, so no payload is returned.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeNuple(System.Collections.Generic.IList<Nuple> listeNupleAjout, System.Collections.Generic.IList<Nuple> listeNupleModification, System.Collections.Generic.IList<Nuple> listeNupleSuppression, System.Collections.Generic.IList<RelationNuple> listeRelationNupleAjout, System.Collections.Generic.IList<RelationNuple> listeRelationNupleModification, System.Collections.Generic.IList<RelationNuple> listeRelationNupleSuppression, System.Collections.Generic.List<System.Guid> listeNupleIdPourSuppressionParametrage, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Collections.Generic.List<ClasseMetierDonneeDefinition> listeClasseMetierDonneeDefinitionAjout, System.Collections.Generic.List<NupleDonneeDefinition> listeNupleDonneeDefinitionAjout, System.Collections.Generic.List<System.Guid> listeDonneeDefinitionIdSuppression, System.Guid perimetreVersionId)
        {
            base.BeforeCall(@"EnregistrerListeNuple");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		// The declared tags differ by argument. The six Nuple and RelationNuple
                		// collections are tagged IList<>, while the id lists and the two
                		// definition lists are tagged List<>. Because the tag comes from the
                		// signature, passing an array as an IList argument still sends
                		// typeof(IList<Nuple>).
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeNupleAjoutParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeNupleAjout, typeof(System.Collections.Generic.IList<Nuple>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeNupleModificationParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeNupleModification, typeof(System.Collections.Generic.IList<Nuple>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeNupleSuppressionParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeNupleSuppression, typeof(System.Collections.Generic.IList<Nuple>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeRelationNupleAjoutParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeRelationNupleAjout, typeof(System.Collections.Generic.IList<RelationNuple>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeRelationNupleModificationParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeRelationNupleModification, typeof(System.Collections.Generic.IList<RelationNuple>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeRelationNupleSuppressionParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeRelationNupleSuppression, typeof(System.Collections.Generic.IList<RelationNuple>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		// Two separate Guid lists sit next to each other here,
                		// listeNupleIdPourSuppressionParametrage and listePerimetreId. Both carry
                		// typeof(List<Guid>), so exchanging them in the array would compile
                		// without complaint.
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeNupleIdPourSuppressionParametrageParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeNupleIdPourSuppressionParametrage, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeClasseMetierDonneeDefinitionAjoutParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeClasseMetierDonneeDefinitionAjout, typeof(System.Collections.Generic.List<ClasseMetierDonneeDefinition>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeNupleDonneeDefinitionAjoutParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeNupleDonneeDefinitionAjout, typeof(System.Collections.Generic.List<NupleDonneeDefinition>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeDonneeDefinitionIdSuppressionParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDonneeDefinitionIdSuppression, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Twelve wrappers in exact signature order. Swapping two of the same
                        // declared type, such as the Ajout and Suppression lists, would still
                        // compile, because nothing here compares parameter names with positions.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParametrerDonneesService), @"EnregistrerListeNuple", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {listeNupleAjoutParameter, listeNupleModificationParameter, listeNupleSuppressionParameter, listeRelationNupleAjoutParameter, listeRelationNupleModificationParameter, listeRelationNupleSuppressionParameter, listeNupleIdPourSuppressionParametrageParameter, listePerimetreIdParameter, listeClasseMetierDonneeDefinitionAjoutParameter, listeNupleDonneeDefinitionAjoutParameter, listeDonneeDefinitionIdSuppressionParameter, perimetreVersionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        // A granted retry wraps and resends all twelve arguments as they are at
                        // that moment. This proxy keeps no record of what a failed attempt may
                        // have done, so whether a save is repeated depends only on
                        // OnExceptionCall.
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                // If AfterCall throws while an exception from the loop is already propagating, the
                // new exception replaces the original one. That is how C# treats an exception
                // thrown from a finally block.
                base.AfterCall(@"EnregistrerListeNuple");
            }
        }
        
        /// <summary>
        /// A boolean check for one nupleId, scoped by perimetreVersionId and the optional
        /// versionId. The bool arrives inside BusinessResult&lt;Boolean&gt;, so callers read it
        /// from the result object, not from a bare return value.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Boolean> VerifierNupleValorise(System.Guid nupleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            base.BeforeCall(@"VerifierNupleValorise");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter nupleIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(nupleId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // If CallMethod returns null, this cast succeeds and the method returns
                        // null, because casting a null reference to a class type does not throw.
                        // The same applies to every method in this proxy.
                        return ((Lanlavik.Data.BusinessResult<System.Boolean>)(this.CallMethod(typeof(IParametrerDonneesService), @"VerifierNupleValorise", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {nupleIdParameter, perimetreVersionIdParameter, versionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        // OnExceptionCall receives the exception instance itself, so it can
                        // inspect its type and message before deciding. This proxy never wraps or
                        // translates the exception first.
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"VerifierNupleValorise");
            }
        }
        
        /// <summary>
        /// Takes a single perimetreId instead of a list, plus nupleId, perimetreVersionId and the
        /// optional versionId, and returns an Int32 inside BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Int32> ObtenirOrdreColonneMaxPourNupleId(System.Guid nupleId, System.Guid perimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            base.BeforeCall(@"ObtenirOrdreColonneMaxPourNupleId");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		// Three of the four wrappers carry typeof(System.Guid). Only the nupleId,
                		// perimetreId, perimetreVersionId order in the array distinguishes them.
                		Lanlavik.ServiceModel.SingleChannelCallParameter nupleIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(nupleId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast unboxes nothing directly. It targets
                        // BusinessResult<System.Int32>, a reference type, so the integer is read
                        // afterwards from that result.
                        return ((Lanlavik.Data.BusinessResult<System.Int32>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirOrdreColonneMaxPourNupleId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {nupleIdParameter, perimetreIdParameter, perimetreVersionIdParameter, versionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            // currentRetry is an int incremented only when a retry is granted.
                            // Reaching its limit would take more than two billion granted retries
                            // on a single call.
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ObtenirOrdreColonneMaxPourNupleId");
            }
        }
        
        /// <summary>
        /// Same argument trio as ObtenirListeNuple, namely listePerimetreId, perimetreVersionId and
        /// versionId, but the reply is cast to BusinessResult&lt;List&lt;ClasseMetier&gt;&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ClasseMetier>> ObtenirListeClasseMetier(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            base.BeforeCall(@"ObtenirListeClasseMetier");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The three-entry array follows the signature order. A caller passing an
                        // empty listePerimetreId sends an empty list, while passing null sends a
                        // null value tagged List<Guid>. This proxy does not tell the two apart.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ClasseMetier>>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirListeClasseMetier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {listePerimetreIdParameter, perimetreVersionIdParameter, versionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ObtenirListeClasseMetier");
            }
        }
        
        /// <summary>
        /// Unlike EnregistrerListeNuple, all inputs travel inside one
        /// ParametreEnregistrerClasseMetier object. The array therefore has a single entry, and
        /// adding a member to that type needs no change in this method.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeClasseMetier(ParametreEnregistrerClasseMetier parametres)
        {
            base.BeforeCall(@"EnregistrerListeClasseMetier");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		// A null parametres is wrapped like any other value. This proxy validates
                		// no argument before calling.
                		Lanlavik.ServiceModel.SingleChannelCallParameter parametresParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametres, typeof(ParametreEnregistrerClasseMetier), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The non-generic BusinessResult cast means nothing comes back beyond the
                        // result object itself.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParametrerDonneesService), @"EnregistrerListeClasseMetier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {parametresParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"EnregistrerListeClasseMetier");
            }
        }
        
        /// <summary>
        /// Reads relations between business classes for listePerimetreId, perimetreVersionId and
        /// the optional versionId. It uses the same argument trio as ObtenirListeClasseMetier and
        /// returns List&lt;RelationClasseMetier&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<RelationClasseMetier>> ObtenirListeRelationClasseMetier(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            base.BeforeCall(@"ObtenirListeRelationClasseMetier");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The literal "ObtenirListeRelationClasseMetier" is a prefix of the next
                        // method's literal. CallMethod receives the full string, so the two remain
                        // distinct names.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<RelationClasseMetier>>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirListeRelationClasseMetier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {listePerimetreIdParameter, perimetreVersionIdParameter, versionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ObtenirListeRelationClasseMetier");
            }
        }
        
        /// <summary>
        /// Puts classeMetierId in front of the usual list, perimetreVersionId and versionId trio,
        /// giving four positional arguments. The result type matches
        /// ObtenirListeRelationClasseMetier.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<RelationClasseMetier>> ObtenirListeRelationClasseMetierPourClasseMetierEnfant(System.Guid classeMetierId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            base.BeforeCall(@"ObtenirListeRelationClasseMetierPourClasseMetierEnfant");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		// classeMetierId is a non-nullable Guid, so a caller cannot leave it
                		// unset. Guid.Empty would simply be sent as is.
                		Lanlavik.ServiceModel.SingleChannelCallParameter classeMetierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(classeMetierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Four wrappers in signature order, with classeMetierId first. Its
                        // position ahead of listePerimetreId is what separates this call's inputs
                        // from the three-argument list reads.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<RelationClasseMetier>>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirListeRelationClasseMetierPourClasseMetierEnfant", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {classeMetierIdParameter, listePerimetreIdParameter, perimetreVersionIdParameter, versionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ObtenirListeRelationClasseMetierPourClasseMetierEnfant");
            }
        }
        
        /// <summary>
        /// Takes only an IEnumerable&lt;Guid&gt; of relation ids, with no perimetreVersionId or
        /// versionId. The declared tag is the interface type IEnumerable&lt;System.Guid&gt;,
        /// whatever concrete collection the caller supplies.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<RelationClasseMetier>> ObtenirDerniereVersionLivreeDeListeRelationClasseMetier(System.Collections.Generic.IEnumerable<System.Guid> listeRelationClasseMetierId)
        {
            base.BeforeCall(@"ObtenirDerniereVersionLivreeDeListeRelationClasseMetier");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		// The enumerable is wrapped, not enumerated, in this method. A deferred
                		// LINQ query passed here is handed on as the query object itself, and it
                		// is wrapped again on each retry.
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeRelationClasseMetierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeRelationClasseMetierId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The single-entry array means a retry resends the same enumerable
                        // reference the caller supplied.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<RelationClasseMetier>>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirDerniereVersionLivreeDeListeRelationClasseMetier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {listeRelationClasseMetierIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ObtenirDerniereVersionLivreeDeListeRelationClasseMetier");
            }
        }
        
        /// <summary>
        /// Reads RelationNuple items with the same listePerimetreId, perimetreVersionId and
        /// versionId trio used by ObtenirListeNuple.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<RelationNuple>> ObtenirListeRelationNuple(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            base.BeforeCall(@"ObtenirListeRelationNuple");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Cast to BusinessResult<List<RelationNuple>>. A caller that also needs
                        // the Nuple items makes a separate ObtenirListeNuple call, since this one
                        // returns relations only.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<RelationNuple>>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirListeRelationNuple", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {listePerimetreIdParameter, perimetreVersionIdParameter, versionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ObtenirListeRelationNuple");
            }
        }
        
        /// <summary>
        /// Reads RelationClasseMetierFiltree items with the usual three arguments. The result
        /// element type differs from the RelationClasseMetier returned by the neighbouring relation
        /// reads.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<RelationClasseMetierFiltree>> ObtenirListeRelationClasseMetierFiltree(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            base.BeforeCall(@"ObtenirListeRelationClasseMetierFiltree");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The three wrappers are the same as in ObtenirListeRelationNuple. Only
                        // the operation literal and the cast target differ.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<RelationClasseMetierFiltree>>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirListeRelationClasseMetierFiltree", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {listePerimetreIdParameter, perimetreVersionIdParameter, versionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ObtenirListeRelationClasseMetierFiltree");
            }
        }

        /// <summary>
        /// One Guid in and BusinessResult&lt;Boolean&gt; out. No perimetreVersionId or versionId is
        /// sent, so the check is not scoped by either.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Boolean> RelationClasseMetierFiltreeExisteSurRelationClasseMetier(System.Guid relationClasseMetierId)
        {
            base.BeforeCall(@"RelationClasseMetierFiltreeExisteSurRelationClasseMetier");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                        // A single wrapper, built fresh on each attempt like all the others.
                        Lanlavik.ServiceModel.SingleChannelCallParameter relationClasseMetierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(relationClasseMetierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The array initializer uses spaced braces here, unlike most methods. The
                        // layout has no effect on what is sent.
                        return ((Lanlavik.Data.BusinessResult<System.Boolean>)(this.CallMethod(typeof(IParametrerDonneesService), @"RelationClasseMetierFiltreeExisteSurRelationClasseMetier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { relationClasseMetierIdParameter })));
                    }
                    catch (System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"RelationClasseMetierFiltreeExisteSurRelationClasseMetier");
            }
        }

        /// <summary>
        /// Seven arguments: two strings, an IEnumerable&lt;Guid&gt;, a Guid, an optional Guid and
        /// two booleans. The result type is written fully qualified as Commun.ClasseParametree.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseParametree> ObtenirClasseParametree(System.String perimetre, System.String codeClasse, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId, System.Boolean estPourAdministration, System.Boolean utiliserVersionTest)
        {
            base.BeforeCall(@"ObtenirClasseParametree");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		// perimetre and codeClasse are plain strings. A null or empty value is
                		// forwarded exactly as given, with no trimming or case change in this
                		// proxy.
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetre, typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter codeClasseParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeClasse, typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		// The two Boolean wrappers share typeof(System.Boolean). Exchanging
                		// estPourAdministration and utiliserVersionTest in the array would compile
                		// and send each flag in the other's position.
                		Lanlavik.ServiceModel.SingleChannelCallParameter estPourAdministrationParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(estPourAdministration, typeof(System.Boolean), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter utiliserVersionTestParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(utiliserVersionTest, typeof(System.Boolean), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Seven wrappers, strings first and flags last, matching the signature
                        // order. This is the only read in this proxy that takes boolean flags
                        // alongside versionId.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseParametree>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirClasseParametree", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {perimetreParameter, codeClasseParameter, listePerimetreIdParameter, perimetreVersionIdParameter, versionIdParameter, estPourAdministrationParameter, utiliserVersionTestParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ObtenirClasseParametree");
            }
        }
        
        /// <summary>
        /// Fetches one DonneeDefinition by id. The perimeter list is named listePerimetreAutoriseId
        /// here and declared IEnumerable&lt;Guid&gt; instead of List&lt;Guid&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<DonneeDefinition> ObtenirDonneeDefinitionPourDonneeDefinitionId(System.Guid donneeDefinitionId, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreAutoriseId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            base.BeforeCall(@"ObtenirDonneeDefinitionPourDonneeDefinitionId");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter donneeDefinitionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(donneeDefinitionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		// The IEnumerable tag means any sequence of Guids is accepted. As
                		// elsewhere, this method does not enumerate it.
                		Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreAutoriseIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreAutoriseId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast target is BusinessResult<DonneeDefinition>, a single item. A
                        // caller needing several ids uses the list variant below.
                        return ((Lanlavik.Data.BusinessResult<DonneeDefinition>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirDonneeDefinitionPourDonneeDefinitionId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {donneeDefinitionIdParameter, listePerimetreAutoriseIdParameter, perimetreVersionIdParameter, versionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ObtenirDonneeDefinitionPourDonneeDefinitionId");
            }
        }
        
        /// <summary>
        /// The list variant of the previous read. It adds two flags, estRenseignerExpressionMetier
        /// and estRenseignerSurcharge, before the perimeter list, perimetreVersionId and versionId.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DonneeDefinition>> ObtenirListeDonneeDefinitionPourDonneeDefinitionId(System.Collections.Generic.HashSet<System.Guid> listeDonneeDefinitionId, System.Boolean estRenseignerExpressionMetier, System.Boolean estRenseignerSurcharge, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreAutoriseId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            base.BeforeCall(@"ObtenirListeDonneeDefinitionPourDonneeDefinitionId");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		// Declared as HashSet<System.Guid>, so duplicate ids cannot reach the
                		// call. For example, adding the same Guid twice leaves Count at 1, and a
                		// single id is sent.
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeDonneeDefinitionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDonneeDefinitionId, typeof(System.Collections.Generic.HashSet<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		// The two flags are independent booleans sent side by side. Any of the
                		// four true/false combinations is forwarded unchanged.
                		Lanlavik.ServiceModel.SingleChannelCallParameter estRenseignerExpressionMetierParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(estRenseignerExpressionMetier, typeof(System.Boolean), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter estRenseignerSurchargeParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(estRenseignerSurcharge, typeof(System.Boolean), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreAutoriseIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreAutoriseId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Six wrappers in signature order. Note that the HashSet comes first and
                        // the IEnumerable perimeter list fourth.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DonneeDefinition>>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirListeDonneeDefinitionPourDonneeDefinitionId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {listeDonneeDefinitionIdParameter, estRenseignerExpressionMetierParameter, estRenseignerSurchargeParameter, listePerimetreAutoriseIdParameter, perimetreVersionIdParameter, versionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ObtenirListeDonneeDefinitionPourDonneeDefinitionId");
            }
        }
        
        /// <summary>
        /// Three arguments and no versionId. The result maps each VersionParametrage key to a
        /// DonneeDefinition, so one call can return several entries instead of selecting one
        /// version.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage, DonneeDefinition>> ObtenirListeDonneeDefinitionVersionneePourDonneeDefinitionId(System.Guid donneeDefinitionId, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreAutoriseId, System.Guid perimetreVersionId)
        {
            base.BeforeCall(@"ObtenirListeDonneeDefinitionVersionneePourDonneeDefinitionId");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter donneeDefinitionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(donneeDefinitionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreAutoriseIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreAutoriseId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast targets a Dictionary keyed by VersionParametrage. Lookups in it
                        // rely on that type's equality, which is defined elsewhere.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage, DonneeDefinition>>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirListeDonneeDefinitionVersionneePourDonneeDefinitionId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {donneeDefinitionIdParameter, listePerimetreAutoriseIdParameter, perimetreVersionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ObtenirListeDonneeDefinitionVersionneePourDonneeDefinitionId");
            }
        }
        
        /// <summary>
        /// Shares FiltreDonneeDefinition, List&lt;Guid&gt; listePerimetreId and perimetreVersionId
        /// with ObtenirListeDonneeDefinitionParPage, so one filter object can feed both calls. This
        /// one returns an Int32 inside the result, and neither sends a versionId.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Int32> ObtenirNombreDonneeDefinition(FiltreDonneeDefinition filtre, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId)
        {
            base.BeforeCall(@"ObtenirNombreDonneeDefinition");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		// The filter is wrapped whole, and this proxy neither reads nor checks its
                		// contents.
                		Lanlavik.ServiceModel.SingleChannelCallParameter filtreParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtre, typeof(FiltreDonneeDefinition), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Three wrappers. The filter comes first, as in the paged read, which
                        // keeps the two calls' leading arguments in the same order.
                        return ((Lanlavik.Data.BusinessResult<System.Int32>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirNombreDonneeDefinition", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {filtreParameter, listePerimetreIdParameter, perimetreVersionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ObtenirNombreDonneeDefinition");
            }
        }
        
        /// <summary>
        /// Five arguments: the filter, the perimeter list, an optional starting id
        /// donneeDefinitionIdDebut, an element count nombreElement and perimetreVersionId. The
        /// reply is a List&lt;DonneeDefinition&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DonneeDefinition>> ObtenirListeDonneeDefinitionParPage(FiltreDonneeDefinition filtre, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Nullable<System.Guid> donneeDefinitionIdDebut, System.Int32 nombreElement, System.Guid perimetreVersionId)
        {
            base.BeforeCall(@"ObtenirListeDonneeDefinitionParPage");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter filtreParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtre, typeof(FiltreDonneeDefinition), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		// donneeDefinitionIdDebut is Nullable<Guid>. Leaving it without a value
                		// sends a null tagged with the nullable type.
                		Lanlavik.ServiceModel.SingleChannelCallParameter donneeDefinitionIdDebutParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(donneeDefinitionIdDebut, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		// nombreElement is a plain Int32 sent as given. There is no range check
                		// here, so zero or negative counts are forwarded unchanged.
                		Lanlavik.ServiceModel.SingleChannelCallParameter nombreElementParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(nombreElement, typeof(System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Five wrappers. The Guid perimetreVersionId comes last, after the Int32,
                        // so it cannot be confused with donneeDefinitionIdDebut despite both being
                        // Guid-based.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DonneeDefinition>>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirListeDonneeDefinitionParPage", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {filtreParameter, listePerimetreIdParameter, donneeDefinitionIdDebutParameter, nombreElementParameter, perimetreVersionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ObtenirListeDonneeDefinitionParPage");
            }
        }
        
        /// <summary>
        /// Sends one DonneeDefinition, an IEnumerable&lt;Guid&gt; listePerimetreId and
        /// perimetreVersionId, and returns the non-generic BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterDonneeDefinition(DonneeDefinition donneeDefinition, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId)
        {
            base.BeforeCall(@"AjouterDonneeDefinition");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter donneeDefinitionParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(donneeDefinition, typeof(DonneeDefinition), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		// The perimeter ids are declared IEnumerable here, while the count and
                		// page reads above declare List. Each tag follows its own signature.
                		Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The DonneeDefinition object is sent through the wrapper as is. This
                        // method builds no copy of it.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParametrerDonneesService), @"AjouterDonneeDefinition", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {donneeDefinitionParameter, listePerimetreIdParameter, perimetreVersionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"AjouterDonneeDefinition");
            }
        }
        
        /// <summary>
        /// All inputs travel in one ParametreModifierDonneeDefinition, the same single-object
        /// pattern as EnregistrerListeClasseMetier.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierDonneeDefinition(ParametreModifierDonneeDefinition parametre)
        {
            base.BeforeCall(@"ModifierDonneeDefinition");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		// One wrapper tagged with the parameter object's type. A null parametre is
                		// forwarded without a check.
                		Lanlavik.ServiceModel.SingleChannelCallParameter parametreParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametre, typeof(ParametreModifierDonneeDefinition), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParametrerDonneesService), @"ModifierDonneeDefinition", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {parametreParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ModifierDonneeDefinition");
            }
        }
        
        /// <summary>
        /// Takes a concrete List&lt;DonneeDefinition&gt; and perimetreVersionId and returns a
        /// List&lt;Guid&gt;. SupprimerListeDonneeDefinition takes an IList and nothing else, and
        /// this proxy does not link the two calls or require one before the other.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> VerifierSuppressionListeDonneeDefinition(System.Collections.Generic.List<DonneeDefinition> listeDonneeDefinition, System.Guid perimetreVersionId)
        {
            base.BeforeCall(@"VerifierSuppressionListeDonneeDefinition");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeDonneeDefinitionParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDonneeDefinition, typeof(System.Collections.Generic.List<DonneeDefinition>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Two wrappers. The definitions are sent as full objects, not ids, while
                        // the reply carries ids only.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>>)(this.CallMethod(typeof(IParametrerDonneesService), @"VerifierSuppressionListeDonneeDefinition", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {listeDonneeDefinitionParameter, perimetreVersionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"VerifierSuppressionListeDonneeDefinition");
            }
        }
        
        /// <summary>
        /// Sends only an IList&lt;DonneeDefinition&gt;, with no perimeter or version scope, and
        /// returns the non-generic BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerListeDonneeDefinition(System.Collections.Generic.IList<DonneeDefinition> listeDonneeDefinition)
        {
            base.BeforeCall(@"SupprimerListeDonneeDefinition");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		// The IList tag is used even when the caller passes a
                		// List<DonneeDefinition>, because the tag is taken from the signature.
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeDonneeDefinitionParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDonneeDefinition, typeof(System.Collections.Generic.IList<DonneeDefinition>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParametrerDonneesService), @"SupprimerListeDonneeDefinition", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {listeDonneeDefinitionParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"SupprimerListeDonneeDefinition");
            }
        }
        
        /// <summary>
        /// Same argument and result types as ModifierSurchargeDonneeDefinition below. The operation
        /// name literal is the only difference between the two bodies.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterSurchargeDonneeDefinition(SurchargeDonneeDefinition surchargeDonneeDefinition)
        {
            base.BeforeCall(@"AjouterSurchargeDonneeDefinition");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter surchargeDonneeDefinitionParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(surchargeDonneeDefinition, typeof(SurchargeDonneeDefinition), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParametrerDonneesService), @"AjouterSurchargeDonneeDefinition", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {surchargeDonneeDefinitionParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"AjouterSurchargeDonneeDefinition");
            }
        }
        
        /// <summary>
        /// Identical to AjouterSurchargeDonneeDefinition apart from the literal
        /// "ModifierSurchargeDonneeDefinition". When copying either method, that string is the part
        /// to change.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierSurchargeDonneeDefinition(SurchargeDonneeDefinition surchargeDonneeDefinition)
        {
            base.BeforeCall(@"ModifierSurchargeDonneeDefinition");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter surchargeDonneeDefinitionParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(surchargeDonneeDefinition, typeof(SurchargeDonneeDefinition), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParametrerDonneesService), @"ModifierSurchargeDonneeDefinition", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {surchargeDonneeDefinitionParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ModifierSurchargeDonneeDefinition");
            }
        }
        
        /// <summary>
        /// Five arguments: a nomRelation string, one classeOuNupleId Guid, a single perimetreId,
        /// perimetreVersionId and the optional versionId. The result is
        /// BusinessResult&lt;ClasseLie&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ClasseLie> ObtenirRelationPourClasseOuNupleIdEtCodeRelation(System.String nomRelation, System.Guid classeOuNupleId, System.Guid perimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            base.BeforeCall(@"ObtenirRelationPourClasseOuNupleIdEtCodeRelation");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		// nomRelation is forwarded as a string with no trimming or case change,
                		// and a null value is sent tagged System.String.
                		Lanlavik.ServiceModel.SingleChannelCallParameter nomRelationParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(nomRelation, typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter classeOuNupleIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(classeOuNupleId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Five wrappers with the string first and the four Guid-based values after
                        // it, in signature order.
                        return ((Lanlavik.Data.BusinessResult<ClasseLie>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirRelationPourClasseOuNupleIdEtCodeRelation", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {nomRelationParameter, classeOuNupleIdParameter, perimetreIdParameter, perimetreVersionIdParameter, versionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ObtenirRelationPourClasseOuNupleIdEtCodeRelation");
            }
        }
        
        /// <summary>
        /// The first of three checks with the same shape: one id, perimetreVersionId and versionId,
        /// returning Boolean. Here the id is a classeMetierId.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Boolean> VerifierDonneeDefinitionUtilisantClasseMetier(System.Guid classeMetierId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            base.BeforeCall(@"VerifierDonneeDefinitionUtilisantClasseMetier");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter classeMetierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(classeMetierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Boolean>)(this.CallMethod(typeof(IParametrerDonneesService), @"VerifierDonneeDefinitionUtilisantClasseMetier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {classeMetierIdParameter, perimetreVersionIdParameter, versionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"VerifierDonneeDefinitionUtilisantClasseMetier");
            }
        }

        /// <summary>
        /// Same argument types and order as VerifierDonneeDefinitionUtilisantClasseMetier, so only
        /// the literal selects this check. Its body uses the spaced brace layout also seen in
        /// RelationClasseMetierFiltreeExisteSurRelationClasseMetier.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Boolean> VerifierClasseMetierUtiliseeDansEcran(System.Guid classeMetierId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            base.BeforeCall(@"VerifierClasseMetierUtiliseeDansEcran");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter classeMetierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(classeMetierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Three wrappers, classeMetierId first. The array matches the previous
                        // method's array entry for entry.
                        return ((Lanlavik.Data.BusinessResult<System.Boolean>)(this.CallMethod(typeof(IParametrerDonneesService), @"VerifierClasseMetierUtiliseeDansEcran", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { classeMetierIdParameter, perimetreVersionIdParameter, versionIdParameter })));
                    }
                    catch (System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"VerifierClasseMetierUtiliseeDansEcran");
            }
        }

        /// <summary>
        /// Third check of the same shape, taking a nupleId instead of a classeMetierId.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Boolean> VerifierDonneeDefinitionUtilisantNuple(System.Guid nupleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            base.BeforeCall(@"VerifierDonneeDefinitionUtilisantNuple");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter nupleIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(nupleId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Boolean>)(this.CallMethod(typeof(IParametrerDonneesService), @"VerifierDonneeDefinitionUtilisantNuple", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {nupleIdParameter, perimetreVersionIdParameter, versionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"VerifierDonneeDefinitionUtilisantNuple");
            }
        }
        
        /// <summary>
        /// Seven arguments: the donneeDefinitionId to test, two optional ids classeMetierId and
        /// nupleId, a codeMetier string, a single perimetreId, perimetreVersionId and the optional
        /// versionId. The answer is Boolean.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Boolean> VerifierDonneeDefinitionDoublon(System.Guid donneeDefinitionId, System.Nullable<System.Guid> classeMetierId, System.Nullable<System.Guid> nupleId, System.String codeMetier, System.Guid perimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            base.BeforeCall(@"VerifierDonneeDefinitionDoublon");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter donneeDefinitionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(donneeDefinitionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		// classeMetierId and nupleId are both Nullable<Guid>. Either, both or
                		// neither may be null, since this method enforces no rule between them.
                		Lanlavik.ServiceModel.SingleChannelCallParameter classeMetierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(classeMetierId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter nupleIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(nupleId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		// codeMetier is forwarded as given. Trailing spaces or a different letter
                		// case are not normalised here.
                		Lanlavik.ServiceModel.SingleChannelCallParameter codeMetierParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeMetier, typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Seven wrappers. Four carry Guid or Nullable<Guid> tags, so keeping
                        // donneeDefinitionId first and versionId last in this order is what keeps
                        // them apart.
                        return ((Lanlavik.Data.BusinessResult<System.Boolean>)(this.CallMethod(typeof(IParametrerDonneesService), @"VerifierDonneeDefinitionDoublon", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {donneeDefinitionIdParameter, classeMetierIdParameter, nupleIdParameter, codeMetierParameter, perimetreIdParameter, perimetreVersionIdParameter, versionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"VerifierDonneeDefinitionDoublon");
            }
        }
        
        /// <summary>
        /// Takes two IEnumerable&lt;Guid&gt; sequences, definition ids then perimeter ids, plus
        /// perimetreVersionId and versionId. It returns a List&lt;Guid&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeDonneeDefinitionIdDansNupleValorise(System.Collections.Generic.IEnumerable<System.Guid> listeDonneeDefinitionId, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            base.BeforeCall(@"ObtenirListeDonneeDefinitionIdDansNupleValorise");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeDonneeDefinitionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDonneeDefinitionId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		// Both sequences carry the same IEnumerable<System.Guid> tag, so only
                		// position separates the definition ids from the perimeter ids.
                		Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirListeDonneeDefinitionIdDansNupleValorise", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {listeDonneeDefinitionIdParameter, listePerimetreIdParameter, perimetreVersionIdParameter, versionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ObtenirListeDonneeDefinitionIdDansNupleValorise");
            }
        }
        
        /// <summary>
        /// The only read here that takes a perimetreId alone. It returns a List&lt;String&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.String>> ObtenirListeModificateur(System.Guid perimetreId)
        {
            base.BeforeCall(@"ObtenirListeModificateur");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // A single wrapper. A Guid.Empty perimetreId is sent like any other value.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.String>>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirListeModificateur", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {perimetreIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ObtenirListeModificateur");
            }
        }
        
        /// <summary>
        /// Eight arguments: an EnumTypeDonnee, three List&lt;DonneeCalculeeParametrage&gt; for
        /// additions, modifications and deletions, two optional ids, an IEnumerable&lt;Guid&gt; of
        /// perimeters and perimetreVersionId. The reply is a Dictionary&lt;Guid, String&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.String>> EnregistrerListeDonneeCalculeeParametrage(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee typeDonnee, System.Collections.Generic.List<DonneeCalculeeParametrage> listeDonneeCalculeeParametrageAjout, System.Collections.Generic.List<DonneeCalculeeParametrage> listeDonneeCalculeeParametrageModification, System.Collections.Generic.List<DonneeCalculeeParametrage> listeDonneeCalculeeParametrageSuppression, System.Nullable<System.Guid> classeMetierId, System.Nullable<System.Guid> donneeDefinitionId, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId)
        {
            base.BeforeCall(@"EnregistrerListeDonneeCalculeeParametrage");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		// The enum value is wrapped with its enum type, not as an integer. C#
                		// enums accept any value of their underlying type, so an undefined numeric
                		// value cast to EnumTypeDonnee is forwarded unchanged.
                		Lanlavik.ServiceModel.SingleChannelCallParameter typeDonneeParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeDonnee, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeDonneeCalculeeParametrageAjoutParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDonneeCalculeeParametrageAjout, typeof(System.Collections.Generic.List<DonneeCalculeeParametrage>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeDonneeCalculeeParametrageModificationParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDonneeCalculeeParametrageModification, typeof(System.Collections.Generic.List<DonneeCalculeeParametrage>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeDonneeCalculeeParametrageSuppressionParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDonneeCalculeeParametrageSuppression, typeof(System.Collections.Generic.List<DonneeCalculeeParametrage>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		// classeMetierId and donneeDefinitionId are both optional and sent side by
                		// side. This proxy does not require either to have a value.
                		Lanlavik.ServiceModel.SingleChannelCallParameter classeMetierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(classeMetierId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter donneeDefinitionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(donneeDefinitionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Eight wrappers in signature order. The three change lists share one tag,
                        // so their positions alone mark which is Ajout, Modification and
                        // Suppression.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.String>>)(this.CallMethod(typeof(IParametrerDonneesService), @"EnregistrerListeDonneeCalculeeParametrage", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {typeDonneeParameter, listeDonneeCalculeeParametrageAjoutParameter, listeDonneeCalculeeParametrageModificationParameter, listeDonneeCalculeeParametrageSuppressionParameter, classeMetierIdParameter, donneeDefinitionIdParameter, listePerimetreIdParameter, perimetreVersionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"EnregistrerListeDonneeCalculeeParametrage");
            }
        }
        
        /// <summary>
        /// Mirrors EnregistrerListeDonneeCalculeeParametrage argument for argument, with
        /// DonneeSaisieParametrage lists in place of the calculated ones and the same
        /// Dictionary&lt;Guid, String&gt; result.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.String>> EnregistrerListeDonneeSaisieParametrage(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee typeDonnee, System.Collections.Generic.List<DonneeSaisieParametrage> listeDonneeSaisieParametrageAjout, System.Collections.Generic.List<DonneeSaisieParametrage> listeDonneeSaisieParametrageModification, System.Collections.Generic.List<DonneeSaisieParametrage> listeDonneeSaisieParametrageSuppression, System.Nullable<System.Guid> classeMetierId, System.Nullable<System.Guid> donneeDefinitionId, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId)
        {
            base.BeforeCall(@"EnregistrerListeDonneeSaisieParametrage");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter typeDonneeParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeDonnee, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeDonneeSaisieParametrageAjoutParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDonneeSaisieParametrageAjout, typeof(System.Collections.Generic.List<DonneeSaisieParametrage>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeDonneeSaisieParametrageModificationParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDonneeSaisieParametrageModification, typeof(System.Collections.Generic.List<DonneeSaisieParametrage>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeDonneeSaisieParametrageSuppressionParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDonneeSaisieParametrageSuppression, typeof(System.Collections.Generic.List<DonneeSaisieParametrage>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter classeMetierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(classeMetierId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter donneeDefinitionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(donneeDefinitionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The wrapper array matches the calculated variant's layout. Only the list
                        // element type and the operation literal differ.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.String>>)(this.CallMethod(typeof(IParametrerDonneesService), @"EnregistrerListeDonneeSaisieParametrage", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {typeDonneeParameter, listeDonneeSaisieParametrageAjoutParameter, listeDonneeSaisieParametrageModificationParameter, listeDonneeSaisieParametrageSuppressionParameter, classeMetierIdParameter, donneeDefinitionIdParameter, listePerimetreIdParameter, perimetreVersionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"EnregistrerListeDonneeSaisieParametrage");
            }
        }
        
        /// <summary>
        /// Takes one elementReferenceId, perimetreVersionId and versionId, and returns a
        /// List&lt;Guid&gt;. Its ids can feed ObtenirListeDonneeFormuleDependance, which accepts an
        /// IEnumerable&lt;Guid&gt; of the same kind.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeDonneeFormuleIdPourElementReferenceId(System.Guid elementReferenceId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            base.BeforeCall(@"ObtenirListeDonneeFormuleIdPourElementReferenceId");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter elementReferenceIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(elementReferenceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirListeDonneeFormuleIdPourElementReferenceId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {elementReferenceIdParameter, perimetreVersionIdParameter, versionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ObtenirListeDonneeFormuleIdPourElementReferenceId");
            }
        
        }
        
        /// <summary>
        /// Three IList&lt;InstanceNuple&gt; change lists for additions, modifications and
        /// deletions, with no perimeter or version scope. It returns the non-generic
        /// BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeInstanceNuple(System.Collections.Generic.IList<InstanceNuple> ListeInstanceNupleAjout, System.Collections.Generic.IList<InstanceNuple> ListeInstanceNupleModif, System.Collections.Generic.IList<InstanceNuple> ListeInstanceNupleSuppr)
        {
            base.BeforeCall(@"EnregistrerListeInstanceNuple");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		// The local wrapper names start lower case while the parameters they wrap
                		// start upper case. Names never leave this method; only the wrapped value,
                		// its typeof tag and its array position do.
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeInstanceNupleAjoutParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(ListeInstanceNupleAjout, typeof(System.Collections.Generic.IList<InstanceNuple>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeInstanceNupleModifParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(ListeInstanceNupleModif, typeof(System.Collections.Generic.IList<InstanceNuple>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeInstanceNupleSupprParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(ListeInstanceNupleSuppr, typeof(System.Collections.Generic.IList<InstanceNuple>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Three wrappers sharing one tag, so the Ajout, Modif, Suppr order is the
                        // only thing that tells them apart.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParametrerDonneesService), @"EnregistrerListeInstanceNuple", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {listeInstanceNupleAjoutParameter, listeInstanceNupleModifParameter, listeInstanceNupleSupprParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"EnregistrerListeInstanceNuple");
            }
        }
        
        /// <summary>
        /// Reads InstanceNuple items for one nupleId, perimetreVersionId and versionId, with the
        /// same argument shape as VerifierNupleValorise but a list result.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InstanceNuple>> ObtenirListeInstanceNupleAvecValeur(System.Guid nupleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            base.BeforeCall(@"ObtenirListeInstanceNupleAvecValeur");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter nupleIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(nupleId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InstanceNuple>>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirListeInstanceNupleAvecValeur", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {nupleIdParameter, perimetreVersionIdParameter, versionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ObtenirListeInstanceNupleAvecValeur");
            }
        }
        
        /// <summary>
        /// One relationNupleId in and a Guid out inside BusinessResult&lt;Guid&gt;. No perimeter or
        /// version scope is sent.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Guid> ObtenirNupleIdPourRelationNupleId(System.Guid relationNupleId)
        {
            base.BeforeCall(@"ObtenirNupleIdPourRelationNupleId");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter relationNupleIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(relationNupleId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The payload type is a non-nullable Guid, unlike the Nullable<Guid>
                        // arguments elsewhere in this proxy.
                        return ((Lanlavik.Data.BusinessResult<System.Guid>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirNupleIdPourRelationNupleId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {relationNupleIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ObtenirNupleIdPourRelationNupleId");
            }
        }
        
        /// <summary>
        /// Takes an IEnumerable&lt;Guid&gt; of formula ids with perimetreVersionId and versionId,
        /// and returns a List&lt;DescriptionDependanceFormule&gt;, written fully qualified.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.DescriptionDependanceFormule>> ObtenirListeDonneeFormuleDependance(System.Collections.Generic.IEnumerable<System.Guid> listeDonneeFormuleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            base.BeforeCall(@"ObtenirListeDonneeFormuleDependance");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeDonneeFormuleIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDonneeFormuleId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.DescriptionDependanceFormule>>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirListeDonneeFormuleDependance", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {listeDonneeFormuleIdParameter, perimetreVersionIdParameter, versionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ObtenirListeDonneeFormuleDependance");
            }
        }
        
        /// <summary>
        /// Despite sharing a stem with ObtenirListeRelationClasseMetier, this read returns a single
        /// RelationClasseMetierPourUtilisation, a different type from RelationClasseMetier, for one
        /// relationClasseMetierId.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.RelationClasseMetierPourUtilisation> ObtenirRelationClasseMetier(System.Guid relationClasseMetierId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            base.BeforeCall(@"ObtenirRelationClasseMetier");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter relationClasseMetierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(relationClasseMetierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Three wrappers with the relation id first. The cast target is the fully
                        // qualified Commun type.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.RelationClasseMetierPourUtilisation>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirRelationClasseMetier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {relationClasseMetierIdParameter, perimetreVersionIdParameter, versionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ObtenirRelationClasseMetier");
            }
        }
        
        /// <summary>
        /// Sends only perimetreVersionId and versionId and returns every CleRelation the service
        /// yields for them as a List&lt;CleRelation&gt;. No perimeter list narrows it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CleRelation>> ObtenirListeCleRelation(System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            base.BeforeCall(@"ObtenirListeCleRelation");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CleRelation>>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirListeCleRelation", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {perimetreVersionIdParameter, versionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ObtenirListeCleRelation");
            }
        }
        
        /// <summary>
        /// One Guid stands for either a donnee definition or a relation nuple, as the parameter
        /// name says. The proxy sends it with the same System.Guid tag in both cases.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Boolean> VerifierDonneeOuRelationNupleCleRelative(System.Guid donneeDefinitionOuRelationNupleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            base.BeforeCall(@"VerifierDonneeOuRelationNupleCleRelative");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		// The wrapper carries no marker of which kind of id was passed. Any
                		// distinction has to come from the id value itself.
                		Lanlavik.ServiceModel.SingleChannelCallParameter donneeDefinitionOuRelationNupleIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(donneeDefinitionOuRelationNupleId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Boolean>)(this.CallMethod(typeof(IParametrerDonneesService), @"VerifierDonneeOuRelationNupleCleRelative", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {donneeDefinitionOuRelationNupleIdParameter, perimetreVersionIdParameter, versionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"VerifierDonneeOuRelationNupleCleRelative");
            }
        }
        
        /// <summary>
        /// Three List&lt;CleRelation&gt; change lists, named Ajoutees, Modifiees and Supprimees,
        /// plus perimetreVersionId. It returns the non-generic BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCleRelation(System.Collections.Generic.List<CleRelation> listeCleRelationAjoutees, System.Collections.Generic.List<CleRelation> listeCleRelationModifiees, System.Collections.Generic.List<CleRelation> listeCleRelationSupprimees, System.Guid perimetreVersionId)
        {
            base.BeforeCall(@"EnregistrerListeCleRelation");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeCleRelationAjouteesParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCleRelationAjoutees, typeof(System.Collections.Generic.List<CleRelation>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeCleRelationModifieesParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCleRelationModifiees, typeof(System.Collections.Generic.List<CleRelation>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeCleRelationSupprimeesParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCleRelationSupprimees, typeof(System.Collections.Generic.List<CleRelation>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Four wrappers. The three CleRelation lists share a tag and are told
                        // apart only by position before perimetreVersionId.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParametrerDonneesService), @"EnregistrerListeCleRelation", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {listeCleRelationAjouteesParameter, listeCleRelationModifieesParameter, listeCleRelationSupprimeesParameter, perimetreVersionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"EnregistrerListeCleRelation");
            }
        }
        
        /// <summary>
        /// Filters a sequence of definition ids down to a List&lt;Guid&gt;, scoped by
        /// perimetreVersionId and versionId. It has the same shape as the next method.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeDonneeDefinitionIdDansCleRelation(System.Collections.Generic.IEnumerable<System.Guid> listeDonneeDefinitionId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            base.BeforeCall(@"ObtenirListeDonneeDefinitionIdDansCleRelation");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeDonneeDefinitionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDonneeDefinitionId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirListeDonneeDefinitionIdDansCleRelation", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {listeDonneeDefinitionIdParameter, perimetreVersionIdParameter, versionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ObtenirListeDonneeDefinitionIdDansCleRelation");
            }
        }
        
        /// <summary>
        /// The counterpart of ObtenirListeDonneeDefinitionIdDansCleRelation with the same argument
        /// and result types, taking relation nuple ids. Only the literal and the parameter's
        /// meaning differ.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeRelationNupleIdDansCleRelation(System.Collections.Generic.IEnumerable<System.Guid> listeRelationNupleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            base.BeforeCall(@"ObtenirListeRelationNupleIdDansCleRelation");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter listeRelationNupleIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeRelationNupleId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>>)(this.CallMethod(typeof(IParametrerDonneesService), @"ObtenirListeRelationNupleIdDansCleRelation", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {listeRelationNupleIdParameter, perimetreVersionIdParameter, versionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"ObtenirListeRelationNupleIdDansCleRelation");
            }
        }
        
        /// <summary>
        /// Two arguments, donneeDefinitionId and perimetreVersionId, with no versionId, and a
        /// Boolean answer.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Boolean> VerifierDonneeUtiliseeDansNupleAffichage(System.Guid donneeDefinitionId, System.Guid perimetreVersionId)
        {
            base.BeforeCall(@"VerifierDonneeUtiliseeDansNupleAffichage");
            try
            {
                int currentRetry = 0;
                for (; ; )
                {
                    try
                    {
                		Lanlavik.ServiceModel.SingleChannelCallParameter donneeDefinitionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(donneeDefinitionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                		Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Two wrappers, both tagged System.Guid. Only their order separates the
                        // definition id from the version scope.
                        return ((Lanlavik.Data.BusinessResult<System.Boolean>)(this.CallMethod(typeof(IParametrerDonneesService), @"VerifierDonneeUtiliseeDansNupleAffichage", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {donneeDefinitionIdParameter, perimetreVersionIdParameter})));
                    }
                    catch(System.Exception exception)
                    {
                        bool retry = this.OnExceptionCall(exception, currentRetry);
                        if (retry)
                        {
                            currentRetry++;
                            continue;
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
                base.AfterCall(@"VerifierDonneeUtiliseeDansNupleAffichage");
            }
        }

        #endregion
    }
}
