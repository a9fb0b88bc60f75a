using System.Collections.Generic;
using System.Linq;



using Lanlavik.Compta.Common.LibrairiesTechniques.Import;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Import
{
    /// <summary>
    /// Classe pour l'import.
    /// </summary>
    /// <typeparam name="TEntiteEntree">Type de l'entité d'entrée.</typeparam>
    /// <typeparam name="TEntiteSortie">Type de l'entité de sortie.</typeparam>
    public abstract class FabriqueImportDossierHarmo<TEntiteEntree, TEntiteSortie> : FabriqueEntiteBase<TEntiteEntree, TEntiteSortie>
    where TEntiteEntree : class
    where TEntiteSortie : CorrespondanceHarmo, new()
    {
        /// <summary>
        /// Controle les rêgles métier après avoir créé l'instance de l'objet de sortie.
        /// </summary>
        /// <param name="entiteSortie">Les propriétés de l'objet de sortie.</param>
        /// <param name="listeEntiteSortie">La liste courante.</param>
        /// <returns>Résultat du contrôle.</returns>
        public override BusinessResult Interagir(TEntiteSortie entiteSortie, IEnumerable<TEntiteSortie> listeEntiteSortie)
        {
            // Base class for entries built from the file's own records. Unlike pasted rows, there
            // is no duplicate old-code check here, since each record in the file supplies its own
            // code.
            BusinessResult resultatInteragir = base.Interagir(entiteSortie, listeEntiteSortie);

            if (resultatInteragir.IsSuccess)
            {
                // The order is the count of entries already accepted, which keeps the records in
                // their source sequence starting at 0.
                entiteSortie.Ordre = listeEntiteSortie.Count();
            }

            return resultatInteragir;
        }
    }
}
