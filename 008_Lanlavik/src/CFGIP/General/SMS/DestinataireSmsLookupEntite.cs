using System;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.SMS
{
    /// <summary>
    /// Destinataire de SMS proposé par la sélection : un numéro de téléphone identifié
    /// </summary>
    public class DestinataireSmsLookupEntite
    {
        /// <summary>
        /// Identifiant du destinataire
        /// </summary>
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Numéro de téléphone du destinataire
        /// </summary>
        public string NumeroTelephone { get; set; }
    }
}
