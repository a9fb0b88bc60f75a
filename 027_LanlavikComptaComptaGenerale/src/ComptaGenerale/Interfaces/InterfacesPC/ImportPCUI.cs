/*
 * Holds import parameters: the full file name, plus the dossier and exercise Guids.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC
{
    public class ImportPCUI
    {
        public string NomCompletFichier { get; set; }

        public Guid DossierId { get; set; }

        public Guid ExerciceId { get; set; }
    }
}
