/*
 * Client-side implementation of ISauvegardeOneWayService that forwards both operations, each
 * taking a file name and a Guid, through SingleChannelProxyBase.CallMethod. The steps match
 * ISQLHelpersService_Proxy: BeforeCall, a retry loop driven by OnExceptionCall with a
 * failed-attempt count, and AfterCall in a finally. Both methods are void, so whatever CallMethod
 * returns is discarded.
 */
namespace Lanlavik.CFGIP.Common
{
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;

    public class ISauvegardeOneWayService_Proxy: SingleChannelProxyBase, ISauvegardeOneWayService, IServiceBase
    {
        public ISauvegardeOneWayService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
            base(caller, serviceProvider, clientContext)
        {
        }

        public virtual void RecupereFichierSauvegardeDepuisServeurSql(string nomFichier, Guid idSauvegarde)
        {
            base.BeforeCall("RecupereFichierSauvegardeDepuisServeurSql");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // Both arguments carry an explicit declared type, so a null nomFichier is
                        // still described as a string. They are listed in the same order as the
                        // method signature.
                        base.CallMethod(typeof(ISauvegardeOneWayService), "RecupereFichierSauvegardeDepuisServeurSql", new SingleChannelCallParameter[] { new SingleChannelCallParameter(nomFichier, typeof(string), SingleChannelCallParameterModifier.None), new SingleChannelCallParameter(idSauvegarde, typeof(Guid), SingleChannelCallParameterModifier.None) });
                        // This explicit return leaves the retry loop after the first attempt that
                        // does not throw.
                        return;
                    }
                    catch (Exception ex)
                    {
                        if (!base.OnExceptionCall(ex, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                base.AfterCall("RecupereFichierSauvegardeDepuisServeurSql");
            }
        }

        public virtual void TransfertFichierSauvegardeSurServeurSql(string nomFichier, Guid idSauvegarde)
        {
            base.BeforeCall("TransfertFichierSauvegardeSurServeurSql");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // The parameters match the retrieval call; only the operation name sent to
                        // CallMethod differs.
                        base.CallMethod(typeof(ISauvegardeOneWayService), "TransfertFichierSauvegardeSurServeurSql", new SingleChannelCallParameter[] { new SingleChannelCallParameter(nomFichier, typeof(string), SingleChannelCallParameterModifier.None), new SingleChannelCallParameter(idSauvegarde, typeof(Guid), SingleChannelCallParameterModifier.None) });
                        return;
                    }
                    catch (Exception ex)
                    {
                        if (!base.OnExceptionCall(ex, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                base.AfterCall("TransfertFichierSauvegardeSurServeurSql");
            }
        }
    }
}
