/*
 * Lets handlers inspect or set options before an edition launches.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    public class PreviewLancementEditionEventArgs : System.EventArgs
    {
        public bool Grille { get; set; }
        public bool Continue { get; set; }
    }
}
