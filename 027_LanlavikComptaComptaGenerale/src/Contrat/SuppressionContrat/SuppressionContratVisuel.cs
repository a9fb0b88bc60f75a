/*
 * Contract summary for the deletion screen; every property but the id and the date is text,
 * including ExerciceContrat.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SuppressionContrat
{
    public class SuppressionContratVisuel
    {
        public Guid IdContrat { get; set; }
        public string LibelleContrat { get; set; }
        public string NumeroContrat { get; set; }
        public string NumeroCompteContrat { get; set; }
        public string LibelleCompteContrat { get; set; }
        public string ExerciceContrat { get; set; }
        public DateTime DateRealisationContrat { get; set; }
    }
}
