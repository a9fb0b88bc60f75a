/*
 * Sends eight maintenance operations of IMaintenanceBramerioService through
 * SingleChannelProxyBase.CallMethod, which receives the contract type, the member name as a string
 * and an array of wrapped arguments. Each method casts the result of CallMethod to its
 * BusinessResult type. Arguments are wrapped as SingleChannelCallParameter values holding the
 * value and its declared type, listed in the contract's parameter order. A thrown exception goes
 * to OnExceptionCall with the number of earlier failures, and its answer decides between another
 * attempt and a rethrow. The proxy holds no state beyond what its base receives in the
 * constructor.
 */
#pragma warning disable 1591
#pragma warning disable 1570, 1572, 1573

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    
    /// <summary>
    /// Sends each IMaintenanceBramerioService operation through the base class's CallMethod, which
    /// identifies the operation by contract type and method name. Every method has the same shape:
    /// BeforeCall once, a retry loop around the remote call, and AfterCall once in the finally
    /// block.
    /// </summary>
    public class IMaintenanceBramerioService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IMaintenanceBramerioService, Lanlavik.ServiceModel.IServiceBase
    {
        
        /// <summary>
        /// Stores nothing itself; all three arguments go to SingleChannelProxyBase.
        /// </summary>
        public IMaintenanceBramerioService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Exploiter.InstanceClasseMetier>> ObtenirListeInstanceClasseMetierDuDossier(System.Nullable<System.Guid> classeMetierId, int domaineId, System.Guid dossierId)
        {
            // Called once before the first attempt and outside the try, so a throw from BeforeCall
            // skips both the remote call and AfterCall.
            this.BeforeCall("ObtenirListeInstanceClasseMetierDuDossier");
            // Attempt counter: 0 on the first failure, 1 on the second, and so on. It is never
            // reset inside the loop, so OnExceptionCall sees a rising count across the retries of
            // this one call.
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        // A null classeMetierId boxes to a null reference and a set one boxes as a
                        // plain Guid, so the explicit typeof(Nullable<Guid>) is what keeps the
                        // declared parameter type with the value.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(classeMetierId, typeof(System.Nullable<System.Guid>), ((Lanlavik.ServiceModel.SingleChannelCallParameterModifier)(0)));
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), ((Lanlavik.ServiceModel.SingleChannelCallParameterModifier)(0)));
                        // The array below lists classeMetierId, domaineId and dossierId in that
                        // order, which must follow the contract signature, since
                        // SingleChannelCallParameter carries no parameter name.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), ((Lanlavik.ServiceModel.SingleChannelCallParameterModifier)(0)));
                        // The method name is a plain string that the compiler does not check
                        // against IMaintenanceBramerioService. Renaming the contract member means
                        // changing it here and in BeforeCall and AfterCall. The cast sits inside
                        // the try, so a result of another type is also handed to OnExceptionCall
                        // and may be retried.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Exploiter.InstanceClasseMetier>> result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Exploiter.InstanceClasseMetier>>)(this.CallMethod(typeof(IMaintenanceBramerioService), "ObtenirListeInstanceClasseMetierDuDossier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        param0,
                                        param1,
                                        param2})));
                        // Returns the cast result directly; the finally then calls AfterCall
                        // before control leaves the method.
                        return result;
                    }
                    catch (System.Exception ex)
                    {
                        // True starts another pass, with num raised by one and the parameters
                        // rebuilt from the same arguments; false falls through to the rethrow.
                        if (this.OnExceptionCall(ex, num))
                        {
                            num = (num + 1);
                        }
                        else
                        {
                            // Rethrows the original exception unchanged, stack trace included,
                            // after which the finally still calls AfterCall.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs exactly once whether the call returned or threw, keeping one AfterCall for
                // each BeforeCall that completed.
                this.AfterCall("ObtenirListeInstanceClasseMetierDuDossier");
            }
        }
        
        /// <summary>
        /// Same shape as ObtenirListeInstanceClasseMetierDuDossier, with two arguments and a list
        /// result.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<RelationClasseMetierPourUtilisation>> ObtenirListeRelationClasseMetierDebug(System.Collections.Generic.IEnumerable<System.Guid> listeRelationId, System.Guid perimetreVersionId)
        {
            this.BeforeCall("ObtenirListeRelationClasseMetierDebug");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        // The same enumerable object is wrapped on every pass, under its declared
                        // IEnumerable<Guid> type rather than its runtime collection type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeRelationId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), ((Lanlavik.ServiceModel.SingleChannelCallParameterModifier)(0)));
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), ((Lanlavik.ServiceModel.SingleChannelCallParameterModifier)(0)));
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<RelationClasseMetierPourUtilisation>> result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<RelationClasseMetierPourUtilisation>>)(this.CallMethod(typeof(IMaintenanceBramerioService), "ObtenirListeRelationClasseMetierDebug", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        param0,
                                        param1})));
                        return result;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num = (num + 1);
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
                this.AfterCall("ObtenirListeRelationClasseMetierDebug");
            }
        }
        
        /// <summary>
        /// Only thrown exceptions reach OnExceptionCall; a BusinessResult&lt;int&gt; that reports a
        /// business failure is returned as is on the first attempt and never retried here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int> SupprimerDossierPermanent(int domaineId, System.Guid dossierId)
        {
            this.BeforeCall("SupprimerDossierPermanent");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        // The int and Guid are boxed into the parameters; on a retry the same two
                        // values are wrapped and sent again.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), ((Lanlavik.ServiceModel.SingleChannelCallParameterModifier)(0)));
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), ((Lanlavik.ServiceModel.SingleChannelCallParameterModifier)(0)));
                        // BusinessResult<int> and the List-based BusinessResult types are distinct
                        // closed generic types, so the cast succeeds only when CallMethod returns
                        // this exact type or a subclass of it.
                        Lanlavik.Data.BusinessResult<int> result = ((Lanlavik.Data.BusinessResult<int>)(this.CallMethod(typeof(IMaintenanceBramerioService), "SupprimerDossierPermanent", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        param0,
                                        param1})));
                        return result;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num = (num + 1);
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
                this.AfterCall("SupprimerDossierPermanent");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<int> SupprimerInstanceOrpheline(string nomClasse, int domaineId, System.Guid dossierId)
        {
            this.BeforeCall("SupprimerInstanceOrpheline");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        // nomClasse is wrapped exactly as given with typeof(string), null
                        // included, the same way as the other reference arguments.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(nomClasse, typeof(string), ((Lanlavik.ServiceModel.SingleChannelCallParameterModifier)(0)));
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), ((Lanlavik.ServiceModel.SingleChannelCallParameterModifier)(0)));
                        Lanlavik.ServiceModel.SingleChannelCallParameter param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), ((Lanlavik.ServiceModel.SingleChannelCallParameterModifier)(0)));
                        Lanlavik.Data.BusinessResult<int> result = ((Lanlavik.Data.BusinessResult<int>)(this.CallMethod(typeof(IMaintenanceBramerioService), "SupprimerInstanceOrpheline", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        param0,
                                        param1,
                                        param2})));
                        return result;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num = (num + 1);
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
                // However many attempts SupprimerInstanceOrpheline makes, it still produces one
                // BeforeCall and one AfterCall.
                this.AfterCall("SupprimerInstanceOrpheline");
            }
        }
        
        /// <summary>
        /// Returns the non-generic BusinessResult, so the cast below expects that type rather than
        /// one of the generic forms used elsewhere in this class.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ViderToutesLesTablesDeParametrage(bool supprimerLesInstance)
        {
            this.BeforeCall("ViderToutesLesTablesDeParametrage");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        // The bool is boxed into the parameter; the same value is sent on every
                        // attempt.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(supprimerLesInstance, typeof(bool), ((Lanlavik.ServiceModel.SingleChannelCallParameterModifier)(0)));
                        Lanlavik.Data.BusinessResult result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IMaintenanceBramerioService), "ViderToutesLesTablesDeParametrage", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        param0})));
                        return result;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num = (num + 1);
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
                this.AfterCall("ViderToutesLesTablesDeParametrage");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Guid> ObtenirMenuId(string identifiantMenu)
        {
            this.BeforeCall("ObtenirMenuId");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        // identifiantMenu is passed on without any check here, so an empty or null
                        // string reaches CallMethod unchanged.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(identifiantMenu, typeof(string), ((Lanlavik.ServiceModel.SingleChannelCallParameterModifier)(0)));
                        Lanlavik.Data.BusinessResult<System.Guid> result = ((Lanlavik.Data.BusinessResult<System.Guid>)(this.CallMethod(typeof(IMaintenanceBramerioService), "ObtenirMenuId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        param0})));
                        return result;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            // After the increment, the loop goes back to rebuild param0 and call
                            // CallMethod again under the same name.
                            num = (num + 1);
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
                this.AfterCall("ObtenirMenuId");
            }
        }
        
        /// <summary>
        /// Takes no arguments, so it passes the shared empty array from Array.Empty instead of
        /// allocating a new one on each attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Tuple<System.Guid, long, string>>> ObtenirListeEcrandIdNumeroVersionDescriptionXmlEcran()
        {
            this.BeforeCall("ObtenirListeEcrandIdNumeroVersionDescriptionXmlEcran");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        // Each Tuple in the list holds a Guid, a long and a string, the same types
                        // in the same order as the parameters of ModifierDescriptionXmlEcran
                        // below.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Tuple<System.Guid, long, string>>> result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Tuple<System.Guid, long, string>>>)(this.CallMethod(typeof(IMaintenanceBramerioService), "ObtenirListeEcrandIdNumeroVersionDescriptionXmlEcran", global::System.Array.Empty<Lanlavik.ServiceModel.SingleChannelCallParameter>())));
                        return result;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num = (num + 1);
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
                this.AfterCall("ObtenirListeEcrandIdNumeroVersionDescriptionXmlEcran");
            }
        }
        
        /// <summary>
        /// Takes the same Guid, long and string triple as the tuples returned above, in the same
        /// order, and returns the non-generic BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierDescriptionXmlEcran(System.Guid ecranId, long numeroModification, string descriptionXmlEcran)
        {
            this.BeforeCall("ModifierDescriptionXmlEcran");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(ecranId, typeof(System.Guid), ((Lanlavik.ServiceModel.SingleChannelCallParameterModifier)(0)));
                        // numeroModification is declared long, so typeof(long) is passed; an int
                        // argument is widened at the call site before boxing, so the boxed value
                        // is always a long.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(numeroModification, typeof(long), ((Lanlavik.ServiceModel.SingleChannelCallParameterModifier)(0)));
                        Lanlavik.ServiceModel.SingleChannelCallParameter param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(descriptionXmlEcran, typeof(string), ((Lanlavik.ServiceModel.SingleChannelCallParameterModifier)(0)));
                        // Three wrapped parameters in signature order: ecranId,
                        // numeroModification, descriptionXmlEcran.
                        Lanlavik.Data.BusinessResult result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IMaintenanceBramerioService), "ModifierDescriptionXmlEcran", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        param0,
                                        param1,
                                        param2})));
                        return result;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            // Worked case: the first attempt throws, OnExceptionCall(ex, 0)
                            // returns true and num becomes 1; the second attempt throws and
                            // OnExceptionCall(ex, 1) returns false; the bare throw rethrows that
                            // second exception and AfterCall runs.
                            num = (num + 1);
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
                // As in every method of this class, the name given to AfterCall is the same string
                // as in BeforeCall and CallMethod.
                this.AfterCall("ModifierDescriptionXmlEcran");
            }
        }
    }
}
#pragma warning restore 1591
