/*
 * Supplies the choices for a model-entry category, which is a plain string. It asks
 * EcritureModeleDescDataProvider for the categories of the dossier held by the default
 * EntreeComptaUIContext and removes blank ones. Any typed text is accepted as a new category.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;
using Lanlavik.Compta.Common;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes
{
    /// <summary>
    /// Lookup module pour le type string représentant la catégorie d'un modèle d'écriture
    /// </summary>
    public class CategorieModeleEcriLookupModule : Lanlavik.Windows.Lookups.UIValueLookupModule<CategorieModeleEcriLookupModule, string, ParamsEcriModeleCategorie>
    {
        protected override IEnumerable<string> LoadValues()
        {
            var result = InstanceFor<EcritureModeleDescDataProvider>(EcritureModeleDescDataProvider.Description).ObtientCategories(Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
            // Null, empty and whitespace-only categories are filtered out, so the list shows no
            // blank entry; for example ["Achats", "", "  "] yields only "Achats".
            return (result.Where(categorie => string.IsNullOrWhiteSpace(categorie) == false)); 
        }

        /// <summary>
        /// Text that matches none of the loaded values becomes the new value unchanged, so a user
        /// can type a category that does not exist yet.
        /// </summary>
        protected override string UnknownValueToNewValue(string text)
        {
            return text;
        }
    }
}
