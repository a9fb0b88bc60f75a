using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression
{
    /// <summary>
    /// Classe de base des supprimeurs des documents de module.
    /// </summary>
    internal abstract class SupprimeurDocumentsModuleBase : ISupprimeurDocumentsModule
    {
        #region Champs & Constructeurs

        /// <summary>
        /// Period whose documents subclasses delete, fixed at construction.
        /// </summary>
        private readonly Guid _periodeId;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SupprimeurDocumentsModuleBase"/>.
        /// </summary>
        /// <param name="periodeId">Identifiant de la période comptable.</param>
        protected SupprimeurDocumentsModuleBase(Guid periodeId)
        {
            _periodeId = periodeId;
        }

        #endregion Champs & Constructeurs

        #region Propriétés

        /// <summary>
        /// Obtient l'identifiant de la période comptable.
        /// </summary>
        protected Guid PeriodeId
        {
            get
            {
                return _periodeId;
            }
        }

        #endregion Propriétés

        #region Méthodes

        /// <summary>
        /// Supprime les documents associés.
        /// </summary>
        /// <returns>Le résulat métier de l'opération.</returns>
        public abstract BusinessResult SupprimerDocuments();

        #endregion Méthodes
    }
}
