using System.Collections.Generic;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences
{
    /// <summary>
    /// Regles associées aux préférences des formats des pièces/libelles
    /// </summary>
    public static class PreferenceFormatRules
    {
        /// <summary>
        /// Méthode vérifiant si la valeur donnée appartient à la liste des formats possibles
        /// </summary>
        /// <param name="clef">La clef de ressource du format</param>
        /// <returns>true : si la valeur est autorisée, false sinon</returns>
        public static bool EstFormatNbAppli(string clef)
        {
            // Allowed keys are rebuilt from the enum's resource strings on each call, so new enum
            // values are accepted automatically.
            List<string> formatNbAutorises = new List<string>();

            foreach (TypePrefGeneraleNombreFormat value in System.Enum.GetValues(typeof(TypePrefGeneraleNombreFormat)))
            {
                formatNbAutorises.Add(value.GetResourceString());
            }

            // The comparison is ordinal and case-sensitive; a null key returns false.
            return formatNbAutorises.Contains(clef);
        }


        /// <summary>
        /// Méthode permettant de récupérer le nom du format à partir de valeur contenue dans la préférence.
        /// </summary>
        /// <param name="valeurPref">La valeur contenue dans la préférence.</param>
        /// <returns>Le formatLibelle correspondant.</returns>
			public static string ObtenirFormatLibelleDepuisPref(int? valeurPref)
			{
				string formatLibelle = "";
				// The range check relies on PremiereMajuscule being the highest value of the enum;
				// out-of-range or null input returns an empty string.
				if (valeurPref.HasValue
						&& valeurPref >= 0
						&& valeurPref <= (int)TypePrefGeneraleLibelleFormat.PremiereMajuscule)
				{
					// An in-range value with no case below also leaves the result empty.
					switch ((TypePrefGeneraleLibelleFormat)valeurPref.Value)
					{
						case TypePrefGeneraleLibelleFormat.Majuscule:
							{
								formatLibelle = "A";
								break;
							}
						case TypePrefGeneraleLibelleFormat.Minuscule:
							{
								formatLibelle = "a";
								break;
							}
						case TypePrefGeneraleLibelleFormat.AminusculeUnMajus:
							{
								formatLibelle = "Aa";
								break;
							}
						case TypePrefGeneraleLibelleFormat.PremiereMajuscule:
							{
								formatLibelle = "Aa A";
								break;
							}
					}
				}

				return formatLibelle;
			}
    }
}
