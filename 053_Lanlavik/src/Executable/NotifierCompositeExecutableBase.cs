using System;
using System.Linq;

using Lanlavik.Notify;

namespace Lanlavik.Executable
{
	/// <summary>
	/// Classe de base pour les exécutables composites qui permettent de notifier la progression
	/// </summary>
	/// <typeparam name="TNotification">Classe de notification</typeparam>
	public abstract class NotifierCompositeExecutableBase<TNotification> : CompositeExecutable, INotifier<TNotification>
		where TNotification : NotificationBase
	{
		#region INotifier<TProgress> Members

		/// <summary>
		/// Optional progress target; with null no notification is sent and cancellation is never
		/// seen.
		/// </summary>
		public INotifiable<TNotification> Notifiable { get; set; }


		/// <summary>
		/// Retourne la notification d'annulation en cours
		/// </summary>
		protected virtual TNotification GetCancellationNotification()
		{
			return default(TNotification);
		}

		/// <summary>
		/// Retourne le détail en cours, permet de personnaliser, par défaut null
		/// </summary>
		protected virtual string GetProgressDetail(Enumeration.EtatTraitement etat)
		{
			return null;
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// Checks cancellation before each child, then reports progress with the step count before
		/// this child is counted.
		/// </summary>
		protected override bool ProtectedExecute(IExecutable executable)
		{
			bool continue_process = true;
			Enumeration.EtatTraitement etat = Enumeration.EtatTraitement.EnCours;
			// A cancellation request skips the child and returns false, which stops the composite
			// loop.
			if (Notifiable != null && Notifiable.IsCancellationRequested)
			{
				continue_process = false;
				etat = Enumeration.EtatTraitement.Annule;
			}

			if (continue_process)
			{
				continue_process = base.ProtectedExecute(executable);
				// CurrentStep is incremented by the caller only after this returns, so here it is
				// still below the count and the state is always EnCours.
				etat = (CurrentStep < Executables.Count) ? Enumeration.EtatTraitement.EnCours : Enumeration.EtatTraitement.Termine;
			}

			if (Notifiable != null)
			{
				// Reports with the step count before increment, e.g. for 4 children after the
				// first the percentage uses 0 of 4.
				Notifiable.OnProgress(
						MathHelper.Pourcentage(CurrentStep, ExecutablesCount),
						etat,
						GetProgressDetail(etat)
				);
			}

			return continue_process;


		}

		protected override void AfterExecute()
		{
				// The final notification is sent as Termine even after cancellation or an early
				// stop, with CurrentStep as it stands.
				if (Notifiable != null && ExecutablesCount > 0)
				{
					// Send a final notify with progress 100%
					Notifiable.OnProgress(MathHelper.Pourcentage(CurrentStep, ExecutablesCount),
						Enumeration.EtatTraitement.Termine,
						GetProgressDetail(Enumeration.EtatTraitement.Termine));
				}
			base.AfterExecute();
		}

		#endregion
	}

	/// <summary>
	/// Classe de base pour les exécutables composites qui permettent de notifier la progression
	/// </summary>
	/// <typeparam name="TNotifiable">Classe de notifiable</typeparam>
	/// <typeparam name="TNotification">Classe de notification</typeparam>
	public abstract class NotifierCompositeExecutableBase<TNotifiable, TNotification> : NotifierCompositeExecutableBase<TNotification>
		where TNotifiable : NotifiableBase<TNotification>
		where TNotification : NotificationBase
	{
		#region INotifier<TProgress> Members

		/// <summary>
		/// Hides the base Notifiable with the typed notifiable; it is stored in the base property
		/// read by ProtectedExecute.
		/// </summary>
		public new TNotifiable Notifiable
		{
			get { return base.Notifiable as TNotifiable; }
			set { base.Notifiable = value; }
		}

		#endregion
	}
}
