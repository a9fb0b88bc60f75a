using System;

namespace Lanlavik.Data.Expressions
{
    /// <summary>
    /// Exécution des expressions sur des objets.
    /// </summary>
    public static class ExpressionManager
    {
        /// <summary>
        /// Valeur de <paramref name="expression"/> sur <paramref name="item"/>.
        /// </summary>
        public static object Execute(Expression expression, object item)
        {
            if (expression == null)
            {
                throw new ArgumentNullException("expression");
            }
            return expression.Evaluate(item);
        }

        /// <summary>
        /// Prédicat qui dit si un objet vérifie la condition <paramref name="expression"/> : sa valeur est vraie.
        /// </summary>
        public static Func<T, bool> GetPredicate<T>(Expression expression)
        {
            if (expression == null)
            {
                throw new ArgumentNullException("expression");
            }
            return item => true.Equals(expression.Evaluate(item));
        }
    }
}
