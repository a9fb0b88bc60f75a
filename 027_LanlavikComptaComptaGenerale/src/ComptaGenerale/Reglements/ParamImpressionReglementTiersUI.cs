/*
 * Holds the print parameters for tiers payments: the tiers type, the dossier Guid, the
 * IdentifiantEtat report from the report-generator namespace, and the TypeImpressionReglementTiers
 * print type.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    public class ParamImpressionReglementTiersUI
    {
        public ReglementTypeTiers ReglementTypeTiers { get; set; }

        public Guid DossierId { get; set; }

        public IdentifiantEtat Etat { get; set; }

        public TypeImpressionReglementTiers TypeImpression { get; set; }
    }
}
