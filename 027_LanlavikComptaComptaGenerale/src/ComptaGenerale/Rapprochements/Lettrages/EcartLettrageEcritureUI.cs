/*
 * Describes the entry header for a lettrage difference: the journal code and Guid, the date of the
 * last piece, a currency id, the piece label and number, the ProvenanceEcriture origin and an
 * optional exchange rate, keyed by Id.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    public class EcartLettrageEcritureUI
    {
        public string CodeJnl { get; set;}
        public DateTime DateDernierePiece { get; set; }
        public string DeviseId { get; set; }
        [Data.Key]
        public Guid Id { get; set; }
        public Guid JournalId { get; set; }
        public string LibellePiece { get; set; }
        public string NumeroPiece { get; set; }
        public ProvenanceEcriture ProvenanceEcriture { get; set; }
        /// <summary>
        /// The rate is nullable, so a missing rate stays distinct from a rate of zero.
        /// </summary>
        public decimal? TauxChange { get; set; }
    }
}
