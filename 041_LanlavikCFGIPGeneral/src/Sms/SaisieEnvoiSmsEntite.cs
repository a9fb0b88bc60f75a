/*
 * SMS send input: a list of recipient Guids and the message text.
 */
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Sms
{
    public class SaisieEnvoiSmsEntite
    {
        public List<System.Guid> Destinataires { get; set; }

        public string Message { get; set; }
    }
}
