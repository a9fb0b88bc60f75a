using System;
using System.Linq.Expressions;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Fournit des méthodes utilitaires pour les écrans (noms de propriétés lus dans une expression).
    /// </summary>
    public static class WindowsExtensions
    {
        /// <summary>
        /// Retourne le nom de la propriété désignée par l'expression (par exemple <c>t =&gt; t.Code</c> donne "Code"),
        /// pour nommer une propriété dans un tri ou une liaison sans l'écrire en dur.
        /// </summary>
        /// <typeparam name="T">Type qui porte la propriété.</typeparam>
        /// <typeparam name="TResult">Type de la propriété.</typeparam>
        /// <param name="expression">Expression qui lit la propriété.</param>
        /// <returns>Le nom de la propriété.</returns>
        public static string PropertyName<T, TResult>(Expression<Func<T, TResult>> expression)
        {
            if (expression == null)
            {
                throw new ArgumentNullException("expression");
            }

            Expression corps = expression.Body;
            // Une propriété de type valeur lue comme objet arrive enveloppée dans une conversion.
            UnaryExpression conversion = corps as UnaryExpression;
            if (conversion != null && (conversion.NodeType == ExpressionType.Convert || conversion.NodeType == ExpressionType.ConvertChecked))
            {
                corps = conversion.Operand;
            }

            MemberExpression membre = corps as MemberExpression;
            if (membre == null)
            {
                throw new ArgumentException("L'expression doit désigner une propriété.", "expression");
            }

            return membre.Member.Name;
        }
    }
}
