using System;

namespace Lanlavik
{
    /// <summary>
    /// Extension méthode pour les types nullables
    /// </summary>
    public static class NullableExtensions
    {
        #region Nullable<System.DateTime>

        /// <summary>
        /// Affiche la date en fonction du provider (format)
        /// </summary>
        /// <param name="value">La date</param>
        /// <param name="provider">IFormatProvider</param>
        /// <returns>La date en chaine</returns>
        public static string ToString(this System.DateTime? value, IFormatProvider provider)
        {
            // All four overloads share one rule: a null value gives the nullable's own ToString,
            // an empty string, and the provider is ignored.
            string ret;
            if (value.HasValue)
            {
                ret = value.Value.ToString(provider);
            }
            else
            {
                ret = value.ToString();
            }

            return ret;
        }

        #endregion

        #region System.Guid?

        /// <summary>
        /// Affiche le guid en fonction du provider (format)
        /// </summary>
        /// <param name="value">Le guid</param>
        /// <param name="format">Le format du guid</param>
        /// <param name="provider">IFormatProvider</param>
        /// <returns>Le guid en chaine</returns>
        public static string ToString(this System.Guid? value, string format, IFormatProvider provider)
        {
            string ret;
            if (value.HasValue)
            {
                ret = value.Value.ToString(format, provider);
            }
            else
            {
                ret = value.ToString();
            }

            return ret;
        }

        #endregion

        #region System.Decimal?

        /// <summary>
        /// Affiche le decimal en fonction du provider (format)
        /// </summary>
        /// <param name="value">Le decimal</param>
        /// <param name="provider">IFormatProvider</param>
        /// <returns>Le decimal en chaine</returns>
        public static string ToString(this System.Decimal? value, IFormatProvider provider)
        {
            string ret;
            if (value.HasValue)
            {
                ret = value.Value.ToString(provider);
            }
            else
            {
                ret = value.ToString();
            }

            return ret;
        }

        #endregion

        #region System.Int32?

        /// <summary>
        /// Affiche le int en fonction du provider (format)
        /// </summary>
        /// <param name="value">Le int</param>
        /// <param name="provider">IFormatProvider</param>
        /// <returns>Le Int en chaine</returns>
        public static string ToString(this System.Int32? value, IFormatProvider provider)
        {
            string ret;
            if (value.HasValue)
            {
                ret = value.Value.ToString(provider);
            }
            else
            {
                ret = value.ToString();
            }

            return ret;
        }

        #endregion
    }
}
