using System.Windows.Controls;

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Contrôle qui reçoit les erreurs de validation de son contenu.
    /// </summary>
    public interface IDispatchContentError
    {
        /// <summary>
        /// Ajoute une erreur de validation signalée par un élément du contenu.
        /// </summary>
        void AddError(object sender, ValidationErrorEventArgs e, IViewBaseInternal view);

        /// <summary>
        /// Retire une erreur de validation signalée par un élément du contenu.
        /// </summary>
        void RemoveError(object sender, ValidationErrorEventArgs e, IViewBaseInternal view);

        /// <summary>
        /// Annule la mise à jour des éléments liés à la propriété donnée.
        /// </summary>
        void CancelUpdateTarget(string propertyName);
    }
}
