using Lanlavik.Data.Expressions;

namespace Lanlavik.Data.Query.Internal
{
    /// <summary>
    /// Paramètres communs d'une requête textuelle sur une liste : le critère saisi, l'opérateur de
    /// comparaison et les chemins des propriétés comparées.
    /// </summary>
    public abstract class QueryParamsBase
    {
        /// <summary>
        /// Critère de la requête (le plus souvent le texte saisi).
        /// </summary>
        public object Criteria { get; set; }

        public OperatorType Operator { get; set; }

        /// <summary>
        /// Chemins des propriétés auxquelles le critère est comparé.
        /// </summary>
        public string[] Paths { get; set; }
    }
}
