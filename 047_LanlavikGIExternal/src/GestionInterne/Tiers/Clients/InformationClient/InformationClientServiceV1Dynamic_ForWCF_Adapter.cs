namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient
{
    /// <summary>
    /// Adaptateur de service pour le contrat v1.
    /// </summary>
    public class InformationClientServiceV1Dynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient.IInformationClientServiceV1Dynamic_ForWCF>, Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient.IInformationClientServiceV1
    {
        /// <summary>
        /// Constructeur de la classe <see cref="Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient.InformationClientServiceV1Dynamic_ForWCF_Adapter"/>.
        /// </summary>
        /// <param name="endpointConfigurationName">Identifiant du service / nom de l'élément &lt;client&gt; dans la configuration.</param>
        /// <param name="wcfFileConfig">Fichier de configuration WCF user.config.</param>
        /// <param name="context">Le contexte client WCF utilisé par les proxies de ce service agent.</param>
        /// <param name="serviceProvider">Doit-être utilisé dès lors que ce proxy utilise des DynamicChannels ou des Action du contrat associé à des objets ServiceProvider pour obtenir le value de cette Action lorsque cette Action existe.</param>
        public InformationClientServiceV1Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #region IInformationClientServiceV1 2.1 members

        /// <inheritdoc />
        public virtual Lanlavik.Data.SimpleBusinessResultV2 MettreAJourInformationsClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient.InformationClientV1 informationClient)
        {
            // Forwards to InnerInterface with the same before/after hooks and retry rule as the
            // single-channel proxies.
            this.BeforeCall("MettreAJourInformationsClient");
            try
            {
                // Starts at 0 and goes up by one for each failure that OnExceptionCall chooses to
                // retry.
                int _retryCount = 0;
                while(true)
                {
                    try
                    {
                        // InnerInterface is read again on each attempt. The arguments are passed
                        // directly, with no parameter objects.
                        Lanlavik.Data.SimpleBusinessResultV2 _result = this.InnerInterface.MettreAJourInformationsClient(context, informationClient);
                        return _result; // ******* Sortie ou retour de la méthode ici *******
                    }
                    catch(System.Exception _exception)
                    {
                        // True repeats the update and false rethrows. AfterCall runs once in the
                        // finally either way.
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
                this.AfterCall("MettreAJourInformationsClient");
            }
        }
        #endregion
    }
    
}
