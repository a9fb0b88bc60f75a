using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Classe de paramètres de la modale AdministrerMenuForm
    /// </summary>
    public class ParamAdministrerMenuForm
    {
        /// <summary>
        /// Identifiant du menu sélectioné
        /// </summary>
        public Guid MenuId { get; set; }

        /// <summary>
        /// Guid de la version sélectionnée
        /// </summary>
        public Guid? VersionId { get; set; }

        /// <summary>
        /// Indique si le contenu est en connsultation
        /// </summary>
        public bool EstModeConsultation { get; set; }
    }
}
