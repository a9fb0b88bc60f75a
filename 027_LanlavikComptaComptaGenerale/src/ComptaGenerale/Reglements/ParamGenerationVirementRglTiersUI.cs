/*
 * Holds the dossier Guid, the target tiers type and an optional payment-batch Guid for transfer
 * generation; a null leaves the batch unset.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    public class ParamGenerationVirementRglTiersUI
    {
        public Guid DossierId { get; set; }

        public ReglementTypeTiers TypeTiersCible { get; set; }

        public Guid? LotReglementId { get; set; }
    }
}
