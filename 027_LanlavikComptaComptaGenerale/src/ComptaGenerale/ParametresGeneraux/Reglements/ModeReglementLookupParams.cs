/*
 * Lookup parameters for payment modes: a dossier Guid and an optional, nullable exercise Guid.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements
{
    public class ModeReglementLookupParams
    {
        public Guid DossierId { get; set; }
        public Guid? ExerciceId { get; set; }
    }
}
