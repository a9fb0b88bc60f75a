using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DuplicationEcritures.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DuplicationEcritures
{
    /// <summary>
    /// Classe contient certaines propriétés de l'UserControl de la duplication d'écriture associées au IDuplicationEcritureFactory
    /// </summary>
    public class DuplicationEcritureUI
    {
        #region Propriétés

        /// <summary>
        /// Date de duplication de l'écriture, si le type est duplication date simple
        /// </summary>
        public DateTime? DateDuplication { get; set; }

        /// <summary>
        /// Date d'extourne lors de la duplication de l'écriture, si le type est duplication extourne
        /// </summary>
        public DateTime? DateExtourne { get; set; }

        /// <summary>
        /// Type de la duplication
        /// </summary>
        public TypeDuplication TypeDeDuplication { get; set; }

        /// <summary>
        /// Id en clé du model
        /// </summary>
        [Data.Key]
        public Guid Id { get; set; }

        #endregion Propriétés
    }
}
