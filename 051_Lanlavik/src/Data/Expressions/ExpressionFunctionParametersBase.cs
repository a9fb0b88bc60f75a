namespace Lanlavik.Data.Expressions
{
    /// <summary>
    /// Base des paramètres passés à une fonction supplémentaire d'une expression.
    /// </summary>
    public abstract class ExpressionFunctionParametersBase
    {
    }
}
