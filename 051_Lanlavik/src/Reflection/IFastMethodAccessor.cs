namespace Lanlavik.Reflection
{
    /// <summary>
    /// Appel rapide (compilé) d'une méthode.
    /// </summary>
    public interface IFastMethodAccessor
    {
        /// <summary>
        /// Appelle la méthode sur <paramref name="target"/> (null pour une méthode statique) avec
        /// les arguments <paramref name="arguments"/>, et rend son résultat (null pour void).
        /// </summary>
        object Execute(object target, params object[] arguments);
    }
}
