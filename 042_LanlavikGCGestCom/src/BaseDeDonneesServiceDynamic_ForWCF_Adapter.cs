namespace Lanlavik.GC.GestCom
{
    /// <summary>
    /// Classe d'accès au contrat <see cref="T:Lanlavik.GC.GestCom.IBaseDeDonneesServiceDynamic_ForWCF" />.
    /// </summary>
    public class BaseDeDonneesServiceDynamic_ForWCF_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<global::Lanlavik.GC.GestCom.IBaseDeDonneesServiceDynamic_ForWCF>, global::Lanlavik.GC.GestCom.IBaseDeDonneesService, global::Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Constructeur simple.
        /// </summary>
        /// <param name="endpointConfigurationName">le endpoint name à utiliser dans la configuration.</param>
        /// <param name="wcfFileConfig">le binding à utiliser pour le endpoint.</param>
        /// <param name="context">contexte client du proxy.</param>
        /// <param name="serviceProvider">fournisseur de service implémentant cette interface.</param>
        public BaseDeDonneesServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, global::Lanlavik.ServiceModel.ClientContextBase context, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Cette méthode retourne le dossier physique de la base.
        /// </summary>
        public virtual string DonnerDossierPhysiqueBase(out global::Lanlavik.Data.BusinessResult br)
        {
            // Called before the try, so AfterCall runs only if BeforeCall succeeded. When it does
            // run, it runs once per call, however many attempts are made.
            base.BeforeCall("DonnerDossierPhysiqueBase");
            int num;
            try
            {
                // num counts failed attempts: 0 on the first try, 1 after one failure, and so on.
                num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.DonnerDossierPhysiqueBase(out br);
                    }
                    catch (global::System.Exception exception) when (base.OnExceptionCall(exception, num))
                    {
                        // Reached only when OnExceptionCall returns true for this exception and
                        // count. When it returns false, the original exception leaves the method
                        // untouched.
                        num++;
                    }
                }
            }
            finally
            {
                base.AfterCall("DonnerDossierPhysiqueBase");
            }
        }
    }
}
