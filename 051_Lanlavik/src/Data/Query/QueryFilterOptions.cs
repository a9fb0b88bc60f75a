namespace Lanlavik.Data.Query
{
    /// <summary>
    /// Options d'un filtrage de liste.
    /// </summary>
    public class QueryFilterOptions
    {
        /// <summary>
        /// Vrai pour compléter la saisie avec le premier élément retenu.
        /// </summary>
        public bool WithAutoCompletion { get; set; }

        /// <summary>
        /// Vrai pour signaler par un message un filtrage sans résultat.
        /// </summary>
        public bool WithErrorMessage { get; set; }
    }
}
