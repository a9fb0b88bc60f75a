using System;


namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Helper pour les arguments du framework .NetCore 
    /// </summary>
    /// <remarks>
    /// Le nom de la classe est mal choisie !!!!
    /// </remarks>
    public static class ArgumentHelper
    {
        /// <summary>
        /// Throw exception if object parameter is null.
        /// </summary>
        /// <param name="name">The name of the argument.</param>
        /// <param name="value">The value of the argument.</param>
        public static void CheckIsNull(string name, object value)
        {
            // The name becomes the exception's ParamName.
            if (value == null)
                throw new ArgumentNullException(name);
        }
    }
}
