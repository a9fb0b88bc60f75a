/*
 * Returns the notification mail settings read by a data provider, passing the provider's business
 * result through unchanged.
 */
using Lanlavik.CFGIP.General.Parametres.Internet;
using Lanlavik.ComponentModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Mails
{
    internal class FournisseurParametrageNotificationMail : IFournisseurParametrageNotificationMail
    {
        public BusinessResult<ParametrageNotificationEnvoiMail> FournirParametrage()
        {
            return _objectContext.InstanceFor<ParametrageEnvoiMailDataProvider>(ParametrageEnvoiMailDataProvider.Description).LireParametrageNotification();
        }

        /// <summary>
        /// Static, so every instance of this class resolves the provider through one shared
        /// context.
        /// </summary>
        private static ObjectContext _objectContext = new ObjectContext((object)null); 
    }
}
