/*
 * Holds the parameters for generating tiers payments: the dossier, the target tiers type, the
 * TypeReglement, a due-date window from DateDebutEcheance to DateFinEcheance, and the
 * EcheanceReglementUI lines.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using Lanlavik.CFGIP.General.Reglements;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    public class ParamGenerationReglementTiers
    {
        public Guid DossierId { get; set; }

        public ReglementTypeTiers TypeTiersCible { get; set; }

        public TypeReglement TypeReglement { get; set; }

        /// <summary>
        /// Both bounds are non-nullable DateTime, so a bound that is never set holds
        /// DateTime.MinValue.
        /// </summary>
        public DateTime DateDebutEcheance { get; set; }

        public DateTime DateFinEcheance { get; set; }

        public List<EcheanceReglementUI> ListeEcheance { get; set; }
    }
}
