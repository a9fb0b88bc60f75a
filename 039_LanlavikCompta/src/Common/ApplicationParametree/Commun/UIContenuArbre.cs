using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Contenu à ajouter dans un arbre : l'arbre, le menu, la branche de référence et la place de la nouvelle branche
    /// </summary>
    public class UIContenuArbre
    {
        /// <summary>
        /// Identifiant de l'arbre
        /// </summary>
        public Guid ArbreId { get; set; }

        /// <summary>
        /// Identifiant du menu de l'arbre
        /// </summary>
        public Guid MenuId { get; set; }

        /// <summary>
        /// Identifiant de la branche de référence (la branche sélectionnée)
        /// </summary>
        public Guid? BrancheReferenceId { get; set; }

        /// <summary>
        /// Identifiant de la branche parente
        /// </summary>
        public Guid? BrancheParentId { get; set; }

        /// <summary>
        /// Position de la nouvelle branche dans son parent
        /// </summary>
        public int Position { get; set; }

        /// <summary>
        /// Profondeur de la nouvelle branche dans l'arbre
        /// </summary>
        public int Profondeur { get; set; }
    }
}
