/*
 * Settings for the situations lookup: the dossier, two optional date ranges that filter
 * situations, and a flag passed to the period load.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Listes
{
	public class SituationsLookupModuleParams
	{
        public Guid DossierId { get; set; }
        public DateTime? DateDebutExercice1 { get; set; }
        public DateTime? DateFinExercice1 { get; set; }
        public DateTime? DateDebutExercice2 { get; set; }
        public DateTime? DateFinExercice2 { get; set; }
        public bool EstFiltreSituAna { get; set; }
    } 
} 
