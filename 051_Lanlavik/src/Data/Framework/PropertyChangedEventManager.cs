using System;
using System.ComponentModel;
using System.Windows;

namespace Lanlavik.Data.Framework
{
    /// <summary>
    /// Abonnements faibles aux changements de propriété d'objets <see cref="INotifyPropertyChanged"/> : un
    /// écouteur abonné ne retient pas l'objet qu'il écoute.
    /// </summary>
    public class PropertyChangedEventManager : WeakEventManager
    {
        /// <summary>
        /// Abonne l'écouteur aux changements de propriété de la source.
        /// </summary>
        public void AddListener(INotifyPropertyChanged source, IWeakEventListener listener)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }
            ProtectedAddListener(source, listener);
        }

        /// <summary>
        /// Désabonne l'écouteur des changements de propriété de la source.
        /// </summary>
        public void RemoveListener(INotifyPropertyChanged source, IWeakEventListener listener)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }
            ProtectedRemoveListener(source, listener);
        }

        protected override void StartListening(object source)
        {
            ((INotifyPropertyChanged)source).PropertyChanged += OnPropertyChanged;
        }

        protected override void StopListening(object source)
        {
            ((INotifyPropertyChanged)source).PropertyChanged -= OnPropertyChanged;
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            DeliverEvent(sender, e);
        }
    }
}
