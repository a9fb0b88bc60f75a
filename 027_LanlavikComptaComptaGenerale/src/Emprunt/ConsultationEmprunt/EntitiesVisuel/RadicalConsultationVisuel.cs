/*
 * Display row for one account radical, keyed by its code, with a simulation flag and per-situation
 * cumulatives that stay null until a list is assigned.
 */
using Lanlavik.Data;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel
{
	public class RadicalConsultationVisuel
	{
        #region Proprietes métier
        [Key]
		public string Code { get; set; }
        public string Libelle { get; set; }
        public bool Simulation { get; set; }
        public List<CumulMontantConsultationVisuel> CumulMontantParSituation { get; set; }
        #endregion
    }
}
