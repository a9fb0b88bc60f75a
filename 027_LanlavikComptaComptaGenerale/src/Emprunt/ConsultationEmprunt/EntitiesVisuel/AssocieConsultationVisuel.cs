/*
 * Display record for an associate, keyed by a Guid, with a code and a name held as two separate
 * strings.
 */
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel
{
	public class AssocieConsultationVisuel
	{
        #region Proprietes métier
        [Key]
        public Guid Id { get; set; }
        public string Code { get; set; }
        public string Nom { get; set; }
        public string Prenom { get; set; }
        #endregion
    }
}
