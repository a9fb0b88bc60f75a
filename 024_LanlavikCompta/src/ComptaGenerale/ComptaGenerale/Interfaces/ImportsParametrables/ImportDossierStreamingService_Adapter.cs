/*
 * Mirror of the WCF client adapter: it implements IImportDossierStreamingServiceDynamic_ForWCF and
 * forwards each call to InnerInterface, the IImportDossierStreamingService exposed by
 * StandardServiceStubBase. Each operation returns the inner result unchanged, bracketed by
 * BeforeCall and AfterCall, and passes failures to OnExceptionCall to decide on a retry. No
 * constructor is declared, so the default one is used.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    using System; 
    using System.ServiceModel;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Streaming;
    using Lanlavik.ServiceModel.Runtime;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    public class ImportDossierStreamingService_Adapter : StandardServiceStubBase<IImportDossierStreamingService>, IImportDossierStreamingServiceDynamic_ForWCF
    {

        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerListeAnomalieCsv(ParamChargerListeCsv paramChargerListeCsv)
        {
            // BeforeCall runs once before any attempt. AfterCall in the finally runs once at the
            // end, even when the last exception escapes.
            BeforeCall("ChargerListeAnomalieCsv");
            try
            {
                // num counts failed attempts and is the second argument to OnExceptionCall.
                int num = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeAnomalieCsv(paramChargerListeCsv);
                    }
                    catch (System.Exception exception)
                    {
                        // Example: if OnExceptionCall(exception, 0) returns true, num becomes 1
                        // and the inner call runs again. When it returns false, throw; sends the
                        // original exception to the caller after AfterCall.
                        if (!OnExceptionCall(exception, num))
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
                AfterCall("ChargerListeAnomalieCsv");
            }
        }

        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerListeImportLigneCsv(ParamChargerListeCsv paramChargerListeCsv)
        {
            BeforeCall("ChargerListeImportLigneCsv");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // Same forwarding and retry pattern as ChargerListeAnomalieCsv.
                        return this.InnerInterface.ChargerListeImportLigneCsv(paramChargerListeCsv);
                    }
                    catch (System.Exception exception)
                    {
                        if (!OnExceptionCall(exception, num))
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
                AfterCall("ChargerListeImportLigneCsv");
            }
        }

        public virtual RetourEnregistrerFichier EnregistrerImportDossierFlux(ParamEnregistrerFichierFlux paramEnregistrerFichierFlux)
        {
            BeforeCall("EnregistrerImportDossierFlux");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // The same paramEnregistrerFichierFlux object is forwarded again on every
                        // retry.
                        return this.InnerInterface.EnregistrerImportDossierFlux(paramEnregistrerFichierFlux);
                    }
                    catch (System.Exception exception)
                    {
                        if (!OnExceptionCall(exception, num))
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
                AfterCall("EnregistrerImportDossierFlux");
            }
        }

    }
}
