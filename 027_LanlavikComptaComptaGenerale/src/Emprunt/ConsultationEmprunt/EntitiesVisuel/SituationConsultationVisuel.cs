/*
 * Display entry for one situation, keyed by an int of the same type as
 * CumulMontantConsultationVisuel.SituationId, with a label, a simulation flag and one cumulative
 * pair.
 */
using Lanlavik.Data;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel
{
    [DataContract]
    public class SituationConsultationVisuel
	{
        #region Proprietes métier
        [Key]
        public int Id { get; set; }
        public string Libelle { get; set; }
        public bool Simulation { get; set; }
        public CumulMontantConsultationVisuel CumulMontant { get; set; }
        #endregion
    }
}
