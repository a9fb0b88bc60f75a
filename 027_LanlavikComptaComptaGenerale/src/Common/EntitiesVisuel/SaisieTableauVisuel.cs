/*
 * Display item whose only field, the Libelle string, is marked as key.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel
{
    public class SaisieTableauVisuel
    {
        [Key]
        public string Libelle { set; get; }
    }
}
