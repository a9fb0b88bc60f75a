/*
 * Holds the tiers type, the dossier Guid and a collaborator string for generating payment entries.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    public class ParamGenerationEcritureReglementUI
    {
        public ReglementTypeTiers ReglementTypeTiers { get; set; }

        public Guid DossierId { get; set; }

        public string Collaborateur { get; set; }
    }
}
