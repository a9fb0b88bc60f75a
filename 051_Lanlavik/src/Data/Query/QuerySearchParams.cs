using System;
using Lanlavik.Data.Expressions;
using Lanlavik.Data.Query.Internal;

namespace Lanlavik.Data.Query
{
    /// <summary>
    /// Paramètres d'une recherche dans une liste : le sens de parcours et l'élément d'où elle part.
    /// </summary>
    public class QuerySearchParams : QueryParamsBase
    {
        public SearchOrientation Orientation { get; set; }

        /// <summary>
        /// Élément à partir duquel la recherche parcourt la liste.
        /// </summary>
        public object StartItem { get; set; }

        /// <summary>
        /// Vrai pour repartir du début de la liste.
        /// </summary>
        public bool ShouldInitialize { get; set; }

        /// <summary>
        /// Vrai pour charger les éléments de la liste avant la recherche.
        /// </summary>
        public bool ShouldLoadItems { get; set; }

        /// <summary>
        /// Fonctions supplémentaires des expressions, une par chemin (même rang que <see cref="QueryParamsBase.Paths"/>).
        /// </summary>
        public Delegate[] ExpressionAdditionalFunctions { get; set; }

        /// <summary>
        /// Paramètres passés à ces fonctions, un par chemin.
        /// </summary>
        public ExpressionFunctionParametersBase[] ExpressionFunctionsParameters { get; set; }
    }
}
