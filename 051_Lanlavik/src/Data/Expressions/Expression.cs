using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;

namespace Lanlavik.Data.Expressions
{
    /// <summary>
    /// Expression évaluée sur un objet : la valeur d'une propriété (chemin pointé, avec index <c>[n]</c> ou
    /// clés <c>[clé]</c>), ou une condition composée par <see cref="Lanlavik.Data.AdvancedFilter.ExpressionHelper"/>.
    /// <see cref="ExpressionManager"/> l'exécute.
    /// </summary>
    public class Expression
    {
        private readonly Func<object, object> _evaluate;
        private readonly string _text;

        /// <summary>
        /// Expression qui calcule sa valeur sur l'objet par <paramref name="evaluate"/> ; <paramref name="text"/> la décrit.
        /// </summary>
        internal Expression(Func<object, object> evaluate, string text)
        {
            if (evaluate == null)
            {
                throw new ArgumentNullException("evaluate");
            }
            _evaluate = evaluate;
            _text = text;
        }

        /// <summary>
        /// Valeur de la propriété de chemin <paramref name="path"/> (par exemple <c>Compte.Libelle</c> ou
        /// <c>Valeurs[2]</c>) ; null dès qu'un maillon du chemin est null.
        /// </summary>
        public static Expression Property(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path");
            }
            string[] segments = path.Split('.');
            return new Expression(item => GetPathValue(item, segments), path);
        }

        /// <summary>
        /// Valeur de l'expression sur <paramref name="item"/>.
        /// </summary>
        internal object Evaluate(object item)
        {
            return _evaluate(item);
        }

        public override string ToString()
        {
            return _text;
        }

        private static object GetPathValue(object item, string[] segments)
        {
            object current = item;
            foreach (string segment in segments)
            {
                int bracket = segment.IndexOf('[');
                string name = bracket < 0 ? segment : segment.Substring(0, bracket);
                if (name.Length > 0)
                {
                    current = GetPropertyValue(current, name);
                }
                while (bracket >= 0 && current != null)
                {
                    int end = segment.IndexOf(']', bracket);
                    if (end < 0)
                    {
                        throw new FormatException(string.Format(CultureInfo.InvariantCulture, "Chemin de propriété invalide : {0}", segment));
                    }
                    current = GetIndexedValue(current, segment.Substring(bracket + 1, end - bracket - 1));
                    bracket = segment.IndexOf('[', end);
                }
                if (current == null)
                {
                    return null;
                }
            }
            return current;
        }

        private static object GetPropertyValue(object item, string name)
        {
            if (item == null)
            {
                return null;
            }
            PropertyDescriptor property = System.ComponentModel.TypeDescriptor.GetProperties(item)[name];
            if (property == null)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Le type {0} n'a pas de propriété {1}.", item.GetType().FullName, name));
            }
            return property.GetValue(item);
        }

        private static object GetIndexedValue(object item, string index)
        {
            IDictionary dictionary = item as IDictionary;
            if (dictionary != null)
            {
                return dictionary.Contains(index) ? dictionary[index] : null;
            }
            IList list = item as IList;
            int position;
            if (list != null && int.TryParse(index, NumberStyles.Integer, CultureInfo.InvariantCulture, out position))
            {
                return position >= 0 && position < list.Count ? list[position] : null;
            }
            throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Le type {0} ne s'indexe pas par {1}.", item.GetType().FullName, index));
        }
    }
}
