using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Récupération de la liste des domaines destinataires.
    /// </summary>
    public class DomaineDestinataireLookupModule : UIValueLookupModule<DomaineDestinataireLookupModule, int, LookupParamsEmpty>
    {
        /// <summary>Load from business the available values.</summary>
        /// <returns>All available values.</returns>
        protected override IEnumerable<int> LoadValues()
        {
            // Any error reported by the data provider is raised at once, so no values are returned
            // after a failed load.
            var resultat = DomaineDestinataireDataProvider.Instance.ObtenirListeDestinaitre(out var br);
            ThrowBusinessResult(br);
            return resultat;
        }

        /// <summary>
        /// Convert un text vers value
        /// </summary>
        /// <param name="text">texte saisi</param>
        /// <returns>valeur entière, 0 si le texte n'est pas un nombre</returns>
        protected override int UnknownValueToNewValue(string text)
        {
            // Text that is not an integer leaves the value at 0, so invalid input becomes 0
            // instead of raising an error.
            int.TryParse(text.Trim(), out int re);
            return re;
        }
    }
}
