/*
 * Splits a list into consecutive slices of a given size; for 12 items and size 5, the slices hold
 * 5, 5 and 2 items. A null or empty list, or a size of zero or less, gives an empty outer list.
 */
using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common
{
    public static class ListHelper
    {
        public static List<List<T>> DecouperListe<T>(List<T> listeSource, int tailleSousListe)
        {
            var retour = new List<List<T>>();

            if (listeSource.IsNotNullOrEmpty() && tailleSousListe > 0)
            {
                int nombreElements = listeSource.Count;
                for (int nbBoucle = 0; nbBoucle < nombreElements; nbBoucle += tailleSousListe)
                {
                    retour.Add(listeSource.GetRange(nbBoucle, Math.Min(tailleSousListe, nombreElements - nbBoucle)));
                }
            }

            return retour;
        }
    }
}
