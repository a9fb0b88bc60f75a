/*
 * Exposes each ISauvegardeService operation by forwarding it through a proxy base, and wraps every
 * forwarded call in the same pattern. BeforeCall receives the operation name, a retry loop
 * surrounds the call on InnerInterface, and AfterCall runs in a finally block. When the inner call
 * throws, OnExceptionCall receives the exception and the number of retries already made. A true
 * answer repeats the call with the same arguments, and a false one rethrows the original
 * exception. Return values and out values come straight from the inner call, and the constructor
 * passes all of its arguments to the base.
 */
namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Derives from ServiceProxyBase typed on ISauvegardeServiceDynamic_ForWCF and implements
    /// ISauvegardeService and IServiceBase. Every public method is virtual, so a subclass can
    /// override a single operation while the others keep forwarding.
    /// </summary>
    public class SauvegardeServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ISauvegardeServiceDynamic_ForWCF>, ISauvegardeService, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Passes the endpoint configuration name, the configuration file, the client context and
        /// the service provider to the base as given. The class declares no fields, so it keeps no
        /// state of its own.
        /// </summary>
        public SauvegardeServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// Forwards to the inner BaseOffLine. baseName and the out result pass through untouched,
        /// and the adapter checks nothing about them.
        /// </summary>
        public virtual void BaseOffLine(string baseName, out Lanlavik.Data.BusinessResult businessResult)
        {
            // BeforeCall sits outside the try. If it throws, the inner operation is never
            // attempted and AfterCall is not run for this call.
            this.BeforeCall("BaseOffLine");
            try
            {
                // Counts the retries already granted. It is 0 on the first failure, so
                // OnExceptionCall sees 0, then 1, then 2 as the same call keeps failing.
                int num = 0;
                // The loop has no bound of its own. It ends only when the inner call returns or
                // when OnExceptionCall declines another attempt.
                for (;;)
                {
                    try
                    {
                        // Only this call assigns businessResult. If it throws, the method leaves
                        // through the exception and the caller gets no value.
                        this.InnerInterface.BaseOffLine(baseName, out businessResult);
                        return;
                    }
                    catch (System.Exception excep)
                    {
                        // Example: the first attempt fails and OnExceptionCall(excep, 0) returns
                        // true, so num becomes 1 and the call is repeated with the same arguments.
                        // If that attempt also fails and OnExceptionCall(excep, 1) returns false,
                        // the second exception propagates.
                        if (this.OnExceptionCall(excep, num))
                        {
                            num++;
                            continue;
                        }
                        // A bare throw rethrows the caught exception with its original stack trace
                        // instead of creating a new one.
                        throw;
                    }
                }
            }
            finally
            {
                // The finally surrounds the whole loop, so AfterCall runs once per adapter call
                // however many attempts were made. This holds on success and on a final failure
                // alike.
                this.AfterCall("BaseOffLine");
            }
        }
        
        /// <summary>
        /// Uses the same retry pattern. Both bool flags are passed exactly as given, so their
        /// effect is decided by the inner implementation.
        /// </summary>
        public virtual void BaseOffLineWithManageIndexOption(string baseName, bool ignorerManageIndex, bool ignorerShrinkFile, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("BaseOffLineWithManageIndexOption");
            try
            {
                int num = 0;
                for (;;)
                {
                    try
                    {
                        this.InnerInterface.BaseOffLineWithManageIndexOption(baseName, ignorerManageIndex, ignorerShrinkFile, out businessResult);
                        return;
                    }
                    catch (System.Exception excep)
                    {
                        if (this.OnExceptionCall(excep, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("BaseOffLineWithManageIndexOption");
            }
        }
        
        /// <summary>
        /// Counterpart of BaseOffLine with the identical wrapper. A retry resends the same
        /// baseName.
        /// </summary>
        public virtual void BaseOnLine(string baseName, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("BaseOnLine");
            try
            {
                int num = 0;
                for (;;)
                {
                    try
                    {
                        this.InnerInterface.BaseOnLine(baseName, out businessResult);
                        return;
                    }
                    catch (System.Exception excep)
                    {
                        if (this.OnExceptionCall(excep, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("BaseOnLine");
            }
        }
        
        /// <summary>
        /// Forwards two strings, a name and a path, in that order. Both are strings, so swapping
        /// them here would go unnoticed by the compiler.
        /// </summary>
        public virtual void AttacheBase(string baseName, string baseCheminPhysique, out Lanlavik.Data.BusinessResult businessResult)
        {
            // The same literal appears in BeforeCall and AfterCall, so both hooks see one name per
            // call. Keep the two in step when renaming.
            this.BeforeCall("AttacheBase");
            try
            {
                int num = 0;
                for (;;)
                {
                    try
                    {
                        this.InnerInterface.AttacheBase(baseName, baseCheminPhysique, out businessResult);
                        return;
                    }
                    catch (System.Exception excep)
                    {
                        if (this.OnExceptionCall(excep, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AttacheBase");
            }
        }
        
        /// <summary>
        /// Forwarded like BaseOffLine, with its own operation name reported to the hooks.
        /// </summary>
        public virtual void BaseOffLineZip(string baseName, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("BaseOffLineZip");
            try
            {
                int num = 0;
                for (;;)
                {
                    try
                    {
                        this.InnerInterface.BaseOffLineZip(baseName, out businessResult);
                        return;
                    }
                    catch (System.Exception excep)
                    {
                        if (this.OnExceptionCall(excep, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("BaseOffLineZip");
            }
        }
        
        /// <summary>
        /// Uses the same wrapper. A retry after a failure resends the request, so one adapter call
        /// may attempt the inner operation more than once.
        /// </summary>
        public virtual void DetacheBase(string baseName, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("DetacheBase");
            try
            {
                int num = 0;
                for (;;)
                {
                    try
                    {
                        this.InnerInterface.DetacheBase(baseName, out businessResult);
                        return;
                    }
                    catch (System.Exception excep)
                    {
                        if (this.OnExceptionCall(excep, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DetacheBase");
            }
        }
        
        /// <summary>
        /// Returns the inner call's bool directly from inside the try. The finally still runs
        /// AfterCall before the value reaches the caller.
        /// </summary>
        public virtual bool BaseExiste(string baseName, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("BaseExiste");
            try
            {
                int num = 0;
                for (;;)
                {
                    try
                    {
                        // Returning here leaves both the loop and the method at once, so no break
                        // is needed. On an exception, neither the bool nor businessResult is
                        // produced.
                        return this.InnerInterface.BaseExiste(baseName, out businessResult);
                    }
                    catch (System.Exception excep)
                    {
                        if (this.OnExceptionCall(excep, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("BaseExiste");
            }
        }
        
        /// <summary>
        /// Forwarded unchanged. OnExceptionCall is the only place that decides whether a failed
        /// attempt is repeated.
        /// </summary>
        public virtual void SupprimeBase(string baseName, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("SupprimeBase");
            try
            {
                int num = 0;
                for (;;)
                {
                    try
                    {
                        this.InnerInterface.SupprimeBase(baseName, out businessResult);
                        return;
                    }
                    catch (System.Exception excep)
                    {
                        if (this.OnExceptionCall(excep, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimeBase");
            }
        }
        
        /// <summary>
        /// Forwards a single argument like BaseOffLine, with its own operation name for the hooks.
        /// </summary>
        public virtual void BaseShrinkFile(string baseName, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("BaseShrinkFile");
            try
            {
                int num = 0;
                for (;;)
                {
                    try
                    {
                        this.InnerInterface.BaseShrinkFile(baseName, out businessResult);
                        return;
                    }
                    catch (System.Exception excep)
                    {
                        if (this.OnExceptionCall(excep, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("BaseShrinkFile");
            }
        }
        
        /// <summary>
        /// Forwards the old name, the new name and the flag in declaration order. All three are
        /// resent unchanged on each retry.
        /// </summary>
        public virtual void RenommerBase(string ancienNomBase, string nouveauNomBase, bool garderAncNomLogique, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("RenommerBase");
            try
            {
                int num = 0;
                for (;;)
                {
                    try
                    {
                        this.InnerInterface.RenommerBase(ancienNomBase, nouveauNomBase, garderAncNomLogique, out businessResult);
                        return;
                    }
                    catch (System.Exception excep)
                    {
                        if (this.OnExceptionCall(excep, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("RenommerBase");
            }
        }
        
        /// <summary>
        /// Unlike most members here, it has no out parameter and returns the BusinessResult
        /// instead. On success the caller gets whatever object the inner call returned, including
        /// null.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult RenommerBaseSuiteRemontee(string ancienNomLogiqueBase, string nouveauNomLogiqueBase)
        {
            this.BeforeCall("RenommerBaseSuiteRemontee");
            try
            {
                int num = 0;
                for (;;)
                {
                    try
                    {
                        return this.InnerInterface.RenommerBaseSuiteRemontee(ancienNomLogiqueBase, nouveauNomLogiqueBase);
                    }
                    catch (System.Exception excep)
                    {
                        if (this.OnExceptionCall(excep, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("RenommerBaseSuiteRemontee");
            }
        }
        
        /// <summary>
        /// Takes no input besides the out result. The bool answer and businessResult both come from
        /// the same inner call.
        /// </summary>
        public virtual bool InstanceEnCourEstUneVersionSQL2008R2(out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("InstanceEnCourEstUneVersionSQL2008R2");
            try
            {
                int num = 0;
                for (;;)
                {
                    try
                    {
                        return this.InnerInterface.InstanceEnCourEstUneVersionSQL2008R2(out businessResult);
                    }
                    catch (System.Exception excep)
                    {
                        if (this.OnExceptionCall(excep, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("InstanceEnCourEstUneVersionSQL2008R2");
            }
        }
        
        /// <summary>
        /// Void, with only an out result. Success leaves through the return after the inner call,
        /// and failure leaves through OnExceptionCall and the rethrow.
        /// </summary>
        public virtual void EffacerPoolDeConnexion(out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("EffacerPoolDeConnexion");
            try
            {
                int num = 0;
                for (;;)
                {
                    try
                    {
                        this.InnerInterface.EffacerPoolDeConnexion(out businessResult);
                        return;
                    }
                    catch (System.Exception excep)
                    {
                        if (this.OnExceptionCall(excep, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EffacerPoolDeConnexion");
            }
        }
        
        /// <summary>
        /// The file name and the Guid are passed together on every attempt, in declaration order.
        /// </summary>
        public virtual void SupprimeBaseTemporaireSauvegarde(string nomFichier, System.Guid idSauvegarde, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("SupprimeBaseTemporaireSauvegarde");
            try
            {
                int num = 0;
                for (;;)
                {
                    try
                    {
                        this.InnerInterface.SupprimeBaseTemporaireSauvegarde(nomFichier, idSauvegarde, out businessResult);
                        return;
                    }
                    catch (System.Exception excep)
                    {
                        if (this.OnExceptionCall(excep, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimeBaseTemporaireSauvegarde");
            }
        }
        
        /// <summary>
        /// Returns the inner bool. Only the attempt that finally succeeds produces the returned
        /// value and businessResult.
        /// </summary>
        public virtual bool VerifieEtatTransfertFichierSauvegardeSurServeurSql(System.Guid idSauvegarde, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("VerifieEtatTransfertFichierSauvegardeSurServeurSql");
            try
            {
                int num = 0;
                for (;;)
                {
                    try
                    {
                        return this.InnerInterface.VerifieEtatTransfertFichierSauvegardeSurServeurSql(idSauvegarde, out businessResult);
                    }
                    catch (System.Exception excep)
                    {
                        if (this.OnExceptionCall(excep, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifieEtatTransfertFichierSauvegardeSurServeurSql");
            }
        }
        
        /// <summary>
        /// Its out parameter is named br rather than businessResult, but the wrapper handles it the
        /// same way.
        /// </summary>
        public virtual void NettoyerBaseSql(string repertoireBaseLocal, string baseName, string fileName, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("NettoyerBaseSql");
            try
            {
                int num = 0;
                for (;;)
                {
                    try
                    {
                        this.InnerInterface.NettoyerBaseSql(repertoireBaseLocal, baseName, fileName, out br);
                        return;
                    }
                    catch (System.Exception excep)
                    {
                        if (this.OnExceptionCall(excep, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("NettoyerBaseSql");
            }
        }
        
        /// <summary>
        /// Returns the generic BusinessResult&lt;string&gt; exactly as the inner call produced it.
        /// No conversion or unwrapping happens here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> LireDatasetLabelBase()
        {
            this.BeforeCall("LireDatasetLabelBase");
            try
            {
                int num = 0;
                for (;;)
                {
                    try
                    {
                        return this.InnerInterface.LireDatasetLabelBase();
                    }
                    catch (System.Exception excep)
                    {
                        if (this.OnExceptionCall(excep, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireDatasetLabelBase");
            }
        }
        
        /// <summary>
        /// Returns the inner BusinessResult for the given label without change.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistreDatasetLabelBase(string datasetLabel)
        {
            this.BeforeCall("EnregistreDatasetLabelBase");
            try
            {
                int num = 0;
                for (;;)
                {
                    try
                    {
                        return this.InnerInterface.EnregistreDatasetLabelBase(datasetLabel);
                    }
                    catch (System.Exception excep)
                    {
                        if (this.OnExceptionCall(excep, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistreDatasetLabelBase");
            }
        }
        
        /// <summary>
        /// Like EnregistreDatasetLabelBase, but the target name is passed first and the label
        /// second.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistreDatasetLabelBaseSurBaseSpecifique(string nomBase, string datasetLabel)
        {
            this.BeforeCall("EnregistreDatasetLabelBaseSurBaseSpecifique");
            try
            {
                int num = 0;
                for (;;)
                {
                    try
                    {
                        return this.InnerInterface.EnregistreDatasetLabelBaseSurBaseSpecifique(nomBase, datasetLabel);
                    }
                    catch (System.Exception excep)
                    {
                        if (this.OnExceptionCall(excep, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // As in every member, AfterCall runs with the same name that BeforeCall received
                // at the start of the method.
                this.AfterCall("EnregistreDatasetLabelBaseSurBaseSpecifique");
            }
        }
    }
}
