using System;
using Lanlavik.Data.Query;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Données de l'exécution d'une requête d'un contrôle de requête (recherche ou filtre).
    /// </summary>
    public class QueryControlExecuteEventArgs : EventArgs
    {
        public QueryControlExecuteEventArgs(SearchOrientation? searchOrientation, bool withAutoCompletion)
        {
            SearchOrientation = searchOrientation;
            WithAutoCompletion = withAutoCompletion;
        }

        /// <summary>
        /// Sens de la recherche demandé ; null : celui du contrôle.
        /// </summary>
        public SearchOrientation? SearchOrientation { get; private set; }

        /// <summary>
        /// Indique si la saisie doit être complétée par la valeur trouvée.
        /// </summary>
        public bool WithAutoCompletion { get; private set; }

        /// <summary>
        /// Valeur qui complète la saisie, rendue par la requête.
        /// </summary>
        public string CompletedValue { get; set; }
    }
}
