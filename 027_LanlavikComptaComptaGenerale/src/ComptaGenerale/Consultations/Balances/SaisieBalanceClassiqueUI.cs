/*
 * Holds the entry header for a classic balance: label, optional document date, journal id and
 * document number.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    // Infos ... si BalanceClassique = true
    public class SaisieBalanceClassiqueUI
    {
        public String Libelle { get; set; }
        public DateTime? DatePiece { get; set; }
        public Guid JournalId { get; set; }
        public String Piece { get; set; }
    }
}
