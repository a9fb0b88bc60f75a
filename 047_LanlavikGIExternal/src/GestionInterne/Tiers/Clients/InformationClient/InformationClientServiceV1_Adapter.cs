/*
 * Exposes IInformationClientServiceV1Dynamic_ForWCF on top of a StandardServiceStubBase of
 * IInformationClientServiceV1. The call is forwarded unchanged to InnerInterface, framed by
 * BeforeCall and AfterCall with the operation name, and retried for as long as OnExceptionCall
 * answers true for the failure and the current retry count.
 */
namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient
{
    /// <summary>
    /// Adaptateur de service pour le contrat v1.
    /// </summary>
    public class InformationClientServiceV1_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient.IInformationClientServiceV1>, Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient.IInformationClientServiceV1Dynamic_ForWCF
    {
        #region IInformationClientServiceV1 2.1 members

        /// <inheritdoc />
        public virtual Lanlavik.Data.SimpleBusinessResultV2 MettreAJourInformationsClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient.InformationClientV1 informationClient)
        {
            this.BeforeCall("MettreAJourInformationsClient");
            try
            {
                int _retryCount = 0;
                while(true)
                {
                    try
                    {
                        // Arguments and result pass through as they are, with no parameter
                        // wrapping as in the proxy; each retry repeats this same InnerInterface
                        // call.
                        Lanlavik.Data.SimpleBusinessResultV2 _result = this.InnerInterface.MettreAJourInformationsClient(context, informationClient);
                        return _result; // ******* Sortie ou retour de la méthode ici *******
                    }
                    catch(System.Exception _exception)
                    {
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
