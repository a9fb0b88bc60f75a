/*
 * Holds export parameters: a start and an end account Guid that mark out the account range, a flag
 * requesting auxiliary accounts, and the dossier and exercise Guids.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC
{
    public class ExportPCUI
    {
        public Guid CompteDebutId { get; set; }

        public Guid CompteFinId { get; set; }

        public bool ExportComptesAuxiliairesDemande { get; set; }

        public Guid DossierId { get; set; }

        public Guid ExerciceId { get; set; }
    }
}
