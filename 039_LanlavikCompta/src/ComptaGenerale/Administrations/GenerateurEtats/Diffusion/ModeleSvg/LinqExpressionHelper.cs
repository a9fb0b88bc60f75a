namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ModeleSvg
{
    using System;
    using System.Linq.Expressions;

    /// <summary>
    /// Outils sur les expressions lambda : nom du membre qu'une expression désigne.
    /// </summary>
    public static class LinqExpressionHelper
    {
        /// <summary>
        /// Nom du membre désigné par une expression de la forme () =&gt; objet.Propriete ; une conversion
        /// (boxing d'un type valeur) autour de l'accès au membre est traversée.
        /// </summary>
        /// <typeparam name="T">Type du membre</typeparam>
        /// <param name="expression">Expression d'accès au membre</param>
        /// <returns>Le nom du membre</returns>
        public static string GetMemberName<T>(Expression<Func<T>> expression)
        {
            if (expression == null)
            {
                throw new ArgumentNullException(nameof(expression));
            }

            Expression corps = expression.Body;
            UnaryExpression conversion = corps as UnaryExpression;
            if (conversion != null && (conversion.NodeType == ExpressionType.Convert || conversion.NodeType == ExpressionType.ConvertChecked))
            {
                corps = conversion.Operand;
            }

            MemberExpression membre = corps as MemberExpression;
            if (membre == null)
            {
                throw new ArgumentException("L'expression ne désigne pas un membre.", nameof(expression));
            }

            return membre.Member.Name;
        }
    }
}
