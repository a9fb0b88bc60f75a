namespace Lanlavik.GC.GestCom
{
    /// <summary>
    /// Proxy dynamique de utilisation du contrat <see cref="T:Lanlavik.GC.GestCom.IBaseDeDonneesService" />.
    /// </summary>
    public class IBaseDeDonneesService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, global::Lanlavik.GC.GestCom.IBaseDeDonneesService, global::Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Constructeur simple.
        /// </summary>
        /// <param name="caller">caller point à point à utiliser pour les méthodes de contrat.</param>
        /// <param name="serviceProvider">l'instance du service implementant ce contrat côté serveur.</param>
        /// <param name="clientContext">le client context du client en utilisation.</param>
        public IBaseDeDonneesService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Cette méthode retourne le dossier physique de la base.
        /// </summary>
        public virtual string DonnerDossierPhysiqueBase(out global::Lanlavik.Data.BusinessResult br)
        {
            base.BeforeCall("DonnerDossierPhysiqueBase");
            int num;
            try
            {
                num = 0;
                while (true)
                {
                    try
                    {
                        // An out parameter must be assigned before it can be passed as an
                        // argument. Resetting it on every attempt also keeps a value from an
                        // earlier failed attempt out of the next call.
                        br = null;
                        // The Out modifier marks the value as filled by the call. It is read back
                        // from this object, not from br.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        object result = base.CallMethod(typeof(global::Lanlavik.GC.GestCom.IBaseDeDonneesService), "DonnerDossierPhysiqueBase", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { singleChannelCallParameter });
                        // A failed cast here, like any exception from CallMethod, goes through the
                        // same filter and may lead to another attempt.
                        br = (global::Lanlavik.Data.BusinessResult)singleChannelCallParameter.Value;
                        return (string)result;
                    }
                    catch (global::System.Exception exception) when (base.OnExceptionCall(exception, num))
                    {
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
