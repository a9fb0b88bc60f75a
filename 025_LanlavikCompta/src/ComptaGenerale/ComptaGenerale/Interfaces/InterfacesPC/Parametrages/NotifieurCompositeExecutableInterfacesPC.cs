/*
 * Binds the generic composite notifier base to NotificationEchange and adds no members of its own.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Executable;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Parametrages
{
	public class NotifieurCompositeExecutableInterfacesPC : NotifierCompositeExecutableBase<NotificationEchange>
	{
	}
}
