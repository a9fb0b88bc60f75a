/*
 * Composite notifying executable fixed to one notification type; all behaviour comes from
 * NotifierCompositeExecutableBase.
 */
using Lanlavik.Executable;
using Lanlavik.Notify;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
    public class NotifieurCompositeExecutableEchangeBasique<TNotification> : NotifierCompositeExecutableBase<TNotification>
        where TNotification : NotificationBase, new()
    {
    }
}
