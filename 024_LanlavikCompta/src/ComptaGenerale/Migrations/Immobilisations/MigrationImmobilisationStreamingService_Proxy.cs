/*
 * Client-side plumbing for a fixed-asset migration service with two streaming operations. One
 * migrates from StreamParameters and returns a ResponseBase; the other loads the list of migrated
 * documents as a StreamResponse. One adapter exposes the service interface by forwarding to its
 * WCF-facing counterpart, and the other does the reverse. Both use the BeforeCall, retry loop and
 * AfterCall pattern.
 */
using System;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations
{
    /// <summary>
    /// Implements IMigrationImmobilisationStreamingService and forwards each call to the WCF-facing
    /// InnerInterface of ServiceProxyBase.
    /// </summary>
    public class MigrationImmobilisationStreamingServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IMigrationImmobilisationStreamingServiceDynamic_ForWCF>, IMigrationImmobilisationStreamingService
    {
        public MigrationImmobilisationStreamingServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// The stream parameters are passed through unchanged and the response is returned without
        /// inspection. A retry passes the same StreamParameters object again.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase Migrer(Lanlavik.ServiceModel.Streaming.StreamParameters streamParameters)
        {
            this.BeforeCall("Migrer");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.Migrer(streamParameters);

                    }
                    catch (Exception exception)
                    {
                        // A true result from OnExceptionCall bumps the counter and repeats the
                        // inner call, while a false result rethrows the original exception.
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
                this.AfterCall("Migrer");
            }
        }

        /// <summary>
        /// Its parameter type comes from the GEF migrations namespace, hence the fully qualified
        /// name inside this Immobilisations namespace.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerListeDocumentsMigres(Lanlavik.Compta.ComptaGenerale.Migrations.GEF.ParametresChargementListeDocumentsMigres parametres)
        {
            this.BeforeCall("ChargerListeDocumentsMigres");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerListeDocumentsMigres(parametres);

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
                this.AfterCall("ChargerListeDocumentsMigres");
            }
        }
    }
    
    /// <summary>
    /// Opposite direction to the adapter above: it implements the WCF-facing interface and
    /// delegates to the service interface held by StandardServiceStubBase. It has no explicit
    /// constructor.
    /// </summary>
    public class MigrationImmobilisationStreamingService_Adapter : StandardServiceStubBase<IMigrationImmobilisationStreamingService>, IMigrationImmobilisationStreamingServiceDynamic_ForWCF
    {
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase Migrer(Lanlavik.ServiceModel.Streaming.StreamParameters streamParameters)
        {
            this.BeforeCall("Migrer");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        // Delegates to base.InnerInterface, which is the
                        // IMigrationImmobilisationStreamingService instance.
                        return base.InnerInterface.Migrer(streamParameters);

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
                this.AfterCall("Migrer");
            }
        }

        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerListeDocumentsMigres(Lanlavik.Compta.ComptaGenerale.Migrations.GEF.ParametresChargementListeDocumentsMigres parametres)
        {
            this.BeforeCall("ChargerListeDocumentsMigres");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ChargerListeDocumentsMigres(parametres);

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
                // Runs once per call, whether the loop ended in a return or a rethrow.
                this.AfterCall("ChargerListeDocumentsMigres");
            }
        }
    }
}
