using System;

namespace Lanlavik
{
    /// <summary>
    /// Attribut appliqué aux paramètres pour savoir quels sont les paramètres qui ont été vérifiés par <see cref="Requires.NotNull{T}(T,string)"/> et sans contruits à l’appel pour protéger le code.
    /// <para>
    /// <para>IMPORTANT :</para> 
    /// <para>N’utiliser cette attribut que pour les paramètres de type class et non des types valeurs.</para> 
    /// <para>En effet les types valeurs jamais <c>null</c> rendent le compilateur incapable à savoir si un résultat peut être utilisé sans protection, du fait du <i>boxing</i>/<i>unboxing</i> ( cf. <i>FxCop – An optimistic null assumption was made for this method call</i> ).</para>
    /// </para>
    /// <para>Cet attribut est reconnu et utilisé par <see href="https://www.nuget.org/packages/CodeContracts.Net">CodeContracts</see>.</para>
    /// </summary>
    /// <example>
    /// Exemple où pour chaque paramètre on utilise l’attribut et la méthode de contrôle :
    /// <code>
    /// public void ProcessOrder( [ValidatedNotNull] Order order, [ValidatedNotNull] Customer customer )
    /// {
    /// Requires.NotNull( order,    "order"    );
    /// Requires.NotNull( customer, "customer" );
    /// order.Process( customer );
    /// }
    /// </code>
    /// </example>
    [AttributeUsage( AttributeTargets.Parameter, AllowMultiple = false, Inherited = false )]
    public sealed class ValidatedNotNullAttribute : Attribute
    {
        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public ValidatedNotNullAttribute()
        {
        }
    }
}
