/*
 * Holds a company's share capital for one exercise, identified by ExerciceId, as matching start
 * and end sets of parts, votes, amount, value per part and counts of natural and legal-person
 * associates; nothing here derives the amount from parts times value.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    public class InfosJuridiquesExoUI
    {
        public Guid ExerciceId { get; set; }
        /// <summary>
        /// Parts and votes are nullable decimals, so they can be fractional, while the associate
        /// counts are nullable integers.
        /// </summary>
        public decimal? CapitalDebutExoNbParts { get; set; }
        public decimal? CapitalDebutExoNbVotes { get; set; }
        public decimal? CapitalDebutExoMontant { get; set; }
        public decimal? CapitalDebutExoValeurPart { get; set; }
        public int? CapitalDebutExoNbAssociesPhysiques { get; set; }
        public int? CapitalDebutExoNbAssociesMoraux { get; set; }
        public decimal? CapitalFinExoNbParts { get; set; }
        public decimal? CapitalFinExoNbVotes { get; set; }
        public decimal? CapitalFinExoMontant { get; set; }
        public decimal? CapitalFinExoValeurPart { get; set; }
        public int? CapitalFinExoNbAssociesPhysiques { get; set; }
        public int? CapitalFinExoNbAssociesMoraux { get; set; }
    }
}
