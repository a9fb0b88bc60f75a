/*
 * Holds the identifiers, date and country code that describe one VAT declaration. All properties
 * are settable and stay at their defaults after the empty constructor.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Paramètres d'une déclaration de TVA
    /// </summary>
    public class ParametreDeclarationTVA
    {
        public Guid DeclarationTVAId { get; set; }

        public DateTime DateDeclaration { get; set; }

        public Guid DossierId { get; set; }

        public Guid ExerciceId { get; set; }

        public string CodePays { get; set; }

        public ParametreDeclarationTVA()
        {
        }
    }
}
