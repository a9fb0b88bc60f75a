/*
 * Notification mail settings: the messaging parameters plus an integer Delai.
 */
using Lanlavik.Data.Messaging;

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    public class ParametrageNotificationEnvoiMail : IParametrageEnvoiMailBase
    {
        public MessagingParameter ParametrageOutils { get; set; }

        public int Delai { get; set; }
    }
}
