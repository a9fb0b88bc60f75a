using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieModaleCompteEmprunt.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Tools
{
    /// <summary>
    /// classe EqualityComparer pour les objet radicalConsultation 
    /// </summary>
    public class EqualityComparerRadical : IEqualityComparer<RadicalConsultationEmprunt>
    {
        /// <summary>
        /// Détermine si deux objets RadicalConsultationEmprunt sont égaux en comparant leurs codes
        /// </summary>
        /// <param name="x">Premier objet RadicalConsultationEmprunt à comparer</param>
        /// <param name="y">Deuxième objet RadicalConsultationEmprunt à comparer</param>
        /// <returns>true si les objets sont égaux, sinon false</returns>
        public bool Equals(RadicalConsultationEmprunt x, RadicalConsultationEmprunt y)
        {
            // Two radicals are equal when their codes match exactly, with ordinal comparison; two
            // null codes count as equal, but a null x or y throws.
            return string.Equals(x.Code, y.Code);
        }

        /// <summary>
        /// Retourne le hashcode d'un objet RadicalConsultationEmprunt
        /// </summary>
        /// <param name="obj">objet RadicalConsultationEmprunt pour lequel on calcul le hashcode</param>
        /// <returns>un entier représentant le hashcode de l'objet</returns>
        public int GetHashCode(RadicalConsultationEmprunt obj)
        {
            // Must stay consistent with Equals, which uses only Code; a null Code throws here.
            return obj.Code.GetHashCode();
        }
    }
}
