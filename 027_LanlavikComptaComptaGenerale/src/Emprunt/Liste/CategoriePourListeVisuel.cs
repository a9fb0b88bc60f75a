/*
 * List entry for a category, keyed by an int, with a label.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Liste
{
    public class CategoriePourListeVisuel
	{
        [Key]
        public int Key { get; set; }
        public string Libelle { get; set; }
    }
}
