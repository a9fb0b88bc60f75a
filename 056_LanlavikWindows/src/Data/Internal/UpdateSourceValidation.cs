using System.Windows.Data;

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Résultat de la mise à jour de la source d'un ensemble de liaisons.
    /// </summary>
    public class UpdateSourceValidation
    {
        private readonly BindingExpression[] _bindingExpressions;

        /// <summary>
        /// Initialise le résultat pour les liaisons à mettre à jour.
        /// </summary>
        public UpdateSourceValidation(BindingExpression[] bindingExpressions)
        {
            _bindingExpressions = bindingExpressions ?? new BindingExpression[0];
        }

        /// <summary>
        /// Liaisons dont la source est mise à jour.
        /// </summary>
        public BindingExpression[] BindingExpressions
        {
            get { return _bindingExpressions; }
        }

        /// <summary>
        /// Indique si les valeurs ont été validées et transmises à la source.
        /// </summary>
        public bool IsValidated { get; set; }

        /// <summary>
        /// Indique si la mise à jour a été annulée.
        /// </summary>
        public bool IsCanceled { get; set; }

        /// <summary>
        /// Indique si une erreur locale au composant empêche la mise à jour.
        /// </summary>
        public bool IsLocalError { get; set; }
    }
}
