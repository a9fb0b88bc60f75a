/*
 * Formats phone numbers for String.Format by acting as both the format provider and the custom
 * formatter, so it only works when passed as the provider. Digits are grouped in pairs counted
 * from the right, and a slash-separated list is formatted one number at a time.
 */
namespace Lanlavik.CFGIP.General
{
  using System;
  using System.Text;

  public class MiseEnFormeTelephone : IFormatProvider, ICustomFormatter
  {
    public object GetFormat(Type formatType)
    {
      if (formatType == typeof(ICustomFormatter))
      {
        return this;
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// Walks right to left, inserting each character at the front with a space before every second
    /// one. "0123456789" gives "01 23 45 67 89" and "12345" gives "1 23 45". The input must not be
    /// empty, because the last character is read first.
    /// </summary>
    private string DecoupeNumero(string numero)
    {
      bool flag = false;
      StringBuilder sb = new StringBuilder();
      sb.Append(numero[numero.Length - 1]);

      for (int i = numero.Length - 2; i >= 0; i--)
      {
        if (flag)
        {
          sb.Insert(0, " ");
        }

        sb.Insert(0, numero[i]);
        flag = !flag;
      }

      return sb.ToString();
    }

    public string Format(string format, object arg, IFormatProvider formatProvider)
    {
      if (!this.Equals(formatProvider))
      {
        return null;
      }

      if (String.IsNullOrEmpty(format))
      {
        format = "telephone";
      }

      if (arg == null)
      {
        return String.Empty;
      }

      string texte = arg.ToString();

      if (String.IsNullOrEmpty(texte))
      {
        return String.Empty;
      }

      format = format.ToLower(System.Globalization.CultureInfo.CurrentCulture);

      string[] numeros;

      switch (format)
      {
        case "telephone":
        case "fax":
          return this.DecoupeNumero(texte);

        case "multitelephoneseparateurslash":
          numeros = texte.Split('/');
          StringBuilder sb = new StringBuilder();

          foreach (var numero in numeros)
          {
            if (!String.IsNullOrEmpty(numero.Trim()))
            {
              if (sb.Length > 0)
              {
                // Each kept number is inserted at the front, so the output lists the numbers in
                // reverse order: "0102/0304" gives "03 04 / 01 02".
                sb.Insert(0, " / ");
              }

              sb.Insert(0, this.DecoupeNumero(numero.Trim()));
            }
          }

          return sb.ToString();

        default:
          throw new FormatException(String.Format(System.Globalization.CultureInfo.CurrentCulture, "The '{0}' format specifier is not supported.", format));
      }
    }
  }
}
