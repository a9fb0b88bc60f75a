/*
 * Composite executable whose constructor stores the given notification sink in Notifiable.
 */
using Lanlavik.Executable;
using Lanlavik.Notify;

namespace Lanlavik.Compta.Common.Echanges.Commun
{
	public class ExecuteurNotifiant : NotifierCompositeExecutableBase<Notification>
	{
		public ExecuteurNotifiant(INotifiable<Notification> notifiable)
		{
			this.Notifiable = notifiable;
		}
	}
}
