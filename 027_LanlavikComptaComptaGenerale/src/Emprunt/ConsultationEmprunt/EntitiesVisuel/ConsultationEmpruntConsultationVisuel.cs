/*
 * Gathers what one loan consultation shows: situations, loans, radicals, charge accounts and
 * closing charges, with the module visa, the date range and the global filters. Its lists stay
 * null until something assigns them.
 */
using Lanlavik.Compta.ComptaGenerale.Common;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel
{
	public class ConsultationEmpruntConsultationVisuel
	{
        #region Proprietes métier
        public List<SituationConsultationVisuel> Situations { get; set; }
        public VisaModuleEmpruntConsultationVisuel VisaModule { get; set; }
        public List<InfoChargeClotureEmprunt> Charges { get; set; }
        public IntervalDate DatesConsultation { get; set; }
        public FiltresConsultationEmprunt FiltresGlobaux { get; set; }
        public List<EmpruntConsultationVisuel> Emprunts { get; set; }
        public List<RadicalConsultationVisuel> Radicaux { get; set; }
        public List<CompteChargeEmpruntConsultationVisuel> CompteCharges { get; set; }
        /// <summary>
        /// Business radical objects, held apart from the display radicals in Radicaux; nothing here
        /// keeps the two lists in step.
        /// </summary>
        public List<RadicalConsultationEmprunt> RadicauxMetier { get; set; }
        #endregion
    }
}
