using Lanlavik.Data.Messaging;

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    /// <summary>
    /// Classe de transfert de paramétrage général d'envoi d'email
    /// </summary>
    public class ParametrageGeneralEnvoiMail : IParametrageEnvoiMailBase
    {
        /// <summary>
        /// Messaging settings required by IParametrageEnvoiMailBase; this type has no DataContract,
        /// so it is not sent as a data contract itself.
        /// </summary>
        public MessagingParameter ParametrageOutils { get; set; }
    }
}
