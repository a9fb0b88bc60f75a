/*
 * Holds address rules: an equality test between two addresses that handles nulls and checks field
 * by field, and a parser that splits a street line into its house number, its repetition suffix
 * and the street text.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
  using System;
  using System.Text;

  public static class AdressesRules
  {
    /// <summary>
    /// True when both addresses are null, or when both exist and every listed field matches. One
    /// null and one non-null address gives false.
    /// </summary>
    public static bool CompareAdresse(Adresse adresse1, Adresse adresse2)
    {
      return adresse1 == null && adresse2 == null ||
        adresse1 != null && adresse2 != null && adresse1.LibelleAdresse == adresse2.LibelleAdresse && adresse1.Complement == adresse2.Complement &&
        adresse1.Commune == adresse2.Commune && adresse1.CodePostal == adresse2.CodePostal && adresse1.CodePostalBureauDistrib == adresse2.CodePostalBureauDistrib &&
        adresse1.CodeInseeCommune == adresse2.CodeInseeCommune && adresse1.BoitePostale == adresse2.BoitePostale && adresse1.Cedex == adresse2.Cedex &&
        adresse1.CommuneBureauDistrib == adresse2.CommuneBureauDistrib && adresse1.Departement == adresse2.Departement && adresse1.Pays == adresse2.Pays &&
        adresse1.Province == adresse2.Province;
    }

    public static void ExtraitInformationsAdresse(string adresse, out string numero, out string extension, out string rue)
    {
      numero = String.Empty;
      extension = String.Empty;
      rue = String.Empty;

      string value = adresse;

      if (!String.IsNullOrEmpty(value))
      {
        value = value.Trim();
      }

      if (!String.IsNullOrEmpty(value))
      {
        int length = value.Length;
        int index = 0;
        var loop = true;
        StringBuilder sb = new StringBuilder();

        // Collects only the leading digits. An address that starts with a letter leaves numero
        // empty and goes whole into rue.
        while (index < length && loop)
        {
          if (value[index] >= '0' && value[index] <= '9')
          {
            sb.Append(value[index]);
            index++;
          }
          else
          {
            loop = false;
          }
        }

        numero = sb.ToString();

        // A line made only of digits stops here and leaves rue empty.
        if (index < length)
        {
          // Only one space is skipped, so "12 bis rue X" and "12bis rue X" both give numero "12",
          // extension "Bis" and rue "rue X".
          if (value[index] == ' ')
          {
            index++;
          }

          // A suffix matches only when a space follows it. A line ending in "12 bis" therefore
          // leaves extension empty and sets rue to "bis".
          if (value.Length >= index + 4)
          {
            var extensionValue = value.Substring(index, 4);

            if (String.Equals(extensionValue, "bis ", StringComparison.OrdinalIgnoreCase))
            {
              extension = "Bis";
              index += 4;
            }
            else if (String.Equals(extensionValue, "ter ", StringComparison.OrdinalIgnoreCase))
            {
              extension = "Ter";
              index += 4;
            }
            else if (String.Equals(extensionValue, "qua ", StringComparison.OrdinalIgnoreCase))
            {
              extension = "Qua";
              index += 4;
            }
            else if (String.Equals(extensionValue, "qui ", StringComparison.OrdinalIgnoreCase))
            {
              extension = "Qui";
              index += 4;
            }
          }

          // This is checked at the same position as the short suffixes, because "quat" matches
          // none of them.
          if (value.Length >= index + 7)
          {
            if (String.Equals(value.Substring(index, 7), "quater ", StringComparison.OrdinalIgnoreCase))
            {
              extension = "Quater";
              index += 7;
            }
          }

          rue = value.Substring(index, length - index);
        }
      }
    }
  }
}
