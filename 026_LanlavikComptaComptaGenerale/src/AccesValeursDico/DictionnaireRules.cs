using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Règles sur les dictionnaires de valeurs.
    /// </summary>
    public static class DictionnaireRules
    {
        /// <summary>
        /// Donne les dictionnaires retenus par le filtre : une liste vide ou nulle du filtre ne restreint rien ;
        /// un filtre qui demande les tableaux ne garde que les dictionnaires tableaux.
        /// </summary>
        /// <param name="listeDictionnaires">Dictionnaires à filtrer</param>
        /// <param name="filtre">Filtre à appliquer</param>
        /// <returns>Les dictionnaires retenus, dans leur ordre d'origine</returns>
        public static IEnumerable<Dictionnaire> DonnerListeFiltree(IEnumerable<Dictionnaire> listeDictionnaires, DictionnaireFiltre filtre)
        {
            if (listeDictionnaires == null)
            {
                return null;
            }

            if (filtre == null)
            {
                return listeDictionnaires.ToList();
            }

            return listeDictionnaires.Where(dico => EstRetenu(dico, filtre)).ToList();
        }

        private static bool EstRetenu(Dictionnaire dico, DictionnaireFiltre filtre)
        {
            if (dico == null)
            {
                return false;
            }

            if (filtre.ListeCodeDictionnaire != null && filtre.ListeCodeDictionnaire.Count > 0
                && !filtre.ListeCodeDictionnaire.Any(code => string.Equals(code, dico.Code, System.StringComparison.OrdinalIgnoreCase)))
            {
                return false;
            }

            StructureDictionnaire structure = dico.Structure;
            bool aDesCriteresDeStructure = (filtre.ListeTypeDico != null && filtre.ListeTypeDico.Count > 0)
                                           || (filtre.ListeObjetAccepte != null && filtre.ListeObjetAccepte.Count > 0)
                                           || (filtre.ListeObjetRejete != null && filtre.ListeObjetRejete.Count > 0)
                                           || (filtre.ListeTypePeriodicite != null && filtre.ListeTypePeriodicite.Count > 0)
                                           || filtre.EstTableau;
            if (structure == null)
            {
                // Sans structure, le dictionnaire n'est retenu que si le filtre ne porte pas sur elle.
                return !aDesCriteresDeStructure;
            }

            if (filtre.ListeTypeDico != null && filtre.ListeTypeDico.Count > 0 && !filtre.ListeTypeDico.Contains(structure.TypeDico))
            {
                return false;
            }

            if (filtre.ListeObjetAccepte != null && filtre.ListeObjetAccepte.Count > 0 && !filtre.ListeObjetAccepte.Contains(structure.Cible))
            {
                return false;
            }

            if (filtre.ListeObjetRejete != null && filtre.ListeObjetRejete.Contains(structure.Cible))
            {
                return false;
            }

            if (filtre.ListeTypePeriodicite != null && filtre.ListeTypePeriodicite.Count > 0
                && !filtre.ListeTypePeriodicite.Contains(structure.EstPeriodique ? TypePeriodicite.Periodique : TypePeriodicite.NonPeriodique))
            {
                return false;
            }

            if (filtre.EstTableau && !structure.EstTableau)
            {
                return false;
            }

            return true;
        }
    }
}
