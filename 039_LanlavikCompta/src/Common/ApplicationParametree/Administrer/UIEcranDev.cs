using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Ecran de développement éligible au paramétrage : écran de l'arbre et formulaire qui l'affiche
    /// </summary>
    public class UIEcranDev
    {
        /// <summary>
        /// Identifiant de l'écran
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Code de l'écran
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Titre de l'écran
        /// </summary>
        public string Titre { get; set; }

        /// <summary>
        /// Identifiant du processus de l'écran
        /// </summary>
        public Guid? ProcessusId { get; set; }

        /// <summary>
        /// Nom de l'assembly du formulaire
        /// </summary>
        public string Assembly { get; set; }

        /// <summary>
        /// Nom complet du type du formulaire
        /// </summary>
        public string NomForm { get; set; }
    }
}
