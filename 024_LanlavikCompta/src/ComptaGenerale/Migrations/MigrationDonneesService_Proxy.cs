/*
 * Client-side plumbing for a data-migration service with two operations. One migrates a single
 * folder within a domain against an expected major version and returns updated folder versions.
 * The other migrates data outside any folder and returns a Version. Two adapters map between the
 * service interface and its WCF-facing counterpart in opposite directions, and a proxy routes the
 * calls by name through a single-channel caller. Every method wraps the call in BeforeCall and
 * AfterCall and retries while OnExceptionCall returns true.
 */
using System;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.Migrations
{
    /// <summary>
    /// Exposes IMigrationDonneesService to callers and forwards each operation to the WCF-facing
    /// InnerInterface of ServiceProxyBase.
    /// </summary>
    public class MigrationDonneesServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IMigrationDonneesServiceDynamic_ForWCF>, IMigrationDonneesService
    {
        public MigrationDonneesServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// Forwards domaineId, dossierId, the expected major version and the current
        /// versionsDossier unchanged; comparing versions is left to the inner implementation.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<VersionsDossier> MigrerDonneesDossier(System.Int32 domaineId,System.Guid dossierId,System.Version versionMajeureAttendue,Lanlavik.Compta.ComptaGenerale.Migrations.VersionsDossier versionsDossier)
        {
            this.BeforeCall("MigrerDonneesDossier");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        // Each retry resends the same argument objects, including the same
                        // VersionsDossier instance.
                        return InnerInterface.MigrerDonneesDossier(domaineId,dossierId,versionMajeureAttendue,versionsDossier);

                    }
                    catch (Exception exception)
                    {
                        // For example, with a first failure OnExceptionCall gets tryCount 0. If it
                        // returns true the counter becomes 1 and the call is repeated; if it
                        // returns false the exception propagates.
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
                this.AfterCall("MigrerDonneesDossier");
            }
        }

        /// <summary>
        /// A null versionDonneesActuelle is forwarded as null; this layer checks nothing.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Version> MigrerDonneesHorsDossier(System.Int32 domaineId,System.Version versionDonneesActuelle)
        {
            this.BeforeCall("MigrerDonneesHorsDossier");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.MigrerDonneesHorsDossier(domaineId,versionDonneesActuelle);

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
                this.AfterCall("MigrerDonneesHorsDossier");
            }
        }
    }
    
    /// <summary>
    /// Reverse adapter: it implements the WCF-facing interface over the IMigrationDonneesService
    /// that StandardServiceStubBase holds, and uses the implicit constructor.
    /// </summary>
    public class MigrationDonneesService_Adapter : StandardServiceStubBase<IMigrationDonneesService>, IMigrationDonneesServiceDynamic_ForWCF
    {
        public virtual Lanlavik.Data.BusinessResult<VersionsDossier> MigrerDonneesDossier(System.Int32 domaineId,System.Guid dossierId,System.Version versionMajeureAttendue,Lanlavik.Compta.ComptaGenerale.Migrations.VersionsDossier versionsDossier)
        {
            this.BeforeCall("MigrerDonneesDossier");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        // The whole inner migration call is re-invoked on retry, so any partial
                        // effect of a failed attempt is not undone here.
                        return base.InnerInterface.MigrerDonneesDossier(domaineId,dossierId,versionMajeureAttendue,versionsDossier);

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
                this.AfterCall("MigrerDonneesDossier");
            }
        }

        /// <summary>
        /// Same forwarding and retry bracketing as the folder migration above, with two arguments.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Version> MigrerDonneesHorsDossier(System.Int32 domaineId,System.Version versionDonneesActuelle)
        {
            this.BeforeCall("MigrerDonneesHorsDossier");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.MigrerDonneesHorsDossier(domaineId,versionDonneesActuelle);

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
                this.AfterCall("MigrerDonneesHorsDossier");
            }
        }
    }
    
    /// <summary>
    /// Single-channel proxy: it builds typed parameters and calls CallMethod with
    /// typeof(IMigrationDonneesService) and the operation name, then casts the returned object.
    /// </summary>
    public class IMigrationDonneesService_Proxy : SingleChannelProxyBase, IMigrationDonneesService
    {
        public IMigrationDonneesService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// The four arguments are wrapped in signature order and sent under the name
        /// MigrerDonneesDossier; the result is cast to BusinessResult&lt;VersionsDossier&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<VersionsDossier> MigrerDonneesDossier(System.Int32 domaineId,System.Guid dossierId,System.Version versionMajeureAttendue,Lanlavik.Compta.ComptaGenerale.Migrations.VersionsDossier versionsDossier)
        {
            this.BeforeCall("MigrerDonneesDossier");
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        var paramDomaineId = new SingleChannelCallParameter(domaineId, typeof(System.Int32));
                        var paramDossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        // The declared types are given explicitly, so a null Version or a null
                        // VersionsDossier still travels with its type.
                        var paramVersionMajeureAttendue = new SingleChannelCallParameter(versionMajeureAttendue, typeof(System.Version));
                        var paramVersionsDossier = new SingleChannelCallParameter(versionsDossier, typeof(Lanlavik.Compta.ComptaGenerale.Migrations.VersionsDossier)); 
                        // A wrong result type makes this cast throw inside the try, so it is
                        // handled by OnExceptionCall like a call failure. A null result casts to
                        // null and is returned.
                        var returnValue = (BusinessResult<VersionsDossier>)this.CallMethod(typeof(IMigrationDonneesService), "MigrerDonneesDossier", paramDomaineId, paramDossierId, paramVersionMajeureAttendue, paramVersionsDossier);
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
                this.AfterCall("MigrerDonneesDossier");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Version> MigrerDonneesHorsDossier(System.Int32 domaineId,System.Version versionDonneesActuelle)
        {
            this.BeforeCall("MigrerDonneesHorsDossier");
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        var paramDomaineId = new SingleChannelCallParameter(domaineId, typeof(System.Int32));
                        var paramVersionDonneesActuelle = new SingleChannelCallParameter(versionDonneesActuelle, typeof(System.Version)); 
                        // The operation name string is not checked by the compiler against the
                        // interface method, so a rename has to update it by hand.
                        var returnValue = (BusinessResult<System.Version>)this.CallMethod(typeof(IMigrationDonneesService), "MigrerDonneesHorsDossier", paramDomaineId, paramVersionDonneesActuelle);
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
                // Reached once per invocation in finally, pairing with the BeforeCall at the start
                // of the method.
                this.AfterCall("MigrerDonneesHorsDossier");
            }
        }
    }
}
