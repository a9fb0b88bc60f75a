/*
 * Carries three settable values together, with no logic or validation of its own.
 */
using System.Collections.Generic;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    public class PreferenceInfosDroits
    {
        public CO_PrefGenerale PrefGenerale { get; set; }
        public CO_PrefTransfPS PrefTransfPS { get; set; }
        /// <summary>
        /// Not initialised here, so it is null until assigned; check before enumerating.
        /// </summary>
        public List<MasqueSaisieEcriture> ListeMasqueAccessibleSaisieEcriture { get; set; }
    }
}
