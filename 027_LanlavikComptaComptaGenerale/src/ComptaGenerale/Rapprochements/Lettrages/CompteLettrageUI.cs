/*
 * Describes one account in lettrage lists: its Guid key marked Data.Key, its account code string
 * and its label.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    public class CompteLettrageUI
    {
        [Data.Key]
        public Guid Id { get; set; }

        public string Compte { get; set; }

        public string Libelle { get; set; }
    }
}
