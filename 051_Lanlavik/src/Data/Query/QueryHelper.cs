using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Lanlavik.ComponentModel;
using Lanlavik.Data.Expressions;
using Lanlavik.Data.Query.Internal;

namespace Lanlavik.Data.Query
{
    /// <summary>
    /// Recherche et filtre d'éléments sur un critère : un élément répond quand la valeur de l'un de ses chemins
    /// (<see cref="QueryParamsBase.Paths"/>), passée le cas échéant par la fonction de sa colonne, répond au critère
    /// selon l'opérateur. Avec <see cref="OperatorType.OR"/>, chaque mot du critère est essayé.
    /// </summary>
    public static class QueryHelper
    {
        /// <summary>
        /// Survient avant qu'une recherche arrivée au bout de la liste ne reprenne à son début ; l'annuler arrête
        /// la recherche.
        /// </summary>
        public static event EventHandler<CancelWeakEventArgs> PreviewRestartSearchFromBeginning;

        /// <summary>
        /// Premier élément qui répond au critère, cherché selon <see cref="QuerySearchParams.Orientation"/> :
        /// depuis le début (<see cref="SearchOrientation.StartAtBeginning"/>), après l'élément de départ jusqu'à la
        /// fin puis depuis le début (<see cref="SearchOrientation.ContinueToEnd"/>, <see cref="SearchOrientation.Loop"/>),
        /// vers le début (<see cref="SearchOrientation.Ascending"/>) ou vers la fin (<see cref="SearchOrientation.Descending"/>)
        /// à partir de l'élément de départ. <paramref name="autocompletion"/> reçoit la valeur trouvée si elle est demandée.
        /// </summary>
        public static object Search(IEnumerable items, QuerySearchParams param, bool withAutoCompletion, out string autocompletion)
        {
            if (param == null)
            {
                throw new ArgumentNullException("param");
            }
            autocompletion = string.Empty;
            List<object> list = items == null ? new List<object>() : items.Cast<object>().ToList();
            int start = param.StartItem == null ? -1 : list.IndexOf(param.StartItem);
            IEnumerable<int> order;
            bool wraps = false;
            switch (param.Orientation)
            {
                case SearchOrientation.ContinueToEnd:
                case SearchOrientation.Loop:
                    order = Enumerable.Range(start + 1, list.Count - start - 1);
                    wraps = start >= 0;
                    break;
                case SearchOrientation.Ascending:
                    order = start < 0 ? Enumerable.Empty<int>() : Enumerable.Range(0, start + 1).Reverse();
                    break;
                case SearchOrientation.Descending:
                    order = Enumerable.Range(Math.Max(start, 0), list.Count - Math.Max(start, 0));
                    break;
                default:
                    order = Enumerable.Range(0, list.Count);
                    break;
            }

            object match;
            object found = Find(list, order, param, out match);
            if (found == null && wraps && OnPreviewRestartSearchFromBeginning())
            {
                found = Find(list, Enumerable.Range(0, start + 1), param, out match);
            }
            if (found != null && withAutoCompletion)
            {
                autocompletion = Convert.ToString(match, CultureInfo.CurrentCulture);
            }
            return found;
        }

        /// <summary>
        /// Prédicat des éléments qui répondent au critère ; sans critère, tous.
        /// </summary>
        public static Predicate<object> Filter(QueryFilterParams param)
        {
            if (param == null)
            {
                throw new ArgumentNullException("param");
            }
            if (IsEmptyCriteria(param.Criteria))
            {
                return item => true;
            }
            return item =>
            {
                object match;
                return TryMatch(item, param, out match);
            };
        }

        /// <summary>
        /// Valeur de l'élément qui répond au critère (celle du premier chemin qui répond), null si aucune.
        /// </summary>
        /// <exception cref="MemberAccessException">Un chemin nomme une propriété que l'élément n'a pas.</exception>
        public static object GetQueryMatchValue(object item, QueryParamsBase param)
        {
            if (param == null)
            {
                throw new ArgumentNullException("param");
            }
            object match;
            return TryMatch(item, param, out match) ? match : null;
        }

        private static object Find(List<object> list, IEnumerable<int> order, QueryParamsBase param, out object match)
        {
            match = null;
            if (IsEmptyCriteria(param.Criteria))
            {
                return null;
            }
            foreach (int index in order)
            {
                if (TryMatch(list[index], param, out match))
                {
                    return list[index];
                }
            }
            return null;
        }

        private static bool OnPreviewRestartSearchFromBeginning()
        {
            EventHandler<CancelWeakEventArgs> handler = PreviewRestartSearchFromBeginning;
            if (handler == null)
            {
                return true;
            }
            CancelWeakEventArgs e = new CancelWeakEventArgs();
            handler(null, e);
            return !e.Cancel;
        }

