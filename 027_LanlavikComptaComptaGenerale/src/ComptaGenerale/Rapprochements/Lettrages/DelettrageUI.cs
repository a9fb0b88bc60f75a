/*
 * Holds the input for removing lettrage: the selected CompteLettrageUI accounts, the
 * CritereDelettrage criterion and a Guid key; the account list is null until it is assigned.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    public class DelettrageUI
    {
        public List<CompteLettrageUI> ListeCompteSelectionnes { get; set; }

        public CritereDelettrage CritereDelettrage { get; set; }

        [Data.Key]
        public Guid Key { get; set; }
    }
}
