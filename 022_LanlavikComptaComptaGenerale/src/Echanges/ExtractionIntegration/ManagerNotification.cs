/*
 * A notification sink linked to an identifier through NotifiableLinkedToIdBase. It discards every
 * notification and progress report, for callers that need a notifiable but want no feedback.
 */
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Notify;
using Lanlavik.Executable.Enumeration;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration
{
    public class ManagerNotification : NotifiableLinkedToIdBase<Lanlavik.Compta.Common.Echanges.Commun.Notification>
    {
        public override void OnNext(Lanlavik.Compta.Common.Echanges.Commun.Notification value)
        {
            
        }

        public override void OnProgress(int percentage, EtatTraitement etat, string detail)
        {
            
        }
    }
}
