using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Messaging;
using Lanlavik.Progiciel.Messaging;

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    /// <summary>
    /// Sert de passerelle entre les modules Csp/ges et les ressources de mail de CfgIp
    /// </summary>
    public static class MailHelper
    {
        /// <summary>
        /// Permet d'ajouter les paramètres mails manquants dans DOMAINE3. 
        /// </summary>
        /// <param name="parameters">Paramètres à modifier.</param>
        /// <returns>BusinessResult contenant erreurs et warnings éventuels</returns>
        public static BusinessResult AjouterParamManquants(MessagingParameter parameters, ComponentModel.IObjectProvider objectProvider)
        {
            //Ajout du client par défaut
            parameters.MessagingClient = MessagingHelper.DefaultMessagingClient;
            // Any default client other than Microsoft Outlook is replaced by the localized default
            // label, so the saved client is always one of these two values.
            if (!parameters.MessagingClient.Equals(MessageManager.MicrosoftOutlook, System.StringComparison.OrdinalIgnoreCase))
            {
                parameters.MessagingClient = ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Internet.ParametrageMail.ParDefaut");
            }

            //On save 
            MessagingParametersDataProvider mp = objectProvider.InstanceFor(MessagingParametersDataProvider.DefautDescription);
            // The caller's parameters are modified in place before saving, so the caller sees the
            // new client even if the update fails.
            return mp.UpdateMessagingParameter(parameters);
        }
    }
}
