/*
 * Holds automatic-lettrage state: the lettrage criteria and selected method, the chosen accounts,
 * the proposed MvtLettrageAuto lines, a confirmation flag, and a per-account wait duration with
 * its own enable flag.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    public class LettrageAutoUI
    {
        public CritereLettrage CriteresLettrage { get; set; }

        /// <summary>
        /// The int is stored as given: nothing in this class bounds it or ties it to
        /// EstDureeAttenteParCompteActif.
        /// </summary>
        public int DureeAttenteParCompte { get; set; }

        public bool EstConfirmationLettrage { get; set; }

        public List<MvtLettrageAuto> PropositionLettrage { get; set; }

        public List<CompteLettrageUI> ListeCompteSelectionnes { get; set; }

        public bool EstDureeAttenteParCompteActif { get; set; }

        public MethodeLettrage MethodeLettrageSelectionnes { get; set; }

        [Data.Key]
        public Guid Key { get; set; }
    }
}
