namespace Lanlavik.CFGIP.Common
{
    using System;
    using Lanlavik.Notify;

    /// <summary>
    /// Base class for pilots that report to a notifiable service, and that on failure notify both
    /// the error and a cancellation.
    /// </summary>
    public abstract class PiloteNotifieurExecutableBase<TNotification> : PiloteExecutableBase, INotifier<TNotification>
        where TNotification : NotificationBase
    {
        #region Variables membres
        private INotifiable<TNotification> _notifiable;
        #endregion

        /// <summary>
        /// Stays empty until set by a constructor or generated in AvantExecution.
        /// </summary>
        private Guid _idTraitement;

        /// <summary>
        /// Méthode fabrique permettant d'instancier un <see cref="INotifiable{TNotification}"/>.
        /// </summary>
        /// <returns></returns>
        protected abstract INotifiable<TNotification> CreerNotifiable();

        /// <summary>
        /// Constructeur avec paramètres permettant de forcer l'identifiant de traitement du pilote.
        /// </summary>
        /// <param name="identifiantTraitement">Identifiant du traitement</param>
        protected PiloteNotifieurExecutableBase(Guid identifiantTraitement)
        {
            this.IdentifiantTraitement = identifiantTraitement;
        }

        /// <summary>
        /// Constructeur avec paramètres permettant de forcer l'identifiant de traitement du pilote et le notifié associé.
        /// </summary>
        /// <param name="identifiantTraitement">Identifiant du traitement</param>
        /// <param name="notifiable">Service notifié</param>
        protected PiloteNotifieurExecutableBase(Guid identifiantTraitement, INotifiable<TNotification> notifiable)
            : this(identifiantTraitement)
        { 
            this._notifiable = notifiable;
        }

        /// <summary>
        /// Service notifié. Si ce service n'est pas instancié, on appelle la méthode fabrique
        /// <see cref="CreerNotifiable"/>.
        /// </summary>
        public INotifiable<TNotification> Notifiable
        {
            get
            {
                if (this._notifiable == null)
                {
                    // A factory result of null is not cached, so the factory is called again on
                    // every read until it returns an instance.
                    this._notifiable = this.CreerNotifiable();
                }

                return this._notifiable;
            }
        }

        /// <summary>
        /// Identifiant du traitement.
        /// </summary>
        public Guid IdentifiantTraitement
        {
            get
            {
                return this._idTraitement;
            }

            private set
            {
                this._idTraitement = value;
            }
        }

        /// <summary>
        /// Comportement sur interception d'exception. Notifie l'erreur et l'annulation au service notifié,
        /// ou relance l'exception en l'absence de service notifié.
        /// </summary>
        /// <param name="e">Exception interceptée</param>
        protected override void ComportementSurException(Exception e)
        {
            // Reading Notifiable can call CreerNotifiable; only when that still yields null does
            // the exception propagate.
            if (this.Notifiable != null)
            {
                this.Notifiable.OnError(e, this.ObtenirNotificationErreur());

                // Error then cancellation, in that order; the exception itself is swallowed once
                // notified.
                this.Notifiable.Cancellation();
            }
            else
            {
                base.ComportementSurException(e);
            }
        }

        /// <summary>
        /// Fabrique une notification d'erreur pour transmission via le service notifié
        /// </summary>
        /// <returns>Une notification d'erreur</returns>
        protected virtual TNotification ObtenirNotificationErreur()
        {
            // The default returns null for a reference type, so OnError receives no notification
            // unless this is overridden.
            return default(TNotification);
        }

        /// <summary>
        /// Sealed so the identifier setup always runs; derived classes add behaviour through
        /// AvantExecutionDerivee.
        /// </summary>
        protected sealed override void AvantExecution()
        {
            // An empty identifier is replaced by a fresh Guid, so each run has a non-empty
            // identifier even when none was supplied.
            if (GuidHelper.IsNullOrEmpty(this._idTraitement))
            {
                this._idTraitement = Guid.NewGuid();
            }

            this.AvantExecutionDerivee();
        }

        /// <summary>
        /// Sealed to mirror the before step; derived classes extend it through
        /// ApresExecutionDerivee.
        /// </summary>
        protected sealed override void ApresExecution()
        {
            this.ApresExecutionDerivee();
        }

        protected virtual void AvantExecutionDerivee()
        {
        }

        protected virtual void ApresExecutionDerivee()
        {
        }
    }
}
