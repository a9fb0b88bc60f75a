using System.Reflection;

namespace Lanlavik.Reflection
{
    /// <summary>
    /// Accès rapide (compilé) à une propriété, sans passer par la réflexion à chaque appel.
    /// </summary>
    public interface IFastPropertyAccessor
    {
        /// <summary>
        /// Propriété accédée.
        /// </summary>
        PropertyInfo PropertyInfo { get; }

        /// <summary>
        /// Nom du champ qui porte la valeur de la propriété, null s'il n'est pas connu.
        /// </summary>
        string AssociatedFieldName { get; }

        /// <summary>
        /// Valeur de la propriété sur <paramref name="source"/>.
        /// </summary>
        object GetValue(object source);

        /// <summary>
        /// Donne la valeur <paramref name="value"/> à la propriété de <paramref name="destination"/>.
        /// </summary>
        void SetValue(object destination, object value);
    }
}
