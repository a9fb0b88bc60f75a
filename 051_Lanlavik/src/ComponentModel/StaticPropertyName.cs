using System;
using System.Linq.Expressions;

namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Nom d'une propriété désignée par une expression, pour nommer la propriété en erreur sans
    /// l'écrire en toutes lettres.
    /// </summary>
    public static class StaticPropertyName
    {
        /// <summary>
        /// Retourne le nom de la propriété désignée par <paramref name="propriete"/> sur l'objet.
        /// </summary>
        /// <typeparam name="T">Le type de l'objet.</typeparam>
        /// <typeparam name="TPropriete">Le type de la propriété.</typeparam>
        /// <param name="objet">L'objet portant la propriété (sert à inférer son type).</param>
        /// <param name="propriete">L'expression <c>o => o.Propriete</c>.</param>
        /// <returns>Le nom de la propriété.</returns>
        public static string PropertyOf<T, TPropriete>(T objet, Expression<Func<T, TPropriete>> propriete)
        {
            if (propriete == null)
                throw new ArgumentNullException("propriete");

            Expression corps = propriete.Body;
            while (corps.NodeType == ExpressionType.Convert || corps.NodeType == ExpressionType.ConvertChecked)
            {
                corps = ((UnaryExpression)corps).Operand;
            }

            MemberExpression membre = corps as MemberExpression;
            if (membre == null)
                throw new ArgumentException("L'expression doit désigner une propriété.", "propriete");

            return membre.Member.Name;
        }
    }
}
