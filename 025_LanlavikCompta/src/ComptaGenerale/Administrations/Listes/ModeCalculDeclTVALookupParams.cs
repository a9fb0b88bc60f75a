using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Listes
{
    /// <summary>
    /// Contrainte des différents éléments à sélectionner pour le mode de calcul de la nouvelle déclaration
    /// </summary>
    public class ModeCalculDeclTVALookupParams
    {
        /// <summary>
        /// Mode de calcul actuel de la déclaration précédente
        /// </summary>
        public ModeCalculDeclarationTVA? ModeCalculDeclarationPrecedente { get; set; }
        /// <summary>
        /// Périodicité de la déclaration en cours de saisie/modification
        /// </summary>
        public PeriodiciteTVA PeriodiciteDeclarationCourante { get; set; }
        /// <summary>
        /// Date de référence TVA de la déclaration en cours de saisie/modification
        /// </summary>
        public DateTime DateReferenceTVADeclarationCourante { get; set; }
        /// <summary>
        /// Date de déclaration de la déclaration précédente
        /// </summary>
        public DateTime? DateDeclarationDeclarationPrecedente { get; set; }
        /// <summary>
        /// Date de déclaration de la déclaration ayant déjà la déclaration précédente comme précédente
        /// </summary>
        public DateTime? DateDeclarationDeclarationPrecedentLaPrecedente { get; set; }
    }
}
