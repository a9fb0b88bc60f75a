using System;
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class UtilisateurModificateurLookupModule : UIValueLookupModule<UtilisateurModificateurLookupModule, string, LookupParamsEmpty>
    {
        /// <summary>
        /// Obtient toutes les valeurs pour le lookup.
        /// </summary>
        /// <returns>Une liste contenant toutes les valeurs du lookup.</returns>
        protected override IEnumerable<string> LoadValues()
        {
            BusinessResult result;

            // The list is returned even when result reports a failure, unless ThrowBusinessResult
            // throws.
            var listeModificateur = InstanceFor<UtilisateurModificateurDataProvider>(UtilisateurModificateurDataProvider.DataProviderDescription).ObtenirListeModificateur(out result);
            ThrowBusinessResult(result);

            return listeModificateur;
        }

        /// <summary>
        /// Méthode appelée lorsque l'utilisateur a saisi une valeur non listée.
        /// </summary>
        /// <param name="text">Valeur spécifié par l'utilisateur.</param>
        /// <returns>La nouvelle valeur à afficher dans la zone de texte à propos du lookup.</returns>
        protected override string UnknownValueToNewValue(string text)
        {
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Typed text loses its accents and is uppercased with the UI culture, so a value
                // that is not listed is normalised the same way as the listed ones.
                return StringHelperBrameRio.WithoutAccent(text).ToUpper(CultureInfo.CurrentUICulture);
            }

            // Null, empty or whitespace text is returned unchanged.
            return text;
        }
    }
}
