/*
 * Collects payment-generation criteria: the dossier, the tiers type, the TypeReglement, an
 * optional payment account, the last generated number, the last number, and an optional due date.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using Lanlavik.CFGIP.General.Reglements;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    public class CriteresGenerationReglementUI
    {
        public Guid DossierId { get; set; }

        public ReglementTypeTiers TypeReglementTiers { get; set; }

        public TypeReglement TypeReglement { get; set; }

        public Guid? CompteRgltId { get; set; }

        /// <summary>
        /// Both number fields are strings, so numbering is kept here as text, not as an integer.
        /// </summary>
        public string DernierNumeroGenere { get; set; }

        public string DernierNumero { get; set; }

        public DateTime? DateEchance { get; set; }
    }
}
