namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIControls
{
    using System;
    using System.Windows.Data;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
    using System.Globalization;

    /// <summary>
    /// Class to manage the code activité formating. Based on the Compte analytique's one.
    /// </summary>
    public sealed class CodeActiviteFormatConverter : IValueConverter
    {
        /// <summary>
        /// Default constructor of the Compte analytique's Format Converter
        /// </summary>
        public CodeActiviteFormatConverter()
        {
        }

        /// <summary>
        /// Convert the value to a compte analytique string formated for display into grids
        /// </summary>
        /// <param name="value">A Compte analytique instance of ICodeActivite </param>
        /// <param name="targetType">NULL</param>
        /// <param name="parameter">
        /// CompteFormat string of the Compte analytique be displayed.  
        /// Format string is containing the following:
        /// {0}: ToutLeCompte
        /// {0:C}: Code
        /// {0:D}: Decoupe avec séparateur
        /// If Null applied the default global formatting.
        /// </param>
        /// <param name="culture">NULL</param>
        /// <returns>A string containing a compte analytique text structure</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Values that are neither a string nor an ICodeActivite, including null, display as an
            // empty string.
            string result = string.Empty;
            string format = "{0}";

            // A non-string parameter is ignored, and the whole-code format "{0}" is used.
            if (parameter != null && parameter is string)
            {
                format = (string)parameter;
            }

            if (value is string)
            {
                // The custom provider splits a string into code and découpe before formatting, so
                // raw strings and ICodeActivite instances display the same way.
                result = string.Format(new CodeActiviteFormatProvider(), format, (string)value);
            }
            else if (value is ICodeActivite)
            {
                result = string.Format(new CodeActiviteFormatProvider(), format, CodeActiviteRules.AssemblerCodeActivite((ICodeActivite)value));
            }

            return result;
        }

        /// <summary>
        /// Not implemented
        /// </summary>
        /// <param name="value">NULL</param>
        /// <param name="targetType">NULL</param>
        /// <param name="parameter">NULL</param>
        /// <param name="culture">NULL</param>
        /// <returns>NULL</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }



    /// <summary>
    /// Classe d'assistance pour le format du code activité 
    /// </summary>
    public class CodeActiviteFormatProvider :
            IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// Part de l'interface IFormatProvider permettant le formatage d'un type ICodeActivite
        /// </summary>
        /// <param name="formatType">le type de format demandé</param>
        /// <returns>Ce formateur, si le type demandé est ICustomFormatter. Sinon, null.</returns>
        public object GetFormat(Type formatType)
        {
            // string.Format asks for ICustomFormatter, so returning this routes every placeholder
            // through Format below.
            if (formatType == typeof(ICustomFormatter))
            {
                return this;
            }
            return null;
        }

        /// <summary>
        /// Retoune le formatage de l'objet à afficher dans la grille lorsqu'il s'agit d'un ICodeActivite 
        /// </summary>
        /// <param name="format">
        /// Chaîne de format à appliquer:
        /// (vide): Code avec son séparateur s'il y a lieu
        /// C: Code
        /// D: Découpe avec son séparateur s'il y a lieu
        /// S'il la chaine de format est vide ou invalide, on aplique le format défaut.
        /// </param>
        /// <param name="arg">Le ICodeActivité à formater</param>
        /// <param name="formatProvider">Le formateur</param>
        /// <returns>La chaine formatée</returns>
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            // Returning null from a custom formatter makes string.Format fall back to the
            // argument's default formatting. This covers null arguments, other types and an empty
            // code.
            if (arg != null)
            {
                ICodeActivite codeActivite = null;

                if (arg is ICodeActivite)
                {
                    codeActivite = (ICodeActivite)arg;
                }
                else if (arg is string)
                {
                    codeActivite = CodeActiviteRules.DecouperCodeActivite((string)arg);
                }

                if ((codeActivite != null) && (!string.IsNullOrEmpty(codeActivite.Code)))
                {
                    // The code is right-padded to TAILLECODE and the separator plus découpe are
                    // left-padded to TAILLEDECOUPE + 1 (the +1 is for the separator) so entries
                    // line up in grid columns. Longer values are not truncated.
                    string result = codeActivite.Code.PadRight(CodeActiviteRules.TAILLECODE);
                    if (!string.IsNullOrEmpty(codeActivite.Decoupe))
                    {
                        result = result + (CodeActiviteRules.SEPARATEURDECOUPE + codeActivite.Decoupe).PadLeft(CodeActiviteRules.TAILLEDECOUPE + 1);
                    }

                    // "C" and "D" replace the padded default. Any other format string, empty
                    // included, keeps it.
                    switch (format)
                    {
                        case "C":
                            result = codeActivite.Code;
                            break;
                        case "D":
                            // "D" gives an empty string when there is no découpe, never a bare
                            // separator.
                            result = (!string.IsNullOrEmpty(codeActivite.Decoupe)) ? CodeActiviteRules.SEPARATEURDECOUPE + codeActivite.Decoupe : string.Empty;
                            break;
                        default:
                            break;
                    }

                    return result;
                }
            }
            return null;
        }
    }
}
