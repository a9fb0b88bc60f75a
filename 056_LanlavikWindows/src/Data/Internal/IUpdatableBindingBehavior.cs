using System.Windows;
using System.Windows.Data;

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Comportement de liaison qui met à jour ou annule les liaisons de son contrôle.
    /// </summary>
    public interface IUpdatableBindingBehavior
    {
        /// <summary>
        /// Met à jour la source des liaisons du contrôle et rend le résultat de la validation.
        /// </summary>
        UpdateSourceValidation UpdateSourceOfBindingExpression(BindingExpression[] bindingExpressions, IInputElement target);

        /// <summary>
        /// Annule la saisie du contrôle : ses liaisons reprennent la valeur de leur source.
        /// </summary>
        bool CancelOnBindingExpression(BindingExpression[] bindingExpressions, IInputElement target);

        /// <summary>
        /// Reporte dans les liaisons l'état en cours du contrôle et indique si leur source doit être mise à jour.
        /// </summary>
        bool SynchronizeComponentAndNeedUpdate(BindingExpression[] bindingExpressions, IInputElement target);
    }
}
