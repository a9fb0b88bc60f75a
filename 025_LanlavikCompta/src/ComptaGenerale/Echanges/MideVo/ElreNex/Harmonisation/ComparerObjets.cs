using System;
using System.Collections;
using System.Linq;
using System.Reflection;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Harmonisation
{
    /// <summary>
    /// Compare deux entités par la valeur de leurs propriétés publiques : les valeurs simples par égalité,
    /// les listes élément par élément, les objets propriété par propriété.
    /// </summary>
    public class ComparerObjets
    {
        /// <summary>
        /// Indique si les deux objets ont les mêmes valeurs.
        /// </summary>
        /// <param name="objet1">Premier objet</param>
        /// <param name="objet2">Second objet</param>
        /// <returns>true si les objets sont égaux</returns>
        public bool Compare(object objet1, object objet2)
        {
            if (ReferenceEquals(objet1, objet2))
            {
                return true;
            }
            if (objet1 == null || objet2 == null || objet1.GetType() != objet2.GetType())
            {
                return false;
            }

            var type = objet1.GetType();
            if (type.IsPrimitive || type.IsEnum || objet1 is string || objet1 is decimal || objet1 is DateTime || objet1 is DateTimeOffset || objet1 is TimeSpan || objet1 is Guid)
            {
                return objet1.Equals(objet2);
            }

            if (objet1 is IEnumerable liste1)
            {
                var elements1 = liste1.Cast<object>().ToList();
                var elements2 = ((IEnumerable)objet2).Cast<object>().ToList();
                if (elements1.Count != elements2.Count)
                {
                    return false;
                }
                for (int i = 0; i < elements1.Count; i++)
                {
                    if (!Compare(elements1[i], elements2[i]))
                    {
                        return false;
                    }
                }
                return true;
            }

            foreach (PropertyInfo propriete in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!propriete.CanRead || propriete.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                if (!Compare(propriete.GetValue(objet1, null), propriete.GetValue(objet2, null)))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
