/*
 * Common upload store. The preference list stays null until a caller assigns it.
 */
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde
{
    public class EntrepotDonneesRemontee
    {
        public List<PrefComptaCollaboratif> ListePrefComptaCollaboratif { get; set; }
    }
}
