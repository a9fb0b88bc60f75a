using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Paramètre de la modale permettant d'administrer la période d'une branche.
    /// </summary>
    public class ParamAdministrerPeriodeBrancheForm
    {
        /// <summary>
        /// Précise si la saisie est à ciblée seulement pour la cosnultation.
        /// </summary>
        public bool EstModeConsultation { get; set; }

        /// <summary>
        /// Identifiant de l'arbre.
        /// </summary>
        public Guid ArbreId { get; set; }

        /// <summary>
        /// Identifiant de la branche éditée.
        /// </summary>
        public Guid BrancheId { get; set; }

        /// <summary>
        /// Identifiant de la version des branches. ( Optionale)
        /// </summary>
        public Guid? VersionId { get; set; }

        /// <summary>
        /// Action de retour de la modale.
        /// </summary>
        public Action<DateTime?> ActionRetour { get; set; }

        /// <summary>
        /// Accès à la branche.
        /// </summary>
        public ParamBranche ParamBranche { get; set; }
    }
}
