/*
 * Pairs the instalment being split, EcheanceOrigine, with the list of portions built from it; the
 * list is null until a caller assigns it.
 */
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEclatementEcheance.EntitiesVisuel
{
    public class EclatementEcheanceSaisieVisuel
    {
        public List<EcheancePourEclatementSaisieVisuel> Eclatement { get; set; }
        public EcheancePourEclatementSaisieVisuel EcheanceOrigine { get; set; }
    }
}
