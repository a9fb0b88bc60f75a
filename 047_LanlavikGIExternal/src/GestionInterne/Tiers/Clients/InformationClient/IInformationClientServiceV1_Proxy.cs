/*
 * Sends the single IInformationClientServiceV1 operation through the base proxy's CallMethod, with
 * its arguments wrapped as In parameters, and hands back the SimpleBusinessResultV2 it returns.
 * The call is framed by BeforeCall and AfterCall with the operation name. Each failure is offered
 * to OnExceptionCall together with the retry count, which decides between another attempt and a
 * rethrow.
 */
namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient
{
    /// <summary>
    /// Fabrique d'objets proxy concernant l'interface <see cref="Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient.IInformationClientServiceV1"/>.
    /// </summary>
    public class IInformationClientServiceV1_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient.IInformationClientServiceV1
    {
        
        #region ServiceAgent
        
        // Le constructeur : fait appel au constructeur de la classe de base.
        public IInformationClientServiceV1_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        #endregion
        
        #region IInformationClientServiceV1 2.1 members

        /// <inheritdoc />
        public virtual Lanlavik.Data.SimpleBusinessResultV2 MettreAJourInformationsClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient.InformationClientV1 informationClient)
        {
            // BeforeCall is outside the try: if it throws, AfterCall is not called.
            this.BeforeCall("MettreAJourInformationsClient");
            try
            {
                int _retryCount = 0;
                // The loop leaves only through the return or the rethrow; OnExceptionCall sets how
                // many attempts are made.
                while(true)
                {
                    try
                    {
                        // Construction des paramètres
                        Lanlavik.ServiceModel.SingleChannelCallParameter _callParameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // informationClient is wrapped with its declared type InformationClientV1
                        // even if null; nothing here validates it before sending.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _callParameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(informationClient, typeof(Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient.InformationClientV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

                        // Appel (rel. à _relativeVirtualPath)
                        Lanlavik.Data.SimpleBusinessResultV2 _result = ((Lanlavik.Data.SimpleBusinessResultV2)(this.CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient.IInformationClientServiceV1), "MettreAJourInformationsClient", _callParameter0, _callParameter1)));
                        return _result; // ******* Sortie ou retour de la méthode ici *******
                    }
                    catch(System.Exception _exception)
                    {
                        // With _retryCount at 0 on the first failure, true makes it 1 and rebuilds
                        // both wrappers for a new attempt; false leads to the rethrow below.
                        if (this.OnExceptionCall(_exception, _retryCount))
                        {
                            _retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Runs once per call after the last attempt, on success or on rethrow.
                this.AfterCall("MettreAJourInformationsClient");
            }
        }
        #endregion
    }
    
}
