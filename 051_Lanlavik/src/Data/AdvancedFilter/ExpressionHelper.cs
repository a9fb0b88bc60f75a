/*
 * Turns a tree of filter elements into a boolean Expression over the filtered objects, together
 * with a readable text of the condition. BuildElements walks one list and collects consecutive
 * elements joined by And into one term, starting a new term at each Or, so And binds before Or;
 * BuildElement recurses into groups, and BuildFilter turns one condition into a closure over its
 * field's property path. At evaluation, AreEqual, Compare, IsIn and IsEmpty test each item, with
 * ConvertTo bringing the filter value to the type of the value read. Incomplete conditions and
 * empty groups are skipped rather than rejected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Lanlavik.Data.Expressions;

namespace Lanlavik.Data.AdvancedFilter
{
    /// <summary>
    /// Traduit un filtre avancé en condition (<see cref="Expression"/> de valeur booléenne) sur les objets filtrés.
    /// L'opérateur d'un élément le joint au suivant ; « et » se lie avant « ou » ; un groupe se lit entre
    /// parenthèses. Un filtre sans condition laisse passer tout objet.
    /// </summary>
    public static class ExpressionHelper
    {
        /// <summary>
        /// Condition du filtre <paramref name="filters"/> ; chaque condition lit la propriété (<see cref="FilterField.Path"/>)
        /// de son champ, qui doit être parmi <paramref name="fields"/>.
        /// </summary>
        /// <exception cref="InvalidOperationException">Une condition porte sur un champ absent de <paramref name="fields"/>.</exception>
        public static Expression BuildExpression(IList<FilterElement> filters, IList<FilterField> fields)
        {
            // Only fields is checked; a null filters list is accepted and gives a condition that
            // every item passes.
            if (fields == null)
            {
                throw new ArgumentNullException("fields");
            }
            string text;
            // The whole tree is built into closures once here, so an unknown field or unsupported
            // criterion throws now rather than during evaluation.
            Func<object, bool> condition = BuildElements(filters, fields, out text);
            return new Expression(item => condition(item), text);
        }

        private static Func<object, bool> BuildElements(IList<FilterElement> elements, IList<FilterField> fields, out string text)
        {
            // Holds a disjunction of conjunctions: A And B Or C And D gives [[A, B], [C, D]],
            // evaluated as (A and B) or (C and D).
            List<List<Func<object, bool>>> orTerms = new List<List<Func<object, bool>>>();
            List<Func<object, bool>> andTerm = new List<Func<object, bool>>();
            List<string> texts = new List<string>();
            // Holds the operator of the previous kept element, because an element's operator joins
            // it to the next one.
            Operator? join = null;
            if (elements != null)
            {
                foreach (FilterElement element in elements)
                {
                    string elementText;
                    Func<object, bool> condition = BuildElement(element, fields, out elementText);
                    if (condition == null)
                    {
                        // A skipped element leaves join untouched, so its own operator is ignored
                        // and the previous kept element's operator joins to the next kept one.
                        continue;
                    }
                    if (andTerm.Count > 0)
                    {
                        if (join == Operator.Or)
                        {
                            orTerms.Add(andTerm);
                            andTerm = new List<Func<object, bool>>();
                        }
                        // A null operator between two kept elements counts as And, both for the
                        // closures and for the text.
                        texts.Add(join == Operator.Or ? "Or" : "And");
                    }
                    andTerm.Add(condition);
                    texts.Add(elementText);
                    // The operator of the last kept element is stored but never read.
                    join = element.Operator;
                }
            }
            if (andTerm.Count > 0)
            {
                orTerms.Add(andTerm);
            }
            text = string.Join(" ", texts);
            if (orTerms.Count == 0)
            {
                // With no kept condition every item passes and the text is the empty string.
                return item => true;
            }
            // Any and All stop early: evaluation ends at the first true term, and a term ends at
            // its first false condition.
            return item => orTerms.Any(term => term.All(condition => condition(item)));
        }

        private static Func<object, bool> BuildElement(FilterElement element, IList<FilterField> fields, out string text)
        {
            text = null;
            if (element == null)
            {
                return null;
            }
            if (element.Filter != null)
            {
                return BuildFilter(element.Filter, fields, out text);
            }
            // Parentheses are added to the text only; the nested closure already gives the group
            // its precedence.
            if (element.Group != null && element.Group.Filters != null && element.Group.Filters.Count > 0)
            {
                string groupText;
                Func<object, bool> condition = BuildElements(element.Group.Filters, fields, out groupText);
                text = "(" + groupText + ")";
                return condition;
            }
            return null;
        }

        private static Func<object, bool> BuildFilter(Filter filter, IList<FilterField> fields, out string text)
        {
            text = null;
            // A condition without field or criterion is ignored, not treated as an error.
            if (string.IsNullOrEmpty(filter.FilterFieldId) || !filter.Criterion.HasValue)
            {
                return null;
            }
            // Field ids match case-sensitively; with duplicate ids the first field wins.
            FilterField field = fields.FirstOrDefault(f => f != null && string.Equals(f.Id, filter.FilterFieldId, StringComparison.Ordinal));
            if (field == null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Le champ {0} du filtre n'est pas parmi les champs autorisés.", filter.FilterFieldId));
            }
            Expression property = Expression.Property(field.Path);
            object value = filter.Value;
            // A null value list counts as empty, so In fails and NotIn passes for every item.
            List<EntityKey> valueList = filter.ValueList ?? new List<EntityKey>();
            Criterion criterion = filter.Criterion.Value;
            text = string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", field.Path, criterion,
                criterion == Criterion.In || criterion == Criterion.NotIn ? "[" + string.Join(", ", valueList) + "]" : Convert.ToString(value, CultureInfo.InvariantCulture));

            // A combination of criteria or Encoding matches no case and reaches the default
            // branch.
            switch (criterion)
            {
                case Criterion.Equal:
                    return item => AreEqual(property.Evaluate(item), value);
                case Criterion.NotEqual:
                    return item => !AreEqual(property.Evaluate(item), value);
                case Criterion.In:
                    return item => IsIn(property.Evaluate(item), valueList);
                case Criterion.NotIn:
                    return item => !IsIn(property.Evaluate(item), valueList);
                case Criterion.Null:
                    return item => property.Evaluate(item) == null;
                case Criterion.NotNull:
                    return item => property.Evaluate(item) != null;
                case Criterion.Empty:
                    return item => IsEmpty(property.Evaluate(item));
                case Criterion.NotEmpty:
                    return item => !IsEmpty(property.Evaluate(item));
                case Criterion.GREATER_THAN_EQUAL:
                    // Compare returns null when the values cannot be ordered; null >= 0 and null
                    // <= 0 are both false, so such items fail either criterion.
                    return item => Compare(property.Evaluate(item), value) >= 0;
                case Criterion.LESS_THAN_EQUAL:
                    return item => Compare(property.Evaluate(item), value) <= 0;
                default:
                    throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, "Le critère {0} n'est pas une comparaison.", criterion));
            }
        }

        private static bool IsIn(object actual, List<EntityKey> valueList)
        {
            // Une propriété qui tient une liste est dans la liste de valeurs dès que l'un de ses éléments y est.
            IEnumerable values = actual as IEnumerable;
            // A string is an IEnumerable of characters, so it is excluded to be compared as a
            // whole value.
            if (values != null && !(actual is string))
            {
                // For example a property holding keys [k1, k2] is in the list [k2].
                return values.Cast<object>().Any(v => valueList.Any(k => AreEqual(v, k)));
            }
            return valueList.Any(k => AreEqual(actual, k));
        }

        private static bool IsEmpty(object actual)
        {
            if (actual == null)
            {
                return true;
            }
            string text = actual as string;
            if (text != null)
            {
                return text.Length == 0;
            }
            // Any other value, such as the number 0, is never empty, and neither is an IEnumerable
            // that is not an ICollection.
            ICollection collection = actual as ICollection;
            return collection != null && collection.Count == 0;
        }

        /// <summary>
        /// Égalité d'une valeur lue et d'une valeur du filtre : une clé d'entité désigne l'entité, sa clé ou la valeur
        /// de son unique propriété de clé ; les textes se comparent sans égard à la casse ; la valeur du filtre prend le
        /// type de la valeur lue.
        /// </summary>
        private static bool AreEqual(object actual, object expected)
        {
            if (actual == null || expected == null)
            {
                // Null equals only null.
                return actual == null && expected == null;
            }
            EntityKey key = expected as EntityKey;
            if (key != null)
            {
                if (key.Equals(actual as EntityKey) || key.Match(actual))
                {
                    return true;
                }
                PropertyInfo[] keyProperties = EntityKey.GetKeyProperties(key.EntityType);
                // Falls back to the key's single key property: a read value of 42 matches a key
                // whose only key property holds 42. Keys with several key properties match only
                // through Equals or Match.
                return !(actual is EntityKey) && keyProperties.Length == 1 && AreEqual(actual, key[keyProperties[0].Name]);
            }
            if (actual is EntityKey)
            {
                // Swaps the arguments so the EntityKey branch handles the key whichever side holds
                // it.
                return AreEqual(expected, actual);
            }
            string actualText = actual as string;
            if (actualText != null && expected is string)
            {
                // Text equality ignores case under the current culture.
                return string.Equals(actualText, (string)expected, StringComparison.CurrentCultureIgnoreCase);
            }
            // The filter value takes the type of the read value: "12" against an int 12 converts
            // to 12 and matches; a failed conversion gives false.
            object converted = ConvertTo(expected, actual.GetType());
            return converted != null && actual.Equals(converted);
        }

        /// <summary>
        /// Ordre de la valeur lue par rapport à la valeur du filtre, null si l'une est absente ou qu'elles ne se
        /// comparent pas.
        /// </summary>
        private static int? Compare(object actual, object expected)
        {
            if (actual == null || expected == null)
            {
                return null;
            }
            IComparable comparable = actual as IComparable;
            // The filter value is converted before the checks, so an unconvertible value also
            // yields null.
            object converted = ConvertTo(expected, actual.GetType());
            if (comparable == null || converted == null)
            {
                return null;
            }
            string actualText = actual as string;
            if (actualText != null)
            {
                // Texts are ordered under the current culture ignoring case, consistent with
                // AreEqual.
                return string.Compare(actualText, (string)converted, StringComparison.CurrentCultureIgnoreCase);
            }
            return comparable.CompareTo(converted);
        }

        private static object ConvertTo(object value, Type type)
        {
            // A value already of the target type is returned unchanged.
            if (type.IsInstanceOfType(value))
            {
                return value;
            }
            try
            {
                if (type.IsEnum)
                {
                    string name = value as string;
                    // An enum comes from its name, ignoring case, or from its underlying number.
                    return name != null ? Enum.Parse(type, name, true) : Enum.ToObject(type, value);
                }
                if (type == typeof(Guid))
                {
                    // A Guid is read from the invariant-culture text form of the value.
                    return new Guid(Convert.ToString(value, CultureInfo.InvariantCulture));
                }
                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
                {
                    // The invariant culture makes "3.5" convert to 3.5 whatever the current
                    // culture.
                    return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                }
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
            catch (ArgumentException)
            {
            }
            // A failed conversion or an unsupported type gives null, which the callers treat as no
            // match.
            return null;
        }
    }
}
