/*
 * Specializes the composite executable notifier for NotificationEchangesPrest messages and adds no
 * members of its own.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Executable;
using Lanlavik.Notify;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages
{
    public class NotifieurCompositeExecutableEchangeCynebex : NotifierCompositeExecutableBase<NotificationEchangesPrest>
    {
    }
}
