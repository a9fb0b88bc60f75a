/*
 * Groups DroitVisuel rows in a list with a GestionDroits flag; the list starts null.
 */
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Parametres.Droits
{
    public class SaisieDroitsVisuel
    {
        public bool GestionDroits { get; set; }
        public List<DroitVisuel> Droits { get; set; }
    }
}