        private static bool IsEmptyCriteria(object criteria)
        {
            return criteria == null || (criteria is string && ((string)criteria).Length == 0);
        }

        private static bool TryMatch(object item, QueryParamsBase param, out object match)
        {
            match = null;
            if (item == null || param.Paths == null)
            {
                return false;
            }
            QuerySearchParams searchParams = param as QuerySearchParams;
            for (int i = 0; i < param.Paths.Length; i++)
            {
                if (string.IsNullOrEmpty(param.Paths[i]))
                {
                    continue;
                }
                object value = ExpressionManager.Execute(Expression.Property(param.Paths[i]), item);
                value = ApplyColumnFunction(searchParams, i, value);
                if (Matches(value, param.Criteria, param.Operator))
                {
                    match = value;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Valeur passée par la fonction de la colonne <paramref name="index"/> (celle que la colonne affiche) quand
        /// les paramètres en donnent une.
        /// </summary>
        private static object ApplyColumnFunction(QuerySearchParams param, int index, object value)
        {
            if (param == null || param.ExpressionAdditionalFunctions == null || index >= param.ExpressionAdditionalFunctions.Length
                || param.ExpressionAdditionalFunctions[index] == null)
            {
                return value;
            }
            ExpressionFunctionParametersBase arguments = param.ExpressionFunctionsParameters != null && index < param.ExpressionFunctionsParameters.Length
                ? param.ExpressionFunctionsParameters[index]
                : null;
            PropertyExpressionFunctionParameters propertyArguments = arguments as PropertyExpressionFunctionParameters;
            if (propertyArguments != null)
            {
                propertyArguments.Property = value;
            }
            return param.ExpressionAdditionalFunctions[index].DynamicInvoke(arguments);
        }

        private static bool Matches(object value, object criteria, OperatorType operatorType)
        {
            if (value == null)
            {
                return false;
            }
            string criteriaText = Convert.ToString(criteria, CultureInfo.CurrentCulture) ?? string.Empty;
            IEnumerable<string> terms = (operatorType & OperatorType.OR) == OperatorType.OR
                ? criteriaText.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
                : new[] { criteriaText };
            return terms.Any(term => MatchesTerm(value, term, operatorType));
        }

        private static bool MatchesTerm(object value, string term, OperatorType operatorType)
        {
            string text = Convert.ToString(value, CultureInfo.CurrentCulture) ?? string.Empty;
            CompareInfo compare = CultureInfo.CurrentCulture.CompareInfo;
            bool anyOperator = false;
            if ((operatorType & OperatorType.StartWith) == OperatorType.StartWith)
            {
                anyOperator = true;
                if (compare.IsPrefix(text, term, CompareOptions.IgnoreCase))
                {
                    return true;
                }
            }
            if ((operatorType & OperatorType.Contains) == OperatorType.Contains)
            {
                anyOperator = true;
                if (compare.IndexOf(text, term, CompareOptions.IgnoreCase) >= 0)
                {
                    return true;
                }
            }
            if ((operatorType & OperatorType.Like) == OperatorType.Like)
            {
                anyOperator = true;
                string pattern = "^" + Regex.Escape(term).Replace("\\*", ".*").Replace("%", ".*").Replace("\\?", ".").Replace("_", ".") + "$";
                if (Regex.IsMatch(text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline, Constants.RegexDefaultMatchTimeout))
                {
                    return true;
                }
            }
            if ((operatorType & OperatorType.Greater) == OperatorType.Greater)
            {
                anyOperator = true;
                if (CompareToTerm(value, text, term, compare) >= 0)
                {
                    return true;
                }
            }
            if ((operatorType & OperatorType.EqualNonCaseSensitiveWithoutAccent) == OperatorType.EqualNonCaseSensitiveWithoutAccent)
            {
                anyOperator = true;
                if (compare.Compare(text, term, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) == 0)
                {
                    return true;
                }
            }
            return !anyOperator && compare.Compare(text, term, CompareOptions.IgnoreCase) == 0;
        }

        /// <summary>
        /// Ordre de la valeur par rapport au terme : dans le type de la valeur quand le terme s'y convertit, sinon
        /// par leurs textes.
        /// </summary>
        private static int CompareToTerm(object value, string text, string term, CompareInfo compare)
        {
            IComparable comparable = value as IComparable;
            if (comparable != null && !(value is string) && value is IConvertible)
            {
                try
                {
                    return comparable.CompareTo(Convert.ChangeType(term, value.GetType(), CultureInfo.CurrentCulture));
                }
                catch (FormatException)
                {
                }
                catch (InvalidCastException)
                {
                }
                catch (OverflowException)
                {
                }
            }
            return compare.Compare(text, term, CompareOptions.IgnoreCase);
        }
    }
}
