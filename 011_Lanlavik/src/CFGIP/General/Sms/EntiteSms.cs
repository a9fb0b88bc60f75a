using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Sms
{
    /// <summary>
    /// SMS à envoyer : son message et les numéros de téléphone de ses destinataires
    /// </summary>
    public class EntiteSms
    {
        /// <summary>
        /// Texte du message
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Numéros de téléphone des destinataires
        /// </summary>
        public List<string> Destinataires { get; set; } = new List<string>();
    }
}
