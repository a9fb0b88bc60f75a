using System;
using System.Linq.Expressions;
using Lanlavik.ComponentModel;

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
            return StaticPropertyName.PropertyOf(default(T), expression);
        }
    }
}
