namespace Lanlavik.Data.Expressions
{
    /// <summary>
    /// Paramètres d'une fonction appliquée à la valeur d'une propriété : cette valeur.
    /// </summary>
    public class PropertyExpressionFunctionParameters : ExpressionFunctionParametersBase
    {
        /// <summary>
        /// Valeur de la propriété à laquelle la fonction s'applique.
        /// </summary>
        public object Property { get; set; }
    }
}
