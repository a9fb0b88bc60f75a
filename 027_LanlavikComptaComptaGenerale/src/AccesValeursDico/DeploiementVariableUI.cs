/*
 * Holds a column and row pair, with Colonne marked as the key.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    public class DeploiementVariableUI
    {
        [Key]
        public int Colonne { get; set; }

        public int Ligne { get; set; }
    }
}
