using System;
using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.Import
{
    /// <summary>
    /// Builds a list of entities from a list of objects, one factory call per input object.
    /// </summary>
    public static class ImportEntiteHelper
    {
        /// <summary>
        /// Méthode interne pour construire un object à partir d'une liste d'objet via une fabrique
        /// </summary>
        /// <typeparam name="TEntiteEntree">Object source</typeparam>
        /// <typeparam name="TEntiteSortie">Object sortie</typeparam>
        /// <param name="fabrique">Entité d'interaction permettant de construire un TEntiteSortie</param>
        /// <param name="listeEntree">Liste d'objet en entrée</param>
        /// <returns>Liste d'objet sortie</returns>
        private static BusinessResult<IEnumerable<TEntiteSortie>> Construire<TEntiteEntree, TEntiteSortie>(FabriqueEntiteBase<TEntiteEntree, TEntiteSortie> fabrique, IEnumerable<TEntiteEntree> listeEntree)
            where TEntiteEntree : class
            where TEntiteSortie : new()
        {
            BusinessResult<IEnumerable<TEntiteSortie>> brResult = new BusinessResult<IEnumerable<TEntiteSortie>>();
            List<TEntiteSortie> resultat = new List<TEntiteSortie>();
            // For a null or empty input, Value stays unset rather than becoming an empty list,
            // unlike the clipboard import.
            if (!listeEntree.IsNullOrEmpty())
            {
                foreach (TEntiteEntree entite in listeEntree)
                {
                    BusinessResult<TEntiteSortie> br = fabrique.Construire(entite, resultat);
                    brResult.Merge(br);
                    // This tests the merged result, not this item: after the first failure no
                    // later entity is added, though later items are still built and their
                    // violations collected.
                    if (brResult.IsSuccess)
                    {
                        if (br.Value != null)
                        {
                            resultat.Add(br.Value);
                        }
                    } 
                }

                // The list is returned even after a failure, holding only the entities accepted
                // before it.
                brResult.Value = resultat;
            }

            return brResult;
        }

        #region Methodes

        /// <summary>
        /// Méthode permettant d'importer une liste objet en fonction d'un delegate
        /// </summary>
        /// <typeparam name="TEntiteEntree">Entité entrée</typeparam>
        /// <typeparam name="TEntiteSortie">Entité sortie</typeparam>
        /// <param name="liste">Liste entité entrée</param>
        /// <param name="delegateConstruire">Delegation de construction TEntiteEntree => TEntiteSortie</param>
        /// <returns></returns>
        public static BusinessResult<IEnumerable<TEntiteSortie>> Importer<TEntiteEntree, TEntiteSortie>(IEnumerable<TEntiteEntree> liste, Func<TEntiteEntree, BusinessResult<TEntiteSortie>> delegateConstruire)
            where TEntiteEntree : class
            where TEntiteSortie : new()
        {
            return Construire<TEntiteEntree, TEntiteSortie>(new FabriqueEntiteDelegate<TEntiteEntree, TEntiteSortie>(delegateConstruire), liste);
        }

        /// <summary>
        /// Méthode permettant d'importer une liste objet au moyen d'une fabrique
        /// </summary>
        /// <typeparam name="TEntiteEntree">Entité entrée</typeparam>
        /// <typeparam name="TEntiteSortie">Entité sortie</typeparam>
        /// <param name="fabrique">Fabrique pour importer</param>
        /// <param name="liste">Liste entité entrée</param>
        /// <returns></returns>
        public static BusinessResult<IEnumerable<TEntiteSortie>> Importer<TEntiteEntree, TEntiteSortie>(FabriqueEntiteBase<TEntiteEntree, TEntiteSortie> fabrique, IEnumerable<TEntiteEntree> liste)
            where TEntiteEntree : class
            where TEntiteSortie : new()
        {
            return Construire<TEntiteEntree, TEntiteSortie>(fabrique, liste);
        }
        #endregion
    }
}
