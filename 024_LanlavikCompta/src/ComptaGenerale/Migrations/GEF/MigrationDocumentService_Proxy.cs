/*
 * Client-side plumbing for a migration-document service with two operations: one loads a migration
 * entry by folder and entry id, the other updates a migrated document's reference and storage
 * mode. The first adapter presents the service interface by forwarding to a WCF-facing interface.
 * The second adapter goes the other way, from the WCF-facing interface back to the service
 * interface. The proxy instead packs each argument with its declared type and calls the operation
 * by name through a single-channel caller. Every method shares one pattern: BeforeCall, a retry
 * loop governed by OnExceptionCall, then AfterCall in a finally block.
 */
using System;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Implements IMigrationDocumentService on top of a ServiceProxyBase typed on the WCF-facing
    /// interface, so callers use the service contract while calls go to InnerInterface.
    /// </summary>
    public class MigrationDocumentServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IMigrationDocumentServiceDynamic_ForWCF>, IMigrationDocumentService
    {
        /// <summary>
        /// Hands the endpoint configuration name, the WCF configuration file, the client context
        /// and the service provider to the base class unchanged; it keeps no state of its own.
        /// </summary>
        public MigrationDocumentServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// Forwards both ids unchanged and returns the inner result as is; on an exception the
        /// whole inner call is repeated while OnExceptionCall agrees.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Migrations.GEF.EcritureMigrationGEF> ChargerEcritureMigration(System.Guid dossierId,System.Guid ecritureId)
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not reached for this
            // invocation.
            this.BeforeCall("ChargerEcritureMigration");
            try
            {
                System.Int32 tryCount = 0;
                // The loop ends only by returning a result or by rethrowing, so OnExceptionCall
                // alone decides how many attempts are made.
                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerEcritureMigration(dossierId,ecritureId);

                    }
                    catch (Exception exception)
                    {
                        // tryCount is the number of retries already made, so the first failure
                        // passes 0. For example, two failures and then a success call
                        // OnExceptionCall with 0 and then 1, and the third attempt returns.
                        if (this.OnExceptionCall(exception, tryCount))
                        {
                            tryCount += 1;
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace rather than starting a new one.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per invocation, after the final success or the final rethrow, and not
                // once per attempt.
                this.AfterCall("ChargerEcritureMigration");
            }
        }

        /// <summary>
        /// All four arguments, including a possibly null referenceId, go to the inner interface
        /// untouched; the same retry and Before/After bracketing as the loading method applies.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MettreAJourDocumentMigre(System.Guid dossierId,System.Guid documentId,System.String referenceId,Lanlavik.Compta.ComptaGenerale.Common.EnumModeStockageFichier modeStockageFichier)
        {
            this.BeforeCall("MettreAJourDocumentMigre");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.MettreAJourDocumentMigre(dossierId,documentId,referenceId,modeStockageFichier);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, tryCount))
                        {
                            tryCount += 1;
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
                this.AfterCall("MettreAJourDocumentMigre");
            }
        }
    }
    
    /// <summary>
    /// Mirror image of the adapter above: it implements the WCF-facing interface and forwards to
    /// the service interface held by StandardServiceStubBase. It declares no constructor, so the
    /// implicit parameterless one is used.
    /// </summary>
    public class MigrationDocumentService_Adapter : StandardServiceStubBase<IMigrationDocumentService>, IMigrationDocumentServiceDynamic_ForWCF
    {
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Migrations.GEF.EcritureMigrationGEF> ChargerEcritureMigration(System.Guid dossierId,System.Guid ecritureId)
        {
            this.BeforeCall("ChargerEcritureMigration");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        // base.InnerInterface here is the IMigrationDocumentService instance, not
                        // the WCF-facing one used by the class above.
                        return base.InnerInterface.ChargerEcritureMigration(dossierId,ecritureId);

                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, tryCount))
                        {
                            tryCount += 1;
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
                this.AfterCall("ChargerEcritureMigration");
            }
        }

        public virtual Lanlavik.Data.BusinessResult MettreAJourDocumentMigre(System.Guid dossierId,System.Guid documentId,System.String referenceId,Lanlavik.Compta.ComptaGenerale.Common.EnumModeStockageFichier modeStockageFichier)
        {
            this.BeforeCall("MettreAJourDocumentMigre");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.MettreAJourDocumentMigre(dossierId,documentId,referenceId,modeStockageFichier);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, tryCount))
                        {
                            tryCount += 1;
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
                this.AfterCall("MettreAJourDocumentMigre");
            }
        }
    }

    /// <summary>
    /// Proxy that goes through a SingleChannelCaller instead of a typed inner interface. Each
    /// operation is named by a string and its arguments are wrapped as SingleChannelCallParameter
    /// values.
    /// </summary>
    public class IMigrationDocumentService_Proxy : SingleChannelProxyBase, IMigrationDocumentService
    {
        public IMigrationDocumentService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }
        
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Migrations.GEF.EcritureMigrationGEF> ChargerEcritureMigration(System.Guid dossierId,System.Guid ecritureId)
        {
            this.BeforeCall("ChargerEcritureMigration");
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // The parameter objects are built inside the try, so every retry builds
                        // them afresh from the same argument values.
                        var paramDossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        var paramEcritureId = new SingleChannelCallParameter(ecritureId, typeof(System.Guid)); 
                        // The operation name is a plain string, so the compiler does not check it
                        // against IMigrationDocumentService. The cast is also inside the try, so
                        // an InvalidCastException goes through OnExceptionCall like any call
                        // failure.
                        var returnValue = (BusinessResult<Lanlavik.Compta.ComptaGenerale.Migrations.GEF.EcritureMigrationGEF>)this.CallMethod(typeof(IMigrationDocumentService), "ChargerEcritureMigration", paramDossierId, paramEcritureId);
                        return returnValue;

                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, tryCount))
                        {
                            tryCount += 1;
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
                this.AfterCall("ChargerEcritureMigration");
            }
        }

        public virtual Lanlavik.Data.BusinessResult MettreAJourDocumentMigre(System.Guid dossierId,System.Guid documentId,System.String referenceId,Lanlavik.Compta.ComptaGenerale.Common.EnumModeStockageFichier modeStockageFichier)
        {
            this.BeforeCall("MettreAJourDocumentMigre");
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        var paramDossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        var paramDocumentId = new SingleChannelCallParameter(documentId, typeof(System.Guid));
                        // Passing typeof(String) keeps the declared type even when referenceId is
                        // null, where the value alone has no runtime type.
                        var paramReferenceId = new SingleChannelCallParameter(referenceId, typeof(System.String));
                        var paramModeStockageFichier = new SingleChannelCallParameter(modeStockageFichier, typeof(Lanlavik.Compta.ComptaGenerale.Common.EnumModeStockageFichier)); 
                        // Arguments are passed in the same order as the method signature:
                        // dossierId, documentId, referenceId, modeStockageFichier.
                        var returnValue = (BusinessResult)this.CallMethod(typeof(IMigrationDocumentService), "MettreAJourDocumentMigre", paramDossierId, paramDocumentId, paramReferenceId, paramModeStockageFichier);
                        return returnValue;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, tryCount))
                        {
                            tryCount += 1;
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
                this.AfterCall("MettreAJourDocumentMigre");
            }
        }
    }
}
