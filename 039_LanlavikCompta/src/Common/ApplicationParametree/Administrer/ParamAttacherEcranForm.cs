using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Classe de paramètre de la fonction "AttacherEcranForm"
    /// </summary>
	public class ParamAttacherEcranForm
	{
        /// <summary>
        /// Identifiant de l'arbre concerné.
        /// </summary>
        public Guid ArbreId { get; set; }
        /// <summary>
        /// indentifiant de la branche concernée
        /// </summary>
        public Guid BrancheId { get; set; }

        /// <summary>
        /// Date de début éffectve de l'application en cours
        /// </summary>
        public DateTime? DateDebutApplicationEnCours { get; set; }

        /// <summary>
        /// Action de retour de la mdale
        /// </summary>
        public Action<bool> ActionRetour { get; set; }
	}
}
