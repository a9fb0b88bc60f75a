using System;

namespace Lanlavik.Data.MetaData
{
    /// <summary>
    /// Options de notification d'une propriété d'un objet liable : notification automatique lors du
    /// rafraîchissement de toutes les propriétés, et transmission du changement aux propriétés du
    /// propriétaire qui en dépendent.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class NotifyPropertyChangedOptionsAttribute : Attribute
    {
        private readonly bool _automaticRaisePropertyChanged;
        private readonly bool _notifyDependOnProperty;

        public NotifyPropertyChangedOptionsAttribute(bool automaticRaisePropertyChanged)
            : this(automaticRaisePropertyChanged, false)
        {
        }

        public NotifyPropertyChangedOptionsAttribute(bool automaticRaisePropertyChanged, bool notifyDependOnProperty)
        {
            _automaticRaisePropertyChanged = automaticRaisePropertyChanged;
            _notifyDependOnProperty = notifyDependOnProperty;
        }

        /// <summary>
        /// Vrai quand la propriété est notifiée avec toutes les autres lors d'un rafraîchissement.
        /// </summary>
        public bool AutomaticRaisePropertyChanged
        {
            get { return _automaticRaisePropertyChanged; }
        }

        /// <summary>
        /// Vrai quand le changement de la propriété est transmis aux propriétés du propriétaire qui en dépendent.
        /// </summary>
        public bool NotifyDependOnProperty
        {
            get { return _notifyDependOnProperty; }
        }
    }
}
