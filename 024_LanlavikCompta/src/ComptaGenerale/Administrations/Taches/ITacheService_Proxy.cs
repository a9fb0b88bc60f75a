/*
 * Exposes five scheduled-task operations: loading the task list, adding, modifying and deleting a
 * task, and adding a file task. It does this through three wrappers that share one call pattern.
 * TacheServiceDynamic_ForWCF_Adapter presents ITacheService over an ITacheServiceDynamic_ForWCF
 * inner interface, and TacheService_Adapter does the reverse. ITacheService_Proxy sends each call
 * through CallMethod, naming the operation by string and wrapping its arguments. Every method
 * calls BeforeCall and AfterCall with its own name, and repeats the inner call for as long as
 * OnExceptionCall returns true.
 */
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Taches
{
    #region Adapters

    /// <summary>
    /// Callers see ITacheService, while each call goes to InnerInterface, which ServiceProxyBase
    /// types as ITacheServiceDynamic_ForWCF. The class holds no state of its own, and the retry
    /// decision comes from OnExceptionCall, which it does not define.
    /// </summary>
    public class TacheServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ITacheServiceDynamic_ForWCF>, ITacheService
    {
        /// <summary>
        /// Passes all four arguments unchanged to ServiceProxyBase and adds no setup of its own.
        /// </summary>
        public TacheServiceDynamic_ForWCF_Adapter (string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TachePlanifiee>> ChargerListeTachePlanifiee(int domaineId, System.Guid utilisateurId, string clientId)
        {
            // BeforeCall sits outside the retry loop, so it runs once per public call however many
            // attempts follow. The finally block pairs it with AfterCall whether the method
            // returns or throws.
            this.BeforeCall("ChargerListeTachePlanifiee");
            try
            {
                // retryCount is the number of failed attempts already retried, so the first
                // failure reaches OnExceptionCall with 0.
                int retryCount = 0;
                // The loop sets no limit of its own: it ends only when the inner call returns or
                // OnExceptionCall returns false. Example: if it fails twice then succeeds,
                // OnExceptionCall sees 0 and then 1, the third attempt returns its result, and
                // AfterCall runs once.
                while(true)
                {
                    try
                    {
                        // The same argument values are passed again on every attempt.
                        return this.InnerInterface.ChargerListeTachePlanifiee(domaineId, utilisateurId, clientId);
                    }
                    catch (System.Exception ex)
                    {
                        // True means try again with a higher count; false leaves the loop through
                        // the rethrow below.
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, so the caller sees the inner failure itself rather than a
                            // wrapper.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs exactly once per call, after the result is obtained or after the final
                // rethrow.
                this.AfterCall("ChargerListeTachePlanifiee");
            }
        }

        /// <summary>
        /// Same bracket-and-retry shape as ChargerListeTachePlanifiee; only the forwarded operation
        /// and the non-generic result type differ.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterTachePlanifiee(TachePlanifiee tache)
        {
            this.BeforeCall("AjouterTachePlanifiee");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        // The same tache reference is handed over on each attempt.
                        return this.InnerInterface.AjouterTachePlanifiee(tache);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                // Uses the same name that was given to BeforeCall, so both hooks report the same
                // operation.
                this.AfterCall("AjouterTachePlanifiee");
            }
        }

        /// <summary>
        /// Mirrors AjouterTachePlanifiee, forwarding the task to the modify operation instead.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierTachePlanifiee(TachePlanifiee tache)
        {
            this.BeforeCall("ModifierTachePlanifiee");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return this.InnerInterface.ModifierTachePlanifiee(tache);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("ModifierTachePlanifiee");
            }
        }

        /// <summary>
        /// Only the task's Guid is sent; the BusinessResult comes back without being read here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerTachePlanifiee(System.Guid tachePlanifieeId)
        {
            this.BeforeCall("SupprimerTachePlanifiee");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return this.InnerInterface.SupprimerTachePlanifiee(tachePlanifieeId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("SupprimerTachePlanifiee");
            }
        }

        /// <summary>
        /// Returns the inner BusinessResult carrying a Guid exactly as received.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Guid> AjouterTacheFile(AjouterTacheFileParameters parametres)
        {
            this.BeforeCall("AjouterTacheFile");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return this.InnerInterface.AjouterTacheFile(parametres);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("AjouterTacheFile");
            }
        }
    }

    #endregion

    #region Stubs

    /// <summary>
    /// The reverse of the first adapter: it implements ITacheServiceDynamic_ForWCF and forwards
    /// each call to the ITacheService that StandardServiceStubBase exposes. It declares no
    /// constructor, so the compiler supplies one that calls the base's parameterless constructor.
    /// </summary>
    public class TacheService_Adapter : StandardServiceStubBase<ITacheService>, ITacheServiceDynamic_ForWCF
    {
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TachePlanifiee>> ChargerListeTachePlanifiee (int domaineId, System.Guid utilisateurId, string clientId)
        {
            // As in the first adapter, the hook pair encloses the whole retry loop rather than
            // each attempt.
            this.BeforeCall("ChargerListeTachePlanifiee");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        // Writing base. binds to StandardServiceStubBase's InnerInterface even if
                        // a derived class overrides or hides that member.
                        return base.InnerInterface.ChargerListeTachePlanifiee(domaineId, utilisateurId, clientId);
                    }
                    catch (System.Exception ex)
                    {
                        // The retry rule is the same as in the other wrappers: true retries, false
                        // rethrows.
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("ChargerListeTachePlanifiee");
            }
        }

        public virtual Lanlavik.Data.BusinessResult AjouterTachePlanifiee (TachePlanifiee tache)
        {
            this.BeforeCall("AjouterTachePlanifiee");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        // Forwards the task unchanged to the ITacheService implementation.
                        return base.InnerInterface.AjouterTachePlanifiee(tache);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("AjouterTachePlanifiee");
            }
        }

        public virtual Lanlavik.Data.BusinessResult ModifierTachePlanifiee (TachePlanifiee tache)
        {
            this.BeforeCall("ModifierTachePlanifiee");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        // Identical to AjouterTachePlanifiee apart from the operation called.
                        return base.InnerInterface.ModifierTachePlanifiee(tache);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("ModifierTachePlanifiee");
            }
        }

        public virtual Lanlavik.Data.BusinessResult SupprimerTachePlanifiee (System.Guid tachePlanifieeId)
        {
            this.BeforeCall("SupprimerTachePlanifiee");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        // The Guid is passed through as is.
                        return base.InnerInterface.SupprimerTachePlanifiee(tachePlanifieeId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("SupprimerTachePlanifiee");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Guid> AjouterTacheFile (AjouterTacheFileParameters parametres)
        {
            this.BeforeCall("AjouterTacheFile");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        // Returns the inner Guid result unchanged.
                        return base.InnerInterface.AjouterTacheFile(parametres);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                // Runs once per call even when several attempts failed before success.
                this.AfterCall("AjouterTacheFile");
            }
        }
    }

    #endregion

    #region Non WCF Proxies

    /// <summary>
    /// Implements ITacheService without a typed inner interface. Each operation wraps its arguments
    /// in SingleChannelCallParameter objects and sends them through CallMethod, identifying the
    /// operation by interface type and method name string.
    /// </summary>
    public class ITacheService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, ITacheService
    {
        /// <summary>
        /// Passes the caller, service provider and client context unchanged to
        /// SingleChannelProxyBase.
        /// </summary>
        public ITacheService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
        {
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TachePlanifiee>> ChargerListeTachePlanifiee(int domaineId, System.Guid utilisateurId, string clientId)
        {
            this.BeforeCall("ChargerListeTachePlanifiee");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        // Each argument is wrapped together with its declared type, so the type
                        // travels even when the value is null, as a null clientId would be. Every
                        // argument in this class uses the None modifier. The @ prefix only marks
                        // an identifier and changes nothing. Because the wrappers are built inside
                        // the try, each retry builds fresh ones from the same values.
                        Lanlavik.ServiceModel.SingleChannelCallParameter ___domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(@domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter ___utilisateurId = new Lanlavik.ServiceModel.SingleChannelCallParameter(@utilisateurId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter ___clientId = new Lanlavik.ServiceModel.SingleChannelCallParameter(@clientId, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // typeof(ITacheService) plus a string name the operation, so renaming the
                        // interface method is not caught at compile time. The array lists the
                        // arguments in the method's parameter order. If CallMethod returns an
                        // object of another type, the cast throws InvalidCastException inside the
                        // try, and that exception goes through OnExceptionCall like any other.
                        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TachePlanifiee>>)this.CallMethod(typeof(ITacheService), "ChargerListeTachePlanifiee", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { ___domaineId,___utilisateurId,___clientId });
                    }
                    catch (System.Exception ex)
                    {
                        // A failure in building wrappers, in the call itself or in the cast all
                        // reach this same retry decision.
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("ChargerListeTachePlanifiee");
            }
        }

        public virtual Lanlavik.Data.BusinessResult AjouterTachePlanifiee(TachePlanifiee tache)
        {
            this.BeforeCall("AjouterTachePlanifiee");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        // The declared type is TachePlanifiee even if the runtime object is a
                        // subtype.
                        Lanlavik.ServiceModel.SingleChannelCallParameter ___tache = new Lanlavik.ServiceModel.SingleChannelCallParameter(@tache, typeof(TachePlanifiee), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Casts to the non-generic BusinessResult to match ITacheService's
                        // signature.
                        return (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(ITacheService), "AjouterTachePlanifiee", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { ___tache });
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("AjouterTachePlanifiee");
            }
        }

        public virtual Lanlavik.Data.BusinessResult ModifierTachePlanifiee(TachePlanifiee tache)
        {
            this.BeforeCall("ModifierTachePlanifiee");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        // Same wrapping as AjouterTachePlanifiee; only the operation name string
                        // differs.
                        Lanlavik.ServiceModel.SingleChannelCallParameter ___tache = new Lanlavik.ServiceModel.SingleChannelCallParameter(@tache, typeof(TachePlanifiee), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(ITacheService), "ModifierTachePlanifiee", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { ___tache });
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("ModifierTachePlanifiee");
            }
        }

        public virtual Lanlavik.Data.BusinessResult SupprimerTachePlanifiee(System.Guid tachePlanifieeId)
        {
            this.BeforeCall("SupprimerTachePlanifiee");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        // A Guid is a value type, so the wrapper receives it boxed;
                        // typeof(System.Guid) still records its declared type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter ___tachePlanifieeId = new Lanlavik.ServiceModel.SingleChannelCallParameter(@tachePlanifieeId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(ITacheService), "SupprimerTachePlanifiee", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { ___tachePlanifieeId });
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("SupprimerTachePlanifiee");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Guid> AjouterTacheFile(AjouterTacheFileParameters parametres)
        {
            this.BeforeCall("AjouterTacheFile");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter ___parametres = new Lanlavik.ServiceModel.SingleChannelCallParameter(@parametres, typeof(AjouterTacheFileParameters), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast to BusinessResult<Guid> must agree with the interface's return
                        // type, or every call fails at the cast.
                        return (Lanlavik.Data.BusinessResult<System.Guid>)this.CallMethod(typeof(ITacheService), "AjouterTacheFile", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { ___parametres });
                    }
                    catch (System.Exception ex)
                    {
                        // Here too, a true result repeats the whole attempt, including rebuilding
                        // the parameter wrapper.
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                // Closes the BeforeCall bracket for AjouterTacheFile whether the call succeeded or
                // threw.
                this.AfterCall("AjouterTacheFile");
            }
        }
    }

    #endregion
}
