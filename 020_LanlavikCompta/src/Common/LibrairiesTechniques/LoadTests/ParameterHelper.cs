using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Lanlavik;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.LoadTests
{
    /// <summary>
    /// Gestion des verifications des paramètres passés aux méthodes appelées depuis le client.
    /// </summary>
    public static class ParameterHelper
    {
        /// <summary>
        /// Vérifie la nullité du paramètre
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        private static bool InternalCheckNullParameter(object parameter)
        {
            // "Filled" means not null, not "", not Guid.Empty, and not an enum value named
            // "undefined" in any case; other values, including 0, pass.
            if (parameter == null)
            {
                return false;
            }
            else if (parameter is string && object.Equals(parameter, string.Empty))
            {
                return false;
            }
            else if (parameter is Guid && ((Guid)parameter) == Guid.Empty)
            {
                return false;
            }
            else if (parameter is Enum && Convert.ToString(parameter, System.Globalization.CultureInfo.CurrentCulture).ToLower(System.Globalization.CultureInfo.CurrentCulture).Equals("undefined", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Vérifie la nullité du paramètre passé en paramétre.
        /// </summary>
        /// <param name="parameter">Valeur du paramètre à tester.</param>
        /// <param name="parameterName">Nom du paramètre à afficher lorsuqu'il n'est pas indiqué.</param>
        public static void CheckNullParameter(object parameter, string parameterName)
        {
            if (!ParameterHelper.InternalCheckNullParameter(parameter))
            {
                throw new ArgumentNullException(
                        string.Format(                        
                            System.Globalization.CultureInfo.CurrentCulture
                            , ApplicationResources.Instance.GetString("Common.Message.NullParameterError")
                            , new[] { parameterName }
                ));
            }
        }

        /// <summary>
        /// Vérifie si toutes les valeurs de paramètres sont nulles
        /// </summary>
        /// <param name="parameter1">Valeur de la première variable</param>
        /// <param name="parameterName1">Nom de la première variable</param>
        /// <param name="parameter2">Valeur de la seconde variable</param>
        /// <param name="parameterName2">Nom de la seconde variable</param>
        public static void CheckNullAllParameters(object parameter1, string parameterName1, object parameter2, string parameterName2)
        {
            // This throws only when both values are unfilled; one filled value is enough.
            if (!ParameterHelper.InternalCheckNullParameter(parameter1) && !ParameterHelper.InternalCheckNullParameter(parameter2))
            {
                throw new ArgumentNullException(
                    string.Format(
                        System.Globalization.CultureInfo.CurrentCulture
                        , ApplicationResources.Instance.GetString("Common.Message.NullParametersError")
                        , new[] { parameterName1, parameterName2 }
                ));
            }
        }

        /// <summary>
        /// Vérifie si toutes les valeurs de paramètres sont nulles
        /// </summary>
        /// <param name="parameters">Dictionnaire de paramètres</param>
        public static void CheckNullAllParameters(Dictionary<string, object> parameters)
        {
            bool valueFound = false;
            // An empty dictionary finds no value and therefore throws, with an empty name list.
            foreach (KeyValuePair<string, object> item in parameters)
            {
                if (ParameterHelper.InternalCheckNullParameter(item.Value))
                {
                    valueFound = true;
                    break;
                }
            }

            if (!valueFound)
            {
                throw new ArgumentNullException(
                    string.Format(
                        System.Globalization.CultureInfo.CurrentCulture
                        , ApplicationResources.Instance.GetString("Common.Message.NullAllParametersError")
                        , new[] { string.Join(", ", new List<string>(parameters.Keys).ToArray()) }
                ));
            }
        }
    }
}
