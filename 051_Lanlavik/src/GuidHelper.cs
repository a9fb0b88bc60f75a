using System;
using System.Collections.Generic;



namespace Lanlavik
{
    /// <summary>
    /// Guid comparison helpers in which a null Guid? counts as Guid.Empty.
    /// </summary>
    public static class GuidHelper
    {

        /// <summary>
        /// Permet de savoir si 2 Guid nullables sont identiques (null est considéré comme Guid.Empty)
        /// </summary>
        /// <returns>Resultat de la comparaison</returns>
        public static bool IsEqual(this Guid? value1, Guid? value2)
        {
            // GetValueOrDefault turns null into Guid.Empty, so IsEqual(null, Guid.Empty) is true
            // and two nulls are equal.
            return value1.GetValueOrDefault().Equals(value2.GetValueOrDefault());
        }

        /// <summary>
        /// Permet de savoir si 2 Guid sont identiques
        /// </summary>
        /// <returns>Resultat de la comparaison</returns>
        public static bool IsEqual(this Guid value1, Guid value2)
        {
            return value1.Equals(value2);
        }

        /// <summary>
        /// Permet de savoir si 2 Guid dont le second est nullable sont égaux
        /// </summary>
        /// <returns>Resultat de la comparaison</returns>
        public static bool IsEqual(this Guid value1, Guid? value2)
        {
            // A null second value counts as Guid.Empty, so IsEqual(Guid.Empty, null) is true.
            return value1.Equals(value2.GetValueOrDefault());
        }

        /// <summary>
        /// Permet de savoir si 2 Guid dont le premier est nullable sont égaux
        /// </summary>
        /// <returns>Resultat de la comparaison</returns>
        public static bool IsEqual(this Guid? value1, Guid value2)
        {
            return value1.GetValueOrDefault().Equals(value2);
        }

        /// <summary>
        /// Indique si le Guid est null ou égal à Guid.Empty
        /// </summary>
        /// <param name="value">Guid à tester</param>
        /// <returns>True si le Guid est null ou vide</returns>
        public static bool IsNullOrEmpty([ValidatedNotNull] this Guid? value)
        {
            // Nullable Equals compares the held value, so a Guid? holding Guid.Empty counts as
            // empty, just like null.
            if (value == null || value.Equals(Guid.Empty))
                return true;
            return false;
        }

        /// <summary>
        /// Indique si le Guid est égal à Guid.Empty
        /// </summary>
        /// <param name="value">Guid à tester</param>
        /// <returns>True si le Guid est vide</returns>
        public static bool IsNullOrEmpty([ValidatedNotNull] this Guid value)
        {
            // A non-nullable Guid is never null, so only Guid.Empty returns true.
            if (value.Equals(Guid.Empty))
                return true;
            return false;
        }

        /// <summary>
        /// Indique si le Guid est renseigné (ni null ni égal à Guid.Empty)
        /// </summary>
        /// <param name="value">Guid à tester</param>
        /// <returns>True si le Guid est renseigné</returns>
        public static bool IsNotNullOrEmpty(this Guid? value)
        {
            return !value.IsNullOrEmpty();
        }

        /// <summary>
        /// Indique si le Guid est différent de Guid.Empty
        /// </summary>
        /// <param name="value">Guid à tester</param>
        /// <returns>True si le Guid n'est pas vide</returns>
        public static bool IsNotNullOrEmpty(this Guid value)
        {
            return !value.IsNullOrEmpty();
        }
    }
}
