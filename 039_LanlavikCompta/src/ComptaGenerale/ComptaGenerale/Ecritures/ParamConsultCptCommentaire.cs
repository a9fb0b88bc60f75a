using System;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Paramètres de la consultation du commentaire d'un compte depuis la saisie des écritures.
    /// </summary>
    public class ParamConsultCptCommentaire
    {
        /// <summary>
        /// Identifiant du dossier.
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice.
        /// </summary>
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Identifiant du compte dont le commentaire est consulté.
        /// </summary>
        public Guid CompteId { get; set; }

        /// <summary>
        /// Contexte appelant : il fournit les fournisseurs de données et sert de contexte de données à l'affichage.
        /// </summary>
        public IObjectProvider Contexte { get; set; }
    }
}
