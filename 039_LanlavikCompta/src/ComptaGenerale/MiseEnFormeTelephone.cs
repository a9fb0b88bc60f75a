/*
 * Formats phone numbers through String.Format: GetFormat returns this object as the
 * ICustomFormatter, and Format picks a layout from the specifier (empty means "telephone") before
 * handing each number to DecoupeNumero, which splits its characters into pairs counted from the
 * right.
 */
namespace Lanlavik.Compta.ComptaGenerale
{
    using System;

    public class MiseEnFormeTelephone : IFormatProvider, ICustomFormatter
    {
       public object GetFormat(Type formatType)
        {
            if (formatType == typeof(ICustomFormatter))
                return this;

            return null;
        }

        /// <summary>
        /// Works backwards from the last character and inserts a space before every second one. For
        /// example, "0123456789" gives "01 23 45 67 89" and "12345" gives "1 23 45". The caller
        /// must pass a non-empty string.
        /// </summary>
        private static string DecoupeNumero(string numero)
        {
            bool alterne = false;
            System.Text.StringBuilder sbNumero = new System.Text.StringBuilder();

            sbNumero.Append(numero[numero.Length - 1]);
            for (int i = numero.Length - 2; i >= 0; i--)
            {
                if (alterne)
                    sbNumero.Insert(0, " ");

                sbNumero.Insert(0, numero[i]);
                alterne = !alterne;
            }

            return sbNumero.ToString();
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            // Returns null when called with a different provider, so this formatter only acts when
            // it is the provider itself.
            if (!this.Equals(formatProvider))
                return null;

            if (String.IsNullOrEmpty(format))
                format = "telephone";

            if (arg == null)
                return String.Empty;

            string sRetour = arg.ToString();
            if (String.IsNullOrEmpty(sRetour))
                return String.Empty;

            format = format.ToLower(System.Globalization.CultureInfo.CurrentCulture);
            switch (format)
            {
                case "telephone":
                case "fax":
                    return MiseEnFormeTelephone.DecoupeNumero(sRetour);
                // Splits on '/' and skips blank pieces. Each trimmed number is grouped in pairs,
                // and the results are joined with " / ".
                case "multitelephoneseparateurslash":

                    string [] numeros = sRetour.Split('/');
                    System.Text.StringBuilder sbRetour = new System.Text.StringBuilder();
                    
                    foreach (string item in numeros)
                    {
                        if (!String.IsNullOrEmpty(item.Trim()))
                        {
                            if (sbRetour.Length > 0)
                                sbRetour.Append(" / ");

                            sbRetour.Append(MiseEnFormeTelephone.DecoupeNumero(item.Trim()));
                        }
                    }

                    return sbRetour.ToString();

                default:
                    throw new FormatException(String.Format(System.Globalization.CultureInfo.CurrentCulture, "The '{0}' format specifier is not supported.", format));
            }
        }
    }
}
