/*
 * Holds a contract's buyout date and amount, its realisation date and the date of its last posted
 * instalment; only the realisation date is required.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel
{
    public  class ContratConsultationLeveeOptionVisuel
    {
        public DateTime? DateRachat { get; set; }

        public DateTime DateRealisation { get; set; }

        public decimal? MontantRachat { get; set; }

        public DateTime? DateDernierEcheanceComptabilisee { get; set; }
    }
}
