/*
 * Holds a contract's realisation date, an optional termination date and an optional date of the
 * last posted instalment.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel
{
    public class ContratConsultationResiliationVisuel
    {
        public DateTime DateRealisation { get; set; }

        public DateTime? DateResiliation { get; set; }

        public DateTime? DateDernierEcheanceComptabilisee { get; set; }
    }
}
