/*
 * One instalment row of a contract closing detail: invoice date, period start and end, an
 * indicator string, nullable amounts and two day counts. It only holds values and computes
 * nothing.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel
{
    public  class DetailClotureConsultationContratVisuel
    {

        public DateTime DateFacture { get; set; }

        public DateTime DateDebut { get; set; }

        public DateTime DateFin { get; set; }

        public string Indicateur { get; set; }

        public decimal? Montant { get; set; }

        public decimal? MontantCAP { get; set; }

        public decimal? MontantCCA { get; set; }

        public int NbJoursPeriode { get; set; }

        public int NbJoursTotal { get; set; }

        public decimal? MontantTVAsurCAP { get; set; }
    }
}
