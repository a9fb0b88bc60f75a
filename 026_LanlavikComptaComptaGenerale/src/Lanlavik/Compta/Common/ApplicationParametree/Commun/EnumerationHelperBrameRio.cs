using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe qui fournit des méthodes de manipulation des enumérations.
    /// </summary>
    public static class EnumerationHelperBrameRio
    {
        #region Méthodes

        /// <summary>
        /// Permet de retourner l'enumération correspondant à la chaîne de caractères spécifiée.
        /// </summary>
        /// <typeparam name="TEnum">Type de l'enum qu'on prend en compte, on oublie pas que c'est une méthode générique</typeparam>
        /// <param name="chaine">Chaîne correspondant à l'enumération.</param>
        /// <returns>L'enumeration correspondant à la valeur spécifiée, null sinon.</returns>
        public static TEnum? ObtenirEnumDepuisChaineTraduite<TEnum>(string chaine)
            where TEnum : struct
        {
            // try/catch interdits
            foreach (TEnum ret in Enum.GetValues(typeof(TEnum)))
            {
                if (String.Compare(ret.GetResourceString().WithoutWhiteSpace(), chaine.WithoutWhiteSpace(), true,
                                   System.Globalization.CultureInfo.CurrentUICulture) == 0)
                {
                    return ret;
                }
            }
            return null;
        }

        public static TEnum? ObtenirEnumDepuisValeurParametre<TEnum, T>(T valeurParam, uint indiceParam) where TEnum : struct
        {
            foreach (TEnum enumValue in Enum.GetValues(typeof(TEnum)))
            {
                var valeurParamEnu = enumValue.GetEnumParamValue(indiceParam);
                if (valeurParamEnu != null && valeurParamEnu is T)
                {
                    var valeur = (T)valeurParamEnu;
                    if (valeur.Equals(valeurParam))
                    {
                        return enumValue;
                    }
                }
            }
            return null;
        }

        public static bool? GetIsVisibleOnLookupValue<TEnum>(TEnum valeurEnum) where TEnum : struct
        {
            if (valeurEnum.TryGetAttribute(out EnumValueDescriptionAttribute attribut))
            {
                return attribut.VisibleInLookup;
            }
            return null;
        }
        #endregion

        #region Méthodes liées au Hack MWC

        public static TEnum? ObtenirEnumNullable<TEnum>(short? numericValue) where TEnum : struct
        {
            if (numericValue != null)
            {
                return EnumHelper.GetValueOfEnum<TEnum>((int)numericValue);
            }
            return null;
        }

        public static int? ObtenirValeurEnumNullable<TEnum>(TEnum? valeurEnum) where TEnum : struct
        {
            if (valeurEnum != null)
            {
                return EnumHelper.GetNumericValue<TEnum>((TEnum)valeurEnum);
            }
            return null;
        }

        #endregion Méthodes liées au Hack MWC

        /// <summary>
        /// Décompose les flags d'un enum.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static IEnumerable<Enum> DecomposerEnum(this Enum input)
        {
            foreach (Enum value in Enum.GetValues(input.GetType()))
                if (input.HasFlag(value))
                    yield return value;
        }

        /// <summary>
        /// Composer les flags d'un enum.
        /// </summary>
        /// <typeparam name="T">Type de l'enum à composer.</typeparam>
        /// <returns>Retourne un enum contenant tous les flags de l'enum original.</returns>
        public static T ComposerEnum<T>()
        {
            int itemp = 0;
            foreach (Enum value in Enum.GetValues(typeof(T)))
                itemp = itemp | (int)(object)value;
            return (T)(object)itemp;
        }

        public static IEnumerable<TEnum> GetValues<TEnum>(Func<TEnum, bool> predicat)
        {
            IEnumerable<TEnum> resultat = Enum.GetValues(typeof(TEnum)).Cast<TEnum>();
            if (predicat != null)
            {
                resultat = resultat.Where(predicat);
            }
            return resultat;
        }

        /// <summary>
        /// Permet de rechercher un attribut donné sur une valeur.
        /// </summary>
        /// <typeparam name="TAttribut"></typeparam>
        /// <param name="valeur"></param>
        /// <returns></returns>
        public static TAttribut TryGetAttribute<TEnum, TAttribut>(TEnum valeur) where TAttribut : Attribute
        {
            System.Reflection.MemberInfo[] ovMemInfo = typeof(TEnum).GetMember(valeur.ToString());
            if (ovMemInfo.Length > 0)
            {
                object[] ovAttributes = ovMemInfo.First().GetCustomAttributes(typeof(TAttribut), false);
                if (ovAttributes.Length > 0)
                {
                    return (TAttribut)ovAttributes.First();
                }
            }
            // On ne peut eviter le default pour une situation aussi génerique
            return default(TAttribut);
        }
    }

    /// <summary>
    /// Comparateur générique.
    /// </summary>
    /// <typeparam name="T">Type de l'objet.</typeparam>
    [Serializable]
    public class GenericComparer<T> : IComparer<T>
    {
        /// <summary>
        /// Méthode de comparaison.
        /// </summary>
        private Func<T, T, int> _methodeComparaison = null;

        /// <summary>
        /// Constucteur.
        /// </summary>
        /// <param name="methodeComparaison">La méthode de comparaison.</param>
        public GenericComparer(Func<T, T, int> methodeComparaison)
        {
            if (methodeComparaison == null)
                throw new ArgumentNullException("methodeComparaison", "La méthode de comparaison doit être spécifiée");
            this._methodeComparaison = methodeComparaison;
        }

        #region IComparer<T> Members

        /// <summary>
        /// <see cref="System.Collections.Generic.IComparer{T}.Compare"/>
        /// </summary>
        public int Compare(T x, T y)
        {
            return this._methodeComparaison(x, y);
        }

        #endregion IComparer<T> Members
    }

    /// <summary>
    /// Comparateur d'égalité générique.
    /// </summary>
    /// <typeparam name="T">Type de l'objet.</typeparam>
    [Serializable]
    public class GenericEqualityComparer<T> : IEqualityComparer<T>
    {
        /// <summary>
        /// Méthode de comparaison.
        /// </summary>
        private Func<T, T, bool> _methodeComparaison = null;

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="methodeComparaison">La méthode de comparaison.</param>
        public GenericEqualityComparer(Func<T, T, bool> methodeComparaison)
        {
            if (methodeComparaison == null)
                throw new ArgumentNullException("methodeComparaison", "La méthode de comparaison doit être spécifiée");
            this._methodeComparaison = methodeComparaison;
        }

        #region IComparer<T> Members

        /// <summary>
        /// <see cref="System.Collections.Generic.IEqualityComparer{T}.Equals"/>
        /// </summary>
        public bool Equals(T x, T y)
        {
            return this._methodeComparaison(x, y);
        }

        /// <summary>
        /// <see cref="System.Collections.Generic.IEqualityComparer{T}.GetHashCode"/>
        /// </summary>
        public int GetHashCode(T obj)
        {
            return typeof(T).GetHashCode();
        }

        #endregion IComparer<T> Members
    }
}
