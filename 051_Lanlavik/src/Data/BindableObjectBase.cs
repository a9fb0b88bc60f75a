using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Lanlavik.Data.MetaData;

namespace Lanlavik.Data
{
    /// <summary>
    /// Objet liable : notifie le changement de ses propriétés, puis celui des propriétés qui en
    /// dépendent (<see cref="DependOnAttribute"/>). Les notifications peuvent être suspendues : elles
    /// sont alors gardées en attente et envoyées à la reprise.
    /// </summary>
    [Serializable]
    public abstract class BindableObjectBase : INotifyPropertyChanged, IBindableObjectBaseInternal
    {
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;
        [NonSerialized]
        private int _disableRaisePropertyChanged;
        [NonSerialized]
        private List<string> _notificationsOnStandby;
        [NonSerialized]
        private HashSet<string> _raisingDependOn;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        /// <summary>
        /// Métadonnées qui donnent les dépendances et les options de notification des propriétés.
        /// </summary>
        internal virtual EditableAdapterMetaData NotificationMetaData
        {
            get { return EditableAdapterMetaDataRepository.GetFor(GetType()); }
        }

        /// <summary>
        /// Vrai quand les notifications peuvent être envoyées.
        /// </summary>
        protected virtual bool CanRaiseProperty
        {
            get { return true; }
        }

        /// <summary>
        /// Vrai quand une notification émise pendant une suspension est gardée en attente ; sinon elle part aussitôt.
        /// </summary>
        internal virtual bool CanDeferRaisePropertyChanged
        {
            get { return true; }
        }

        /// <summary>
        /// Appelée avant chaque notification ; faux l'empêche.
        /// </summary>
        protected virtual bool BeforeRaisePropertyChanged(string propertyName)
        {
            return true;
        }

        /// <summary>
        /// Notifie le changement de la propriété, puis celui des propriétés qui en dépendent.
        /// </summary>
        public void RaisePropertyChanged(string propertyName)
        {
            if (_disableRaisePropertyChanged > 0 && CanDeferRaisePropertyChanged)
            {
                if (_notificationsOnStandby == null)
                {
                    _notificationsOnStandby = new List<string>();
                }
                if (!_notificationsOnStandby.Contains(propertyName))
                {
                    _notificationsOnStandby.Add(propertyName);
                }
                return;
            }

            if (!CanRaiseProperty || !BeforeRaisePropertyChanged(propertyName))
            {
                return;
            }

            PropertyChangedEventHandler handler = _propertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }

            if (!string.IsNullOrEmpty(propertyName))
            {
                RaiseDependOn(propertyName);
            }
        }

        /// <summary>
        /// Notifie le changement des propriétés qui dépendent de la propriété (ou du chemin) donnée.
        /// </summary>
        protected virtual void RaiseDependOn(string propertyName)
        {
            RaiseDependents(propertyName);
        }

        /// <summary>
        /// Notifie les propriétés qui dépendent du chemin donné ; une dépendance circulaire n'est suivie qu'une fois.
        /// </summary>
        internal void RaiseDependents(string propertyPath)
        {
            EditableAdapterMetaData metaData = NotificationMetaData;
            if (metaData == null)
            {
                return;
            }

            IList<PropertyInfo> dependents = metaData.GetDependents(propertyPath);
            if (dependents.Count == 0)
            {
                return;
            }

            if (_raisingDependOn == null)
            {
                _raisingDependOn = new HashSet<string>(StringComparer.Ordinal);
            }
            if (!_raisingDependOn.Add(propertyPath))
            {
                return;
            }

            try
            {
                foreach (PropertyInfo dependent in dependents)
                {
                    RaisePropertyChanged(dependent.Name);
                }
            }
            finally
            {
                _raisingDependOn.Remove(propertyPath);
            }
        }

        /// <summary>
        /// Notifie le changement de toutes les propriétés notifiées automatiquement.
        /// </summary>
        public void RaisePropertiesChanged()
        {
            EditableAdapterMetaData metaData = NotificationMetaData;
            if (metaData == null)
            {
                RaisePropertyChanged(string.Empty);
                return;
            }

            foreach (PropertyInfo propertyInfo in metaData.AllKnownPropertiesWithAutomaticRaisePropertyChangedEvent.ToArray())
            {
                RaisePropertyChanged(propertyInfo.Name);
            }
        }

        /// <summary>
        /// Notifie le changement des textes, qui dépendent de la culture de l'interface.
        /// </summary>
        public void RaiseAllDependOnUICulture()
        {
            EditableAdapterMetaData metaData = NotificationMetaData;
            if (metaData == null)
            {
                return;
            }

            foreach (PropertyInfo propertyInfo in metaData.AllKnownPropertiesWithAutomaticRaisePropertyChangedEvent.ToArray())
            {
                if (propertyInfo.PropertyType == typeof(string))
                {
                    RaisePropertyChanged(propertyInfo.Name);
                }
            }
        }

        /// <summary>
        /// Suspend les notifications ; chaque suspension est levée par <see cref="EnableRaisePropertyChanged"/>.
        /// </summary>
        public void DisableRaisePropertyChanged()
        {
            _disableRaisePropertyChanged++;
        }

        /// <summary>
        /// Lève une suspension ; à la dernière, les notifications en attente sont envoyées dans leur ordre.
        /// </summary>
        public void EnableRaisePropertyChanged()
        {
            if (_disableRaisePropertyChanged == 0)
            {
                throw new InvalidOperationException("Each call of EnableRaisePropertyChanged() must be preceded by DisableRaisePropertyChanged()");
            }

            _disableRaisePropertyChanged--;
            if (_disableRaisePropertyChanged == 0 && _notificationsOnStandby != null && _notificationsOnStandby.Count > 0)
            {
                List<string> notifications = _notificationsOnStandby;
                _notificationsOnStandby = null;
                foreach (string propertyName in notifications)
                {
                    RaisePropertyChanged(propertyName);
                }
            }
        }

        /// <summary>
        /// Indique si des notifications attendent la fin d'une suspension.
        /// </summary>
        public bool IsThereAnyPropertyChangedNotificationsOnStandby()
        {
            return _notificationsOnStandby != null && _notificationsOnStandby.Count > 0;
        }

        /// <summary>
        /// Oublie les abonnés et les notifications en attente (copie d'un objet).
        /// </summary>
        internal void ResetNotifications()
        {
            _propertyChanged = null;
            _disableRaisePropertyChanged = 0;
            _notificationsOnStandby = null;
            _raisingDependOn = null;
        }

        /// <summary>
        /// Vrai pendant une suspension des notifications.
        /// </summary>
        internal bool IsRaisePropertyChangedDisabled
        {
            get { return _disableRaisePropertyChanged > 0; }
        }
    }
}
