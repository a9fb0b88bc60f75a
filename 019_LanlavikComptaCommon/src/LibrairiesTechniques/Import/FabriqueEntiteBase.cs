using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.Import 
{
    /// <summary>
    /// Base for factories that turn one input object into one output entity, then let the new
    /// entity be checked against the entities already built.
    /// </summary>
    public abstract class FabriqueEntiteBase<TEntiteEntree, TEntiteSortie> : IFabriqueInteragir<TEntiteSortie>
        where TEntiteEntree : class
        where TEntiteSortie : new()
    {
        internal BusinessResult<TEntiteSortie> Construire(TEntiteEntree entiteEntree, IEnumerable<TEntiteSortie> listeSortie)
        {
            BusinessResult<TEntiteSortie> brResult = new BusinessResult<TEntiteSortie>();
            // The entity is built first; Interagir only runs when construction succeeded and
            // produced a non-null value.
            BusinessResult<TEntiteSortie> brEntiteSortie = this.Construire(entiteEntree);
            brResult.Merge(brEntiteSortie);
            if (brEntiteSortie.IsSuccess)
            {
                if (brEntiteSortie.Value != null)
                {
                    // listeSortie holds only entities accepted so far, so Interagir can check
                    // duplicates or consistency against earlier rows.
                    brResult.Merge(this.Interagir(brEntiteSortie.Value, listeSortie));
                    if (brResult.IsSuccess)
                    {
                        // The value is set only if both construction and interaction succeeded;
                        // otherwise the violations are kept but the entity is dropped.
                        brResult.Value = brEntiteSortie.Value;
                    }
                }
            }

            return brResult;
        }

        /// <summary>
        /// Méthode permettant de contruire un type <typeparam name="TEntiteSortie"/> à partir d'un type
        /// <typeparam name="TEntiteEntree"/>
        /// </summary>
        /// <param name="entiteEntree">Elément touors non null</param>
        /// <returns>Un object de type TEntiteSortie</returns>
        protected virtual BusinessResult<TEntiteSortie> Construire(TEntiteEntree entiteEntree)
        {
            // Default build ignores the input and returns a fresh TEntiteSortie.
            BusinessResult<TEntiteSortie> br = new BusinessResult<TEntiteSortie> {
                Value = new TEntiteSortie()
            };

            return br;
        }

        /// <summary>
        /// Méthode pour intéragir après la construction de l'objet. Par defaut renvoi un résultat vide.
        /// </summary>
        /// <param name="entiteSortie"></param>
        /// <param name="listeEntiteSortie"></param>
        /// <returns></returns>
        public virtual BusinessResult Interagir(TEntiteSortie entiteSortie, IEnumerable<TEntiteSortie> listeEntiteSortie)
        {
            // Default interaction adds no violation, so every built entity is accepted.
            BusinessResult brResult = new BusinessResult();
            return brResult;
        }
    }
}
