/*
 * Client proxy that exposes IGEEtatStreamingService by forwarding each call unchanged to
 * InnerInterface, an IGEEtatStreamingServiceDynamic_ForWCF taken from the ServiceProxyBase base
 * class, and returning the reply as is. The constructor only passes the endpoint configuration
 * name, the WCF configuration file, the client context and the service provider on to that base
 * class. Each of the eight operations brackets the work with BeforeCall and AfterCall, the latter
 * in a finally block. It repeats the inner call in a loop for as long as OnExceptionCall returns
 * true for the exception and the number of retries already made. EnregistrerParamEtat and
 * EnregistrerPersonnalisationParamEtat take a StreamParameters, the others take typed request
 * objects.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Proxy client du service IGEEtatStreamingServiceDynamic_ForWCF.
    /// </summary>
    public class GEEtatStreamingServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IGEEtatStreamingServiceDynamic_ForWCF>, IGEEtatStreamingService
    {
        /// <summary>Constructeur</summary>
        public GEEtatStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        public virtual ParamEtatStreaming ChargerParamEtat(ParametresChargementParamEtat parametres)
        {
            // Called before the try, so a failure in BeforeCall skips both the inner call and
            // AfterCall.
            BeforeCall("ChargerParamEtat");
            // Retries granted so far for this call only; it starts at 0 on every invocation and is
            // never reset inside the loop.
            int tentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The reply of InnerInterface is returned directly; any exception it
                        // throws, whatever its type, goes to OnExceptionCall below.
                        return InnerInterface.ChargerParamEtat(parametres);
                    }
                    catch (System.Exception ex)
                    {
                        // Example: a first failure passes 0; if accepted, the counter becomes 1
                        // and the call is made again, and a refusal at any count rethrows that
                        // latest exception.
                        if (OnExceptionCall(ex, tentatives))
                        {
                            ++tentatives;
                        }
                        else
                        {
                            // A bare throw, so the caller sees the original exception and its
                            // stack trace.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs exactly once per invocation, after success or after the final rethrow.
                AfterCall("ChargerParamEtat");
            }
        }

        public virtual ReponseEnregistrementEtatStreaming EnregistrerParamEtat(Lanlavik.ServiceModel.Streaming.StreamParameters parametres)
        {
            BeforeCall("EnregistrerParamEtat");
            int tentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The same StreamParameters instance is handed over on every attempt;
                        // nothing here rebuilds it between retries.
                        return InnerInterface.EnregistrerParamEtat(parametres);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentatives))
                        {
                            ++tentatives;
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
                // Also runs when OnExceptionCall has refused the last exception.
                AfterCall("EnregistrerParamEtat");
            }
        }

        public virtual ListeEtatFormeStreaming ChargerEtatForme(ParametresChargementEtatForme parametres)
        {
            BeforeCall("ChargerEtatForme");
            int tentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // ChargerEtatForme returns a list reply type; the loop ends as soon as any
                        // reply comes back, whatever it contains.
                        return InnerInterface.ChargerEtatForme(parametres);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentatives))
                        {
                            ++tentatives;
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
                AfterCall("ChargerEtatForme");
            }
        }

        public virtual EtatStreaming ChargerEtat(ParametresChargementEtat parametres)
        {
            BeforeCall("ChargerEtat");
            int tentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // ChargerEtat follows the same retry path; parametres is the same object
                        // on every attempt.
                        return InnerInterface.ChargerEtat(parametres);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentatives))
                        {
                            ++tentatives;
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
                AfterCall("ChargerEtat");
            }
        }

        public virtual ListeEtatStreaming ChargerListeEtat(EtatQuery parametres)
        {
            BeforeCall("ChargerListeEtat");
            int tentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // EtatQuery is passed through unchanged; this proxy applies no filtering
                        // or paging of its own to the ListeEtatStreaming reply.
                        return InnerInterface.ChargerListeEtat(parametres);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentatives))
                        {
                            ++tentatives;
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
                AfterCall("ChargerListeEtat");
            }
        }

        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerPersonnalisationParamEtat(Lanlavik.ServiceModel.Streaming.StreamParameters parametres)
        {
            BeforeCall("EnregistrerPersonnalisationParamEtat");
            int tentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Returns the base ResponseBase type rather than a specific reply type, so
                        // its static type carries only what ResponseBase declares.
                        return InnerInterface.EnregistrerPersonnalisationParamEtat(parametres);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentatives))
                        {
                            ++tentatives;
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
                AfterCall("EnregistrerPersonnalisationParamEtat");
            }
        }

        public virtual ParamEtatStreaming DupliquerParamEtat(ParametresChargementParamEtat parametres)
        {
            BeforeCall("DupliquerParamEtat");
            int tentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Takes the same ParametresChargementParamEtat as ChargerParamEtat and
                        // returns the same ParamEtatStreaming type; only the operation name
                        // differs on this side.
                        return InnerInterface.DupliquerParamEtat(parametres);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentatives))
                        {
                            ++tentatives;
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
                AfterCall("DupliquerParamEtat");
            }
        }

        public virtual ParamEtatStreaming ChargerParamEtatFormeEtat(ParametresChargementParamEtat parametres)
        {
            BeforeCall("ChargerParamEtatFormeEtat");
            int tentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // This is the third operation sharing ParametresChargementParamEtat and
                        // ParamEtatStreaming; calling the wrong one of the three would still
                        // compile, since the signatures match.
                        return InnerInterface.ChargerParamEtatFormeEtat(parametres);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentatives))
                        {
                            ++tentatives;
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
                // Paired with the BeforeCall at the top of this method under the same operation
                // name.
                AfterCall("ChargerParamEtatFormeEtat");
            }
        }
    }
}
