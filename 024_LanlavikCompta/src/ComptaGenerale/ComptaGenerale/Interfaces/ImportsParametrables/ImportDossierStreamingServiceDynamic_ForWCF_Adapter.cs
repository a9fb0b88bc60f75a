/*
 * Client-side adapter that exposes IImportDossierStreamingService and forwards each call unchanged
 * to InnerInterface, the IImportDossierStreamingServiceDynamic_ForWCF instance exposed by
 * ServiceProxyBase. The constructor hands the endpoint configuration name, the WCF configuration
 * file, the context and the service provider to that base. Each method follows the same
 * BeforeCall, retry and AfterCall sequence as the single-channel proxy. Instead of packing
 * parameters for CallMethod, it calls the typed inner interface directly.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    using System;
    using System.ServiceModel;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Streaming;
    using Lanlavik.ServiceModel.Runtime;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    public class ImportDossierStreamingServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IImportDossierStreamingServiceDynamic_ForWCF>, IImportDossierStreamingService
    {
        public ImportDossierStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerListeAnomalieCsv(ParamChargerListeCsv paramChargerListeCsv)
        {
            // The AfterCall in the finally pairs with this BeforeCall exactly once per call,
            // however many attempts are made and whether the last one returns or throws.
            this.BeforeCall("ChargerListeAnomalieCsv");
            try
            {
                // num is 0 on the first attempt and grows by one for each failure that
                // OnExceptionCall allows to be retried.
                int num = 0;
                while (true)
                {
                    try
                    {
                        // InnerInterface is read again on every attempt, so a retry goes through
                        // whatever instance the base exposes at that moment.
                        return this.InnerInterface.ChargerListeAnomalieCsv(paramChargerListeCsv);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            // throw; rethrows the caught exception as it is, with its stack trace,
                            // once OnExceptionCall declines another try.
                            throw;
                        }
                        num++;
                    }
                    continue;
                }
            }
            finally
            {
                this.AfterCall("ChargerListeAnomalieCsv");
            }
        }

        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerListeImportLigneCsv(ParamChargerListeCsv paramChargerListeCsv)
        {
            this.BeforeCall("ChargerListeImportLigneCsv");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // Same forwarding and retry pattern as ChargerListeAnomalieCsv, for the
                        // line listing operation.
                        return this.InnerInterface.ChargerListeImportLigneCsv(paramChargerListeCsv);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                    continue;
                }
            }
            finally
            {
                this.AfterCall("ChargerListeImportLigneCsv");
            }
        }

        public virtual RetourEnregistrerFichier EnregistrerImportDossierFlux(ParamEnregistrerFichierFlux paramEnregistrerFichierFlux)
        {
            this.BeforeCall("EnregistrerImportDossierFlux");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // The save operation retries the same way, so the same
                        // paramEnregistrerFichierFlux object is passed again on each attempt.
                        return this.InnerInterface.EnregistrerImportDossierFlux(paramEnregistrerFichierFlux);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                    continue;
                }
            }
            finally
            {
                this.AfterCall("EnregistrerImportDossierFlux");
            }
        }
    }
}
