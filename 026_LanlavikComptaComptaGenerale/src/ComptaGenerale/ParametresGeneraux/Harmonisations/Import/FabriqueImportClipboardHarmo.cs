/*
 * Generic base for building correspondences from clipboard lines. Construire reads the old and new
 * codes as the line's first two values and upper-cases them, and the derived factories then read
 * their own columns after them. Interagir rejects a line whose old code already appears in the
 * list and gives each accepted line its order number.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Compta.Common.LibrairiesTechniques.Import;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.Common;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Import
{
    /// <summary>
    /// Fabrique.
    /// </summary>
    /// <typeparam name="TEntiteSortie">L'entité en sortie.</typeparam>
    public class FabriqueImportClipboardHarmo<TEntiteSortie> : FabriqueClipboardBase<TEntiteSortie>
        where TEntiteSortie : CorrespondanceHarmo, new()
    {
        /// <summary>
        /// Construire l'objet de sortie.
        /// </summary>
        /// <param name="champs">Champs de la ligne courante.</param>
        /// <returns>La sortie.</returns>
        protected override BusinessResult<TEntiteSortie> Construire(string[] champs)
        {
            BusinessResult<TEntiteSortie> resultatConstruction = new BusinessResult<TEntiteSortie>();

            TEntiteSortie entiteSortie = new TEntiteSortie();

            entiteSortie.AncienCode = ObtenirValeurSuivante();
            // A null or empty code is kept as read; only a non-empty code is upper-cased, using
            // the current UI culture.
            if (!string.IsNullOrEmpty(entiteSortie.AncienCode))
            {
                entiteSortie.AncienCode = entiteSortie.AncienCode.ToUpper(System.Globalization.CultureInfo.CurrentUICulture);
            }

            entiteSortie.NouveauCode = ObtenirValeurSuivante();
            if (!string.IsNullOrEmpty(entiteSortie.NouveauCode))
            {
                entiteSortie.NouveauCode = entiteSortie.NouveauCode.ToUpper(System.Globalization.CultureInfo.CurrentUICulture);
            }

            resultatConstruction.Value = entiteSortie;
            return resultatConstruction;
        }

        /// <summary>
        /// Controle les rêgles métier après avoir créé l'instance de l'objet de sortie.
        /// </summary>
        /// <param name="entiteSortie">Les propriétés de l'objet de sortie.</param>
        /// <param name="listeEntiteSortie">La liste courante.</param>
        /// <returns>Résultat du contrôle.</returns>
        public override BusinessResult Interagir(TEntiteSortie entiteSortie, IEnumerable<TEntiteSortie> listeEntiteSortie)
        {
            BusinessResult resultatInteragir = base.Interagir(entiteSortie, listeEntiteSortie);

            if (resultatInteragir.IsSuccess)
            {
                // Compares against every entity already in the list, ignoring case, so a given old
                // code can be pasted only once.
                if (listeEntiteSortie.FirstOrDefault(entite => entite.AncienCode.Equals(entiteSortie.AncienCode, StringComparison.OrdinalIgnoreCase)) != null)
                {
                    resultatInteragir.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.HarmonisationErrors.ErreurImportAncienCodeExisteDeja");
                }

                // Ordre is set only when no error was added, so a rejected line gets no order
                // number.
                if (resultatInteragir.IsSuccess)
                {
                    // The order is the list's current count: with two entities already accepted,
                    // this one gets Ordre 2.
                    entiteSortie.Ordre = listeEntiteSortie.Count();
                }
            }

            return resultatInteragir;
        }
    }
}
