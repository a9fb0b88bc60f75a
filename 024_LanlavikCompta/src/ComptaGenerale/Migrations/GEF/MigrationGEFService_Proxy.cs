/*
 * Client-side plumbing for a GEF migration service with two operations. One starts a migration for
 * a single folder, the other for a list of folders with an optional timeout; both return a
 * BusinessResult holding a nullable Guid. Two adapters translate between the service interface and
 * its WCF-facing counterpart in opposite directions, and a proxy sends the calls through a
 * single-channel caller by operation name. Each method brackets its work with BeforeCall and
 * AfterCall and retries inside a loop for as long as OnExceptionCall returns true.
 */
using System;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Presents IMigrationGEFService to callers and forwards each call to the WCF-facing
    /// InnerInterface from ServiceProxyBase.
    /// </summary>
    public class MigrationGEFServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IMigrationGEFServiceDynamic_ForWCF>, IMigrationGEFService
    {
        /// <summary>
        /// Passes its four configuration and context arguments straight to the base constructor and
        /// adds nothing else.
        /// </summary>
        public MigrationGEFServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// Returns the inner BusinessResult as is. A nullable Guid inside it is not unwrapped or
        /// checked here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> LancerMigrationDossier(System.Guid dossierId,Lanlavik.Compta.ComptaGenerale.Migrations.GEF.TypeDocumentMigrationGEF typeDocument)
        {
            this.BeforeCall("LancerMigrationDossier");
            try
            {
                // The counter restarts at zero on every call to this method, so retries are never
                // shared between invocations.
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.LancerMigrationDossier(dossierId,typeDocument);

                    }
                    catch (Exception exception)
                    {
                        // OnExceptionCall sees the exception and the retries made so far. A true
                        // result loops back for another attempt, and a false one ends the loop by
                        // rethrowing.
                        if (this.OnExceptionCall(exception, tryCount))
                        {
                            tryCount += 1;
                        }
                        else
                        {
                            // The bare throw keeps the original exception and stack trace for the
                            // caller.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Because it sits in finally, it runs after a successful return and after a final
                // rethrow alike.
                this.AfterCall("LancerMigrationDossier");
            }
        }

        /// <summary>
        /// The nullable timeout is forwarded as given, null included; this layer applies no default
        /// value.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> LancerMigrationListeDossier(Lanlavik.Compta.ComptaGenerale.Migrations.GEF.TypeDocumentMigrationGEF typeDocument,System.Nullable<System.Int32> timeout)
        {
            this.BeforeCall("LancerMigrationListeDossier");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.LancerMigrationListeDossier(typeDocument,timeout);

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
                this.AfterCall("LancerMigrationListeDossier");
            }
        }
    }
    
    /// <summary>
    /// Reverse adapter: it exposes the WCF-facing interface and delegates to the
    /// IMigrationGEFService held by StandardServiceStubBase, with the same retry bracketing as
    /// above.
    /// </summary>
    public class MigrationGEFService_Adapter : StandardServiceStubBase<IMigrationGEFService>, IMigrationGEFServiceDynamic_ForWCF
    {
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> LancerMigrationDossier(System.Guid dossierId,Lanlavik.Compta.ComptaGenerale.Migrations.GEF.TypeDocumentMigrationGEF typeDocument)
        {
            this.BeforeCall("LancerMigrationDossier");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        // The inner call is repeated in full on each retry, so the operation may
                        // run more than once if earlier attempts failed only after doing part of
                        // their work.
                        return base.InnerInterface.LancerMigrationDossier(dossierId,typeDocument);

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
                this.AfterCall("LancerMigrationDossier");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> LancerMigrationListeDossier(Lanlavik.Compta.ComptaGenerale.Migrations.GEF.TypeDocumentMigrationGEF typeDocument,System.Nullable<System.Int32> timeout)
        {
            this.BeforeCall("LancerMigrationListeDossier");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.LancerMigrationListeDossier(typeDocument,timeout);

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
                this.AfterCall("LancerMigrationListeDossier");
            }
        }
    }

    /// <summary>
    /// Single-channel proxy for IMigrationGEFService. Each method wraps its arguments with their
    /// declared types and calls CallMethod with the interface type and the operation name.
    /// </summary>
    public class IMigrationGEFService_Proxy : SingleChannelProxyBase, IMigrationGEFService
    {
        public IMigrationGEFService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> LancerMigrationDossier(System.Guid dossierId,Lanlavik.Compta.ComptaGenerale.Migrations.GEF.TypeDocumentMigrationGEF typeDocument)
        {
            this.BeforeCall("LancerMigrationDossier");
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // Each attempt builds new parameter wrappers, pairing every value with its
                        // declared type.
                        var paramDossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        var paramTypeDocument = new SingleChannelCallParameter(typeDocument, typeof(Lanlavik.Compta.ComptaGenerale.Migrations.GEF.TypeDocumentMigrationGEF)); 
                        // The name string has to match the interface member by hand. A result of
                        // another type fails the cast inside the try and goes through the same
                        // OnExceptionCall decision.
                        var returnValue = (BusinessResult<System.Nullable<System.Guid>>)this.CallMethod(typeof(IMigrationGEFService), "LancerMigrationDossier", paramDossierId, paramTypeDocument);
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
                this.AfterCall("LancerMigrationDossier");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> LancerMigrationListeDossier(Lanlavik.Compta.ComptaGenerale.Migrations.GEF.TypeDocumentMigrationGEF typeDocument,System.Nullable<System.Int32> timeout)
        {
            this.BeforeCall("LancerMigrationListeDossier");
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        var paramTypeDocument = new SingleChannelCallParameter(typeDocument, typeof(Lanlavik.Compta.ComptaGenerale.Migrations.GEF.TypeDocumentMigrationGEF));
                        // typeof(Nullable<Int32>) is given explicitly, because a null timeout
                        // carries no runtime type of its own.
                        var paramTimeout = new SingleChannelCallParameter(timeout, typeof(System.Nullable<System.Int32>)); 
                        // The order of typeDocument then timeout follows the method signature.
                        var returnValue = (BusinessResult<System.Nullable<System.Guid>>)this.CallMethod(typeof(IMigrationGEFService), "LancerMigrationListeDossier", paramTypeDocument, paramTimeout);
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
                // Paired with the BeforeCall at the top of the method, and reached once however
                // many attempts were made.
                this.AfterCall("LancerMigrationListeDossier");
            }
        }
    }
}
