using System.Collections.Generic;
using Lanlavik.CFGIP.General.Parametres.Droits;

namespace Lanlavik.CFGIP.General.Rules.Parametres.Droits
{
    /// <summary>
    /// Comparateur spécifique pour les fonctionnalités
    /// </summary>
    public sealed class FonctionnalitesComparer : IComparer<Fonctionnalite>
    {
        /// <summary>
        /// Methode utilisé pour la comparaison entre 2 fonctionnalité 
        /// </summary>
        /// <param name="x">La 1ere <see cref="Fonctionnalite"/> servant de base a comparaison</param>
        /// <param name="y">La 2eme <see cref="Fonctionnalite"/> a comparer</param>
        /// <returns> Retourne -1 si x precede y , 0 si ils ont la meme ordre, ou 1 si x a un ordre d'affichage supperieur a y</returns>
        int IComparer<Fonctionnalite>.Compare(Fonctionnalite x, Fonctionnalite y)
        {
            // A null on either side always sorts first, even when both are null, so Compare(null,
            // null) returns -1 rather than 0.
            if (x == null || y == null || x.OrdreAffichage < y.OrdreAffichage)
            {
                return -1;
            }

            // Equal display orders give 0, and List.Sort is not stable, so siblings sharing an
            // order may swap places between sorts.
            if (x.OrdreAffichage == y.OrdreAffichage)
            {
                return 0;
            }

            return 1;
        }
    }
}
