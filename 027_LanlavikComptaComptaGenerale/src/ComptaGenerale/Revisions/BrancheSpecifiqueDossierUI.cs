/*
 * Describes a dossier-specific branch: its ProgTrvBrancheType, code, label, period, an
 * exercise-specific flag, and functional ids that link it to a chapter, a cycle, a parent and a
 * previous branch.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    public class BrancheSpecifiqueDossierUI
    {
        public ProgTrvBrancheType BrancheType { get; set; }

        public string Code { get; set; }

        public bool EstSpecifiqueExo { get; set; }

        /// <summary>
        /// Id carries Data.Key and is separate from IdFonctionnel; the chapter, cycle and parent
        /// links are nullable, but the previous link is not.
        /// </summary>
        [Lanlavik.Data.Key]
        public Guid Id { get; set; }

        public Guid IdFonctionnel { get; set; }

        public Guid? IdFonctionnelChapitre { get; set; }

        public Guid? IdFonctionnelCycle { get; set; }

        public Guid? IdFonctionnelParent { get; set; }

        public Guid IdFonctionnelPrecedent { get; set; }

        public string Libelle { get; set; }

        public Guid PeriodeId { get; set; }

    }
}
