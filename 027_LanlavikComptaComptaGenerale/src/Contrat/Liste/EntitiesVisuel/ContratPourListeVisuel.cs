/*
 * One row of a contract list, pure data; DateRealisation and MontantOrigine are nullable, so a row
 * can lack either.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Liste.EntitiesVisuel
{
    public class ContratPourListeVisuel
    {
        /// <summary>
        /// The Key attribute from Lanlavik.Data marks Id as the identifying property of a row.
        /// </summary>
        [Key]
        public Guid Id { get; set; }
        public String Numero { get; set; }
        public int? NumeroOrdre { get; set; }
        public string Cpt { get; set; }
        public string Libelle { get; set; }
        public DateTime? DateRealisation { get; set; }
        public decimal? MontantOrigine { get; set; }
        public string OrganismeLoueur { get; set; }
    }
}
