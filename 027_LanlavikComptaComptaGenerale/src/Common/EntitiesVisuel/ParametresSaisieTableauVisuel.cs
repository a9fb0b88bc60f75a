/*
 * Holds a column label and a single-character separator for tabular entry.
 */
namespace Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel
{
    public class ParametresSaisieTableauVisuel
    {
        public string LibelleColonne { set; get; }

        public char Separateur { set; get; }
    }
}
