using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Evénement routé regroupant les erreurs de validation pour une autre valeur que IsValid.
    /// </summary>
    /// <remarks>
    /// Lorsque la valeur IsValid d'une ErrorManager change, un AttachedEvent des erreurs est propagé three normalement. 
    /// A cette étape, nous ne disposons pas encore de toute les autres erreurs. En construisant à l'aide de cette valeur, 
    /// la collection d'erreur sera déjà construire au maximum et inclura les valeurs de l'ErrorManger ayant 
    /// l'attribut IsIncludedInErrorManagerView activé (true).
    /// </remarks>
    internal class ErrorManagerViewRoutedEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// Captures everything at construction; every property is read-only, so a handler sees the
        /// same values for the whole route of the event.
        /// </summary>
        public ErrorManagerViewRoutedEventArgs(
            ValidationErrorEventAction? action,
            object originalSource,
            bool isTechnicalError,
            ValidationError validationError)
        {
            _action = action;
            this._originalSource = originalSource;
            this._isTechnicalError = isTechnicalError;
            this._validationError = validationError;
        }

        /// <summary>
        /// Hides RoutedEventArgs.OriginalSource with the value passed in, so WPF re-targeting along
        /// the route never changes what this property returns.
        /// </summary>
        public new object OriginalSource
        {
            get { return _originalSource; }
        }

        /// <summary>
        /// Nullable: a null action is passed through as is, with no default substituted.
        /// </summary>
        public ValidationErrorEventAction? Action
        {
            get { return _action; }
        }

        public bool IsTechnicalError
        {
            get { return _isTechnicalError; }
        }

        public ValidationError ValidationError
        {
            get { return _validationError; }
        }

        private readonly object _originalSource;
        private readonly ValidationErrorEventAction? _action;
        private readonly ValidationError _validationError;
        private readonly bool _isTechnicalError = false;
    }
}
