namespace System
{
    /// <summary>
    /// Méthodes d'extension sur les objets
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// Applique une fonction à l'objet s'il n'est pas null.
        /// </summary>
        /// <typeparam name="T">Type de l'objet.</typeparam>
        /// <typeparam name="TResult">Type du résultat.</typeparam>
        /// <param name="source">Objet courant.</param>
        /// <param name="selecteur">Fonction appliquée à l'objet.</param>
        /// <returns>Le résultat de la fonction, ou la valeur par défaut du résultat si l'objet est null.</returns>
        public static TResult IfNotNull<T, TResult>(this T source, Func<T, TResult> selecteur) where T : class
        {
            return source == null ? default(TResult) : selecteur(source);
        }
    }
}
