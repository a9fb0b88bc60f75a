using System;
using System.ComponentModel;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Contexte d'interface local partagé par plusieurs modules : un changement est d'abord soumis
    /// aux abonnés de <see cref="Changing"/> (qui peuvent le refuser), puis annoncé par
    /// <see cref="Changed"/> ; <see cref="Detach"/> annonce aux abonnés que le contexte est libéré.
    /// </summary>
    /// <typeparam name="TSelf">Type du contexte dérivé.</typeparam>
    public abstract class LocalUIContext<TSelf> : INotifyPropertyChanged
        where TSelf : LocalUIContext<TSelf>
    {
        /// <summary>
        /// Demande de changement du contexte ; un abonné la refuse en positionnant Cancel.
        /// </summary>
        public event EventHandler<LocalUIContextChangingEventArgs> Changing;

        /// <summary>
        /// Le contexte a changé.
        /// </summary>
        public event EventHandler Changed;

        /// <summary>
        /// Le contexte est libéré par l'un de ses utilisateurs.
        /// </summary>
        public event EventHandler<LocalUIContextDetachingEventArgs> Detaching;

        /// <summary>
        /// Changement de valeur d'une propriété du contexte.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Libère le contexte : les abonnés de <see cref="Detaching"/> s'en détachent.
        /// </summary>
        /// <param name="owner">Utilisateur qui libère le contexte.</param>
        public void Detach(object owner)
        {
            EventHandler<LocalUIContextDetachingEventArgs> handler = Detaching;
            if (handler != null)
            {
                handler(this, new LocalUIContextDetachingEventArgs(owner));
            }
        }

        /// <summary>
        /// Demande aux abonnés de <see cref="Changing"/> si le contexte peut changer ; faux dès que l'un d'eux refuse.
        /// </summary>
        public bool CanChange()
        {
            EventHandler<LocalUIContextChangingEventArgs> handler = Changing;
            if (handler == null)
            {
                return true;
            }

            foreach (EventHandler<LocalUIContextChangingEventArgs> subscriber in handler.GetInvocationList())
            {
                var e = new LocalUIContextChangingEventArgs();
                subscriber(this, e);
                if (e.Cancel)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Annonce le changement du contexte.
        /// </summary>
        protected void RaiseChanged()
        {
            EventHandler handler = Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Annonce le changement de valeur d'une propriété.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Reprend les valeurs d'un autre contexte.
        /// </summary>
        protected abstract void Assign(TSelf source);
    }
}
