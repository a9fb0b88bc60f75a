/*
 * One depreciation line for the entry screen: period bounds, MontantAmortissement and VNCFin,
 * alongside an AmortissementImmoContrat reference.
 */
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel
{
    public class LigneAmortissementContratVisuel
    {
        [Key]
        public System.Guid? Id { get; set; }
        public DateTime DateDebutPeriode { get; set; }
        public DateTime DateFinPeriode { get; set; }
        public decimal MontantAmortissement { get; set; }
        public decimal VNCFin { get; set; }
        public AmortissementImmoContrat AmortissementMetier { get; set; }
    }
}
