using System;

namespace Lanlavik.Data
{
    /// <summary>
    /// Résultat d'une opération métier qui renvoie une valeur.
    /// </summary>
    /// <typeparam name="T">Type de la valeur.</typeparam>
    [Serializable]
    public class BusinessResult<T> : BusinessResult
    {
        /// <summary>
        /// Valeur renvoyée par l'opération.
        /// </summary>
        public T Value { get; set; }

        /// <summary>
        /// Vrai quand le résultat est un succès et que sa valeur n'est pas null.
        /// </summary>
        public bool IsSuccessAndNotNull
        {
            get { return IsSuccess && Value != null; }
        }
    }
}
