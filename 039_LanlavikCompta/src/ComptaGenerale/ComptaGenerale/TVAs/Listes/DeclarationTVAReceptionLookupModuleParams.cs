#region

using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using System.Collections.Generic;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes
{
    /// <summary>
    /// Classe représentant les paramètres passés au lookup module <see cref="DeclarationTVAReceptionLookupModule"/>
    /// </summary>
    public class DeclarationTVAReceptionLookupModuleParams : DeclarationTVALookupModuleParams
    {
        /// <summary>
        /// Liste des déclarations à afficher
        /// </summary>
        public List<DeclarationTVAEchangesPrest> ListeDeclarationTva { get; set; }

        /// <summary>
        /// Liste des déclarations pré-selectionnées dans le lookup
        /// </summary>
        public List<DeclarationTVAEchangesPrest> ListeSelectionInitiale { get; set; }
    }
}
