using System;
using System.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class ParamLookupParamArbre
    {
        #region Propriétés

        /// <summary>
        /// Visibilité du bouton gestion des arbres
        /// </summary>
        public Visibility? VisibiliteZoneAjouter { get; set; }

        /// <summary>
        /// An empty MenuId disables the menu filter, and the process filter is used instead.
        /// </summary>
        public Guid MenuId { get; set; }

        /// <summary>
        /// Used only when MenuId is empty.
        /// </summary>
        public Guid? ProcessusId { get; set; }

        /// <summary>
        /// Identifiant pour filtrer les Arbres qui ne puissent pas contenir l'arbre correspondant à cet identifiant
        /// </summary>
        public Guid? ArbreIdFiltre { get; set; }

        /// <summary>
        /// Identifiant de la version concernée
        /// </summary>
        public Guid? VersionId { get; set; }

        /// <summary>
        /// Indique si l'écran est affiché en mode consultation
        /// </summary>
        public bool EstEcranLieEnModeConsultation { get; set; }

        #endregion Propriétés
    }
}
