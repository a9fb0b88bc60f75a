/*
 * Extends the situations lookup settings with the situations to list, supplied in memory, and the
 * ones to preselect.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Listes
{
    public class SituationsReceptionLookupModuleParams : SituationsLookupModuleParams
    {
        public List<SituationEchangesPrest> ListeSituations { get; set; }
        public List<SituationEchangesPrest> ListeSelectionInitiale { get; set; }
    }
}
