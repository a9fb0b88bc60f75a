/*
 * Exposes an inner IBaseDeDonneesService through the WCF contract by forwarding each call to it.
 * The call is bracketed by BeforeCall and AfterCall, and failures go to OnExceptionCall, which
 * decides whether to retry.
 */
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.GC.GestCom
{
    /// <summary>
    /// Classe d'utilisation du proxy pour l'appel au contrat <see cref="T:Lanlavik.GC.GestCom.IBaseDeDonneesServiceDynamic_ForWCF" />.
    /// </summary>
    public class BaseDeDonneesService_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<global::Lanlavik.GC.GestCom.IBaseDeDonneesService>, global::Lanlavik.GC.GestCom.IBaseDeDonneesServiceDynamic_ForWCF
    {
        /// <summary>
        /// Cette méthode retourne le dossier physique de la base.
        /// </summary>
        public virtual string DonnerDossierPhysiqueBase(out global::Lanlavik.Data.BusinessResult br)
        {
            BeforeCall("DonnerDossierPhysiqueBase");
            try
            {
                // Counts failed attempts so far and is passed to OnExceptionCall, starting at 0
                // for the first failure.
                int num = 0;
                // Loops only while OnExceptionCall returns true; when it returns false, the
                // exception propagates out of the method.
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.DonnerDossierPhysiqueBase(out br);
                    }
                    catch (global::System.Exception exception) when (OnExceptionCall(exception, num))
                    {
                        num++;
                    }
                }
            }
            finally
            {
                // Runs whether the call returned or threw, so every BeforeCall gets a matching
                // AfterCall.
                AfterCall("DonnerDossierPhysiqueBase");
            }
        }
    }
}
