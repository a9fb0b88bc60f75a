using System.Windows;

namespace Lanlavik.Rights
{
    /// <summary>
    /// Arguments d'un événement routé portant le type de droit appliqué à un composant.
    /// </summary>
    public class RightTypeEventArgs : RoutedEventArgs
    {
        private readonly RightType _rightType;

        public RightTypeEventArgs(RoutedEvent routedEvent, RightType rightType)
            : base(routedEvent)
        {
            _rightType = rightType;
        }

        /// <summary>
        /// Type de droit appliqué.
        /// </summary>
        public RightType RightType
        {
            get { return _rightType; }
        }
    }
}
