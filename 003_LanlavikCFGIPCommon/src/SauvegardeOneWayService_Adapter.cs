/*
 * Implements ISauvegardeOneWayServiceDynamic_ForWCF by forwarding both void operations to the
 * ISauvegardeOneWayService that StandardServiceStubBase exposes as InnerInterface. This is the
 * reverse of SauvegardeOneWayServiceDynamic_ForWCF_Adapter. The order of steps matches the other
 * adapters: BeforeCall, attempts retried while OnExceptionCall returns true, and AfterCall in a
 * finally.
 */
namespace Lanlavik.CFGIP.Common
{
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;

    public class SauvegardeOneWayService_Adapter: StandardServiceStubBase<ISauvegardeOneWayService>, ISauvegardeOneWayServiceDynamic_ForWCF
    {
        /// <summary>
        /// Holds no state; the inner service comes only from the base class.
        /// </summary>
        public SauvegardeOneWayService_Adapter()
        {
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
                        this.InnerInterface.TransfertFichierSauvegardeSurServeurSql(nomFichier, idSauvegarde);
                        // Leaves the loop after the first attempt that does not throw; the finally
                        // then calls AfterCall.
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
                        this.InnerInterface.RecupereFichierSauvegardeDepuisServeurSql(nomFichier, idSauvegarde);
                        return;
                    }
                    catch (Exception ex)
                    {
                        // num tells OnExceptionCall how many attempts have already failed,
                        // starting from 0.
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
                this.AfterCall("RecupereFichierSauvegardeDepuisServeurSql");
            }
        }
    }
}
