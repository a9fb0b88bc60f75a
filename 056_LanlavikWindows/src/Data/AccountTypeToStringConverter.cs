using System;
using System.Globalization;
using System.Windows.Data;
using Lanlavik.Data.Messaging;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Convertisseur pour affichage du type de compte mail
    /// </summary>
    public sealed class AccountTypeToStringConverter : IValueConverter
    {
        #region Methods

        /// <summary>
        /// Convertit un type de compte mail en libellé
        /// </summary>
        /// <param name="value">la valeur à convertir</param>
        /// <param name="targetType">le type de destination</param>
        /// <param name="parameter">le paramètre déclaré dans le xaml</param>
        /// <param name="culture">la culture</param>
        /// <returns>le libellé du type de compte</returns>
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            String ret = String.Empty;
            // The value must be a boxed AccountType; a null or any other type gives an empty
            // string.
            if (value != null && value is AccountType)
            {
                // Only Mapi has its own label; every other AccountType value is shown with the
                // SMTP label.
                ret = (AccountType)value == AccountType.MAPI ? Lanlavik.FrameworkResources.Instance.GetString("Messaging.MessagingParameterSettings.MapiAccountType") : Lanlavik.FrameworkResources.Instance.GetString("Messaging.MessagingParameterSettings.SmtpAccountType");
            }
            return ret;
        }

        /// <summary>
        /// Non supporté
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException">Ce convertisseur ne supporte pas la conversion inverse</exception>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The converter is display-only, so it can only be used with one-way bindings.
            throw new NotImplementedException();
        }

        #endregion
    }
}
