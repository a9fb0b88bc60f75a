/*
 * Notification carrying the dossier code and the scenario concerned by a harmonisation event.
 */
using Lanlavik.Notify;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    public class NotificationHarmonisation : NotificationBase        
    {
        public string CodeDossier { get; set; }

        public ScenarioHarmonisation Scenario { get; set; }        
    }
}
