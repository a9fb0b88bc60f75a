using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// UIEntity des paramètres de la saisie des libellés multilingues d'un compte
    /// </summary>
    public class ParamSaisieLibelleMultilinguePCUI
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice
        /// </summary>
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Identifiant du compte
        /// </summary>
        public Guid CompteId { get; set; }

        /// <summary>
        /// Libellés traduits du compte
        /// </summary>
        public List<LibelleTraduit> ListeLibelleTraduit { get; set; }
    }
}
