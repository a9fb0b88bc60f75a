/*
 * Client-side proxy for the import streaming service that packs each operation's single argument
 * into a SingleChannelCallParameter and hands it, with the IImportDossierStreamingService type and
 * the operation name, to the inherited CallMethod. The returned object is cast to the declared
 * result type. Each operation runs the same sequence: BeforeCall, then a retry loop where
 * OnExceptionCall decides after each failure whether to try again, then AfterCall in a finally
 * block. The constructor passes its caller, service provider and client context unchanged to
 * SingleChannelProxyBase, and the class keeps no state of its own.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    using System;
    using System.ServiceModel;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Streaming;
    using Lanlavik.ServiceModel.Runtime;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    public class IImportDossierStreamingService_Proxy : SingleChannelProxyBase, IImportDossierStreamingService
    {
        public IImportDossierStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
        {
        }

        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerListeAnomalieCsv(ParamChargerListeCsv paramChargerListeCsv)
        {
            // BeforeCall runs once per public call, before the first attempt, and the AfterCall in
            // the finally runs once after the last attempt, whether it returned or threw.
            BeforeCall("ChargerListeAnomalieCsv");
            try
            {
                // num counts the attempts that have failed so far and is handed to
                // OnExceptionCall, so the retry decision can depend on how many tries were already
                // made.
                int num = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter paramChargerListeCsvParameter = new SingleChannelCallParameter(paramChargerListeCsv, typeof(ParamChargerListeCsv), SingleChannelCallParameterModifier.None);
                        // The name string must stay equal to the interface method name, since
                        // CallMethod gets only the interface type and this string to pick the
                        // operation. The cast is inside the try, so a result of the wrong type
                        // also goes through OnExceptionCall.
                        return (Lanlavik.ServiceModel.Streaming.StreamResponse)this.CallMethod(typeof(IImportDossierStreamingService), "ChargerListeAnomalieCsv", new SingleChannelCallParameter[]
                        {
                        paramChargerListeCsvParameter
                        });
                    }
                    catch (System.Exception exception)
                    {
                        // Example: the first attempt fails and OnExceptionCall(exception, 0)
                        // returns true, so num becomes 1 and the call repeats. If that fails and
                        // OnExceptionCall(exception, 1) returns false, throw; rethrows the second
                        // exception with its stack trace.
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

        /// <summary>
        /// Same sequence as ChargerListeAnomalieCsv, differing only in the operation name given to
        /// BeforeCall, CallMethod and AfterCall.
        /// </summary>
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
                        SingleChannelCallParameter paramChargerListeCsvParameter = new SingleChannelCallParameter(paramChargerListeCsv, typeof(ParamChargerListeCsv), SingleChannelCallParameterModifier.None);
                        return (Lanlavik.ServiceModel.Streaming.StreamResponse)this.CallMethod(typeof(IImportDossierStreamingService), "ChargerListeImportLigneCsv", new SingleChannelCallParameter[]
                        {
                        paramChargerListeCsvParameter
                        });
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

        /// <summary>
        /// Same sequence, but it sends a ParamEnregistrerFichierFlux and casts the result to
        /// RetourEnregistrerFichier instead of StreamResponse.
        /// </summary>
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
                        SingleChannelCallParameter paramEnregistrerFichierFluxParameter = new SingleChannelCallParameter(paramEnregistrerFichierFlux, typeof(ParamEnregistrerFichierFlux), SingleChannelCallParameterModifier.None);
                        return (RetourEnregistrerFichier)this.CallMethod(typeof(IImportDossierStreamingService), "EnregistrerImportDossierFlux", new SingleChannelCallParameter[]
                        {
                        paramEnregistrerFichierFluxParameter
                        });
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
