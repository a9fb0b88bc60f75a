/*
 * Client-side implementation of ISauvegardeOneWayService that forwards both void operations to the
 * inner ISauvegardeOneWayServiceDynamic_ForWCF through ServiceProxyBase. The base is configured
 * from an endpoint name and a WCF configuration file. Each call is bracketed by BeforeCall and a
 * finally-block AfterCall. A failing inner call is retried while OnExceptionCall, given the
 * exception and the failed-attempt count, returns true.
 */
namespace Lanlavik.CFGIP.Common
{
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;

    public class SauvegardeOneWayServiceDynamic_ForWCF_Adapter: ServiceProxyBase<ISauvegardeOneWayServiceDynamic_ForWCF>, ISauvegardeOneWayService, IServiceBase
    {
        public SauvegardeOneWayServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
            base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        public virtual void RecupereFichierSauvegardeDepuisServeurSql(string nomFichier, Guid idSauvegarde)
        {
            this.BeforeCall("RecupereFichierSauvegardeDepuisServeurSql");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // Nothing is returned, so success shows only as the absence of an
                        // exception; the return below then ends the loop.
                        this.InnerInterface.RecupereFichierSauvegardeDepuisServeurSql(nomFichier, idSauvegarde);
                        return;
                    }
                    catch (Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            // Rethrows with the original stack trace once OnExceptionCall declines
                            // a retry.
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                this.AfterCall("RecupereFichierSauvegardeDepuisServeurSql");
            }
        }

        public virtual void TransfertFichierSauvegardeSurServeurSql(string nomFichier, Guid idSauvegarde)
        {
            this.BeforeCall("TransfertFichierSauvegardeSurServeurSql");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // The arguments are passed unchanged and reused on every retry.
                        this.InnerInterface.TransfertFichierSauvegardeSurServeurSql(nomFichier, idSauvegarde);
                        return;
                    }
                    catch (Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                this.AfterCall("TransfertFichierSauvegardeSurServeurSql");
            }
        }
    }
}
