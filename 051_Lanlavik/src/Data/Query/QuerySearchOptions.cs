namespace Lanlavik.Data.Query
{
    /// <summary>
    /// Options d'une recherche dans une liste.
    /// </summary>
    public class QuerySearchOptions
    {
        /// <summary>
        /// Vrai pour compléter la saisie avec l'élément trouvé.
        /// </summary>
        public bool WithAutoCompletion { get; set; }

        /// <summary>
        /// Vrai pour signaler par un message une recherche sans résultat.
        /// </summary>
        public bool WithErrorMessage { get; set; }
    }
}
