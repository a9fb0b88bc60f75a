/*
 * Carries the dossier Guid and the target tiers type used when cancelling tiers payments.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    public class ParamAnnulationReglementTiers
    {
        public Guid DossierId { get; set; }

        public ReglementTypeTiers TypeTiersCible { get; set; }
    }
}
