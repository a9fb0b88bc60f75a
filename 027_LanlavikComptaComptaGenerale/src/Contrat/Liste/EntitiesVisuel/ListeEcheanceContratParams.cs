/*
 * Bundles an exercise end date, an optional (nullable) status filter and a list of EcheanceContrat
 * items, with no logic of its own.
 */
using Lanlavik.Compta.MoteurComptable.Contrat;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Liste.EntitiesVisuel
{
    public class ListeEcheanceContratParams
    {
        public DateTime DateFinExercice { get; set; }
        public EnumStatutEcheanceContrat? FiltreStatut { get; set; }
        public List<EcheanceContrat> Echeances { get; set; }
    }
}
