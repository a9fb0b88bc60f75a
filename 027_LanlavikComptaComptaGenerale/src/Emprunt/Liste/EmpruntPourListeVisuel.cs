/*
 * Row of the loan list; apart from the Guid key, every value-type field is nullable, so a row can
 * lack an order number, a date or an original capital.
 */
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Liste
{
    public class EmpruntPourListeVisuel
	{
        [Key]
        public Guid Id { get; set; }
        public string Numero { get; set; }
        public int? NumeroOrdre { get; set; }
        public string Cpt { get; set; }
        public string Libelle { get; set; }
        public DateTime? DateRealisation { get; set; }
        public decimal? MontantCapitalOrigine { get; set; }
        public string OrganismePreteur { get; set; }
    }
}
