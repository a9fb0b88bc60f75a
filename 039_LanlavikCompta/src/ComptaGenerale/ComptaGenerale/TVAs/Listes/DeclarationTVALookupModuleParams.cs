using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes
{
    /// <summary>
    /// Classe représentant les paramètres passés au lookup module <see cref="DeclarationTVALookupModule"/>
    /// </summary>
    public class DeclarationTVALookupModuleParams
    {
        /// <summary>
        /// Identifiant du dossier choisi
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Date de début du premier exercice encadrant 
        /// </summary>
        public DateTime? DateDebutExercice1 { get; set; }
        /// <summary>
        /// Date de fin du premier exercice encadrant
        /// </summary>
        public DateTime? DateFinExercice1 { get; set; }

        /// <summary>
        /// Date de début du second exercice encadrant 
        /// </summary>
        public DateTime? DateDebutExercice2 { get; set; }

        /// <summary>
        /// Date de fin du second exercice encadrant 
        /// </summary>
        public DateTime? DateFinExercice2 { get; set; }

        /// <summary>
        /// Etat des déclarations à afficher dans la liste ( Toutes, Déclaré, ou Non Déclaré )
        /// </summary>
        public EtatDeclarationTVA? EtatDecl { get; set; }

        /// <summary>
        /// Booléen indiquant si la liste des déclarations de TVA doit être triée ou non
        /// </summary>
        public bool EstListeDeclarationTriee { get; set; }
    }
}
