/*
 * Wraps a single root NoeudArbreEtatUI, and the rest of the tree hangs from it.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    public class ArbreEtatUI
    {
        public NoeudArbreEtatUI Root { get; set; }
    }
}
