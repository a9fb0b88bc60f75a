using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System;
using System.Linq;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public static class ListViewExtensions
    {
        /// <summary>
        /// Déplace le curseur sur le premier élément présent dans la liste vérifiant une condition.
        /// </summary>
        /// <typeparam name="T">Le type d'éléments de la liste</typeparam>
        /// <param name="listeView">La liste.</param>
        /// <param name="predicate">La condition.</param>
        /// <returns>True si le premier élément existe dans la liste, false si l'élément n'existe pas dans la liste</returns>
        public static bool MoveCurrentToFirst<T>(this ListView<T> listeView, Func<T, bool> predicate) where T : OwnedEditableObjectBase
        {
            // Without the fallback, no match leaves the current item unchanged and returns false.
            return MoveCurrentToFirst<T>(listeView, predicate, false);
        }

        /// <summary>
        /// Déplace le curseur sur le premier élément présent dans la liste vérifiant une condition.
        /// </summary>
        /// <typeparam name="T">Le type d'éléments de la liste</typeparam>
        /// <param name="listeView">La liste.</param>
        /// <param name="predicate">La condition.</param>
        /// <param name="selectFirstOnPredicateAlwaysFalse">Si égale à true, sécurité pour le cas ou le predicate vaut toujours faux. 
        /// On force alors la sélection du premier élément de la liste dans la lookup</param>
        /// <returns>True si le premier élément existe dans la liste, false si l'élément n'existe pas dans la liste</returns>
        public static bool MoveCurrentToFirst<T>(this ListView<T> listeView, Func<T, bool> predicate, bool selectFirstOnPredicateAlwaysFalse) where T : OwnedEditableObjectBase
        {
            if(listeView != null)
            {
                
                // Matching uses FirstOrDefault, so a match that equals default(T) is treated as
                // not found.
                var element = listeView.FirstOrDefault(predicate);
                
                if (element != null)
                {
                    return listeView.MoveCurrentTo(element);
                }
                else
                {
                    // Falls back to the first item only when requested, so a lookup is not left
                    // with nothing selected.
                    if(selectFirstOnPredicateAlwaysFalse)
                    {
                        return listeView.MoveCurrentToFirst();
                    }
                }
            }

            return false;
        }
    }
}
