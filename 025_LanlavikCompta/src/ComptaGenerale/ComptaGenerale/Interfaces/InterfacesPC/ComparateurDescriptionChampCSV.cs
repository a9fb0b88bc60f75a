using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC
{
    /// <summary>
    /// Classe permettant de comparer deux descriptions de champ de fichier CSV sur le nom de la colonne
    /// </summary>
    public class ComparateurDescriptionChampCSV : EqualityComparer<DescriptionChampCSV>
    {
        /// <summary>
        /// Compare deux colonnes de description de champ de fichier CSV sur leur nom de colonne
        /// </summary>
        /// <param name="x">Colonne de description de champ n°1</param>
        /// <param name="y">Colonne de description de champ n°2</param>
        /// <returns>Retourne true s'ils sont identiques et false sinon</returns>
        public override bool Equals(DescriptionChampCSV x, DescriptionChampCSV y)
        {
            // Columns match on name alone, ignoring case: "Code" and "CODE" are equal. Null
            // descriptions or InfosChamp throw, as does a null name through x.
            return string.Equals(x.InfosChamp.ColumnName, y.InfosChamp.ColumnName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Retourne le hashcode du nom de la colonne
        /// </summary>
        /// <param name="obj">Objet sur lequel on calcule le hashcode</param>
        /// <returns>Hashcode du nom de colonne</returns>
        public override int GetHashCode(DescriptionChampCSV obj)
        {
            // This hash ignores case like Equals, so "Code" and "CODE" hash alike
            // and are found as duplicates in hash-based sets and dictionaries.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(obj.InfosChamp.ColumnName);
        }
    }
}
